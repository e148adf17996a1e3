/*
 * Carries one mass query for a compound: the mass, its tolerance, the adducts and the databases
 * are fixed at construction. A search token and the matched ids are set later, as the search
 * proceeds.
 */
using System.Collections.Generic;
using Pritelio.Metabolomics.Search;

namespace ChemSpider
{
	public class ChemSpiderMassSearchJob
	{
		private readonly ISearchableAdductedCompound compoundToSearch;
		private readonly IEnumerable<AdductSearchResult> adducts;
		private readonly double massToSearch;
		private readonly double massTolerance;
		private readonly string[] databases;

		public ChemSpiderMassSearchJob(ISearchableAdductedCompound compoundToSearch, IEnumerable<AdductSearchResult> adducts, double massToSearch, double massTolerance, string[] databases)
		{
			this.compoundToSearch = compoundToSearch;
			this.adducts = adducts;
			this.massToSearch = massToSearch;
			this.massTolerance = massTolerance;
			this.databases = databases;
		}

		/// <summary>
		/// Copies every value, including the token and the ids. The adduct sequence, the id
		/// sequence and the database array are shared by reference, not cloned.
		/// </summary>
		public ChemSpiderMassSearchJob(ChemSpiderMassSearchJob toCopy)
			: this(toCopy.Compound, toCopy.Adducts, toCopy.Mass, toCopy.MassTolerance, toCopy.Databases)
		{
			SearchToken = toCopy.SearchToken;
			Ids = toCopy.Ids;
		}

		public double Mass
		{
			get { return massToSearch; }
		}

		public ISearchableAdductedCompound Compound
		{
			get { return compoundToSearch; }
		}

		public IEnumerable<AdductSearchResult> Adducts
		{
			get { return adducts; }
		}

		public string SearchToken { get; set; }

		/// <summary>
		/// Must be set before the search engine expands a finished job into results, because it
		/// enumerates these ids.
		/// </summary>
		public IEnumerable<int> Ids { get; set; }

		public double MassTolerance
		{
			get { return massTolerance; }
		}

		public string[] Databases
		{
			get { return databases; }
		}
	}
}
