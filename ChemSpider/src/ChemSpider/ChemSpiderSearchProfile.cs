/*
 * Holds one immutable set of ChemSpider search options: precursor and fragment tolerances, data
 * sources, an optional elemental composition filter and an isotope similarity threshold. The
 * constructor checks the tolerance units and wraps the lists as read-only. The other members turn
 * these options into a mass window, display and report descriptions, and usage-tracking
 * attributes. CreateDefault and CreateEmpty build the same options and differ only in the name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Xml.Linq;
using Pritelio.Metabolomics.Search;

namespace ChemSpider
{
	public class ChemSpiderSearchProfile
	{
		private readonly string name;
		private readonly Tolerance massError;
		private readonly Tolerance fragmentMassError;
		private readonly ReadOnlyCollection<string> databases;
		private readonly bool isElementalCompositionFilterEnabled;
		private readonly ReadOnlyCollection<ElementConfiguration> elementalCompositionFilter;
		private readonly Tolerance isotopeSimilarity;

		public ChemSpiderSearchProfile(string name, Tolerance massError, Tolerance fragmentMassError,
			IList<string> databases, bool isElementalCompositionFilterEnabled, IList<ElementConfiguration> elementalCompositionFilter, Tolerance isotopeSimilarity)
		{
			if (name == null) throw new ArgumentNullException("name");
			if (massError == null) throw new ArgumentNullException("massError");
			// The precursor tolerance must be enabled and in Da or ppm; the fragment tolerance
			// only needs ppm units and may be disabled.
			if (!massError.Enabled || (massError.Type != ToleranceType.Da && massError.Type != ToleranceType.Ppm)) throw new ArgumentOutOfRangeException("massError");
			if (fragmentMassError == null) throw new ArgumentNullException("fragmentMassError");
			if (fragmentMassError.Type != ToleranceType.Ppm) throw new ArgumentOutOfRangeException("fragmentMassError");
			if (databases == null) throw new ArgumentNullException("databases");
			if (elementalCompositionFilter == null) throw new ArgumentNullException("elementalCompositionFilter");
			if (isotopeSimilarity == null) throw new ArgumentNullException("isotopeSimilarity");
			// Isotope similarity must be a percentage but may be disabled, as both factory
			// profiles leave it.
			if (isotopeSimilarity.Type != ToleranceType.Percent) throw new ArgumentOutOfRangeException("isotopeSimilarity");

			this.name = name;
			this.massError = massError;
			this.fragmentMassError = fragmentMassError;
			// ReadOnlyCollection wraps the caller's list rather than copying it, so later changes
			// to that list still show through.
			this.databases = new ReadOnlyCollection<string>(databases);
			this.isElementalCompositionFilterEnabled = isElementalCompositionFilterEnabled;
			this.elementalCompositionFilter = new ReadOnlyCollection<ElementConfiguration>(elementalCompositionFilter);
			this.isotopeSimilarity = isotopeSimilarity;
		}

		public string Name
		{
			get { return name; }
		}

		public Tolerance MassError
		{
			get { return massError; }
		}

		public Tolerance FragmentMassError
		{
			get { return fragmentMassError; }
		}

		public ReadOnlyCollection<string> Databases
		{
			get { return databases; }
		}

		public bool IsElementalCompositionFilterEnabled
		{
			get { return isElementalCompositionFilterEnabled; }
		}

		public ReadOnlyCollection<ElementConfiguration> ElementalCompositionFilter
		{
			get { return elementalCompositionFilter; }
		}

		public Tolerance IsotopeSimilarity
		{
			get { return isotopeSimilarity; }
		}

		/// <summary>
		/// Returns half the width of the tolerance window. If the range gives 99.999 and 100.001
		/// for a target of 100, the result is 0.001 Da.
		/// </summary>
		public double MassErrorInDaltons(double targetMass)
		{
			var range = massError.Range;
			return (range.Maximum(targetMass) - range.Minimum(targetMass)) / 2;
		}

		public IMetabolomicsSearchDescription Description
		{
			get
			{
				// The settings entries show the truncated source list while the report lists every
				// source. Optional entries are added to both only when enabled, in insertion
				// order.
				var settings = new OrderedDictionary
					{
						{"Precursor tolerance", massError.ToString()},
						{"Data sources", TruncatedDatabases},
					};
				var report = new OrderedDictionary
				{
					{"Precursor tolerance", massError.ToString()},
					{"Data sources", string.Join(", ", databases)},
				};
				if (fragmentMassError.Enabled)
				{
					var fragmentDescription = fragmentMassError.ToString();
					settings.Add("Fragment tolerance", fragmentDescription);
					report.Add("Fragment tolerance", fragmentDescription);
				}
				if (isElementalCompositionFilterEnabled)
				{
					var filter = elementalCompositionFilter.ToSearchDescription(" ", true);
					settings.Add("Elemental composition", filter);
					report.Add("Elemental composition", filter);
				}
				if (isotopeSimilarity.Enabled)
				{
					var filter = isotopeSimilarity.ToString();
					settings.Add("Isotope similarity", filter);
					report.Add("Isotope similarity", filter);
				}

				return new MetabolomicsSearchDescription(settings, report, Enumerable.Empty<string>());
			}
		}

		public string TruncatedElementalCompositionFilter
		{
			get
			{
				// Returns the literal "off" when the filter is disabled, without describing the
				// stored element limits.
				if (!isElementalCompositionFilterEnabled) return "off";
				return elementalCompositionFilter.ToTruncatedSearchDescription();
			}
		}

		public string TruncatedDatabases
		{
			get
			{
				// Shows at most five sources; with eight it gives the first five followed by ",
				// and 3 more".
				return databases.Count <= 5
				       	? string.Join(", ", databases)
				       	: string.Join(", ", databases.Take(5)) + ", and " + (databases.Count - 5) + " more";
			}
		}

		/// <summary>
		/// Yields the source count and precursor tolerance every time, then the filter, fragment
		/// and isotope entries only when each is enabled. The fragment and isotope values are
		/// Tolerance objects, so XAttribute stores their string form.
		/// </summary>
		public IEnumerable<XAttribute> ToExperienceTrackingAttributes()
		{
			yield return new XAttribute("Databases", Databases.Count);
			yield return new XAttribute("MassTolerance", MassError.Value);
			yield return new XAttribute("MassToleranceUnits", MassError.Type);

			if (isElementalCompositionFilterEnabled)
			{
				yield return new XAttribute("ElementalCompositionFilter", 
					ElementalCompositionFilter.ToSearchDescription(" ", true));
			}

			if (fragmentMassError.Enabled) yield return new XAttribute("FragmentMassTolerance", FragmentMassError);
			if (isotopeSimilarity.Enabled) yield return new XAttribute("IsotopeSimilarity", IsotopeSimilarity);
		}

		/// <summary>
		/// Five ppm on both tolerances and KEGG as the only source. The element filter is off, with
		/// limits kept for C, H, N, O, P and S, and isotope similarity is off at 95 percent.
		/// </summary>
		public static ChemSpiderSearchProfile CreateDefault()
		{
			return new ChemSpiderSearchProfile(
				"Default",
				new Tolerance(true, 5, ToleranceType.Ppm),
				new Tolerance(true, 5, ToleranceType.Ppm),
				new[] { "KEGG" },
				false,
				new[]
				{
					new ElementConfiguration("C", 0, 100), new ElementConfiguration("H", 0, 150),
					new ElementConfiguration("N", 0, 10), new ElementConfiguration("O", 0, 30),
					new ElementConfiguration("P", 0, 2),
					new ElementConfiguration("S", 0, 2)
				},
				new Tolerance(false, 95, ToleranceType.Percent));
		}

		public static ChemSpiderSearchProfile CreateEmpty()
		{
			// The empty name passes validation because the constructor only rejects null.
			return new ChemSpiderSearchProfile("",
				new Tolerance(true, 5, ToleranceType.Ppm),
				new Tolerance(true, 5, ToleranceType.Ppm),
				new[] { "KEGG" },
				false,
				new[]
				{
					new ElementConfiguration("C", 0, 100), new ElementConfiguration("H", 0, 150),
					new ElementConfiguration("N", 0, 10), new ElementConfiguration("O", 0, 30),
					new ElementConfiguration("P", 0, 2),
					new ElementConfiguration("S", 0, 2)
				},
				new Tolerance(false, 95, ToleranceType.Percent));
		}
	}
}
