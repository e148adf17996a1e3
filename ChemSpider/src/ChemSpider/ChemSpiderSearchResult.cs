/*
 * Pairs one ChemSpider id with the mass job that found it, so extended-info results can be traced
 * back to the compound and adducts searched.
 */
namespace ChemSpider
{
	public class ChemSpiderSearchResult
	{
		private readonly ChemSpiderMassSearchJob originalJob;
		private readonly int chemspiderId;

		public ChemSpiderSearchResult(ChemSpiderMassSearchJob originalJob, int chemspiderId)
		{
			this.originalJob = originalJob;
			this.chemspiderId = chemspiderId;
		}

		public ChemSpiderMassSearchJob OriginalJob
		{
			get { return originalJob; }
		}

		public int ChemSpiderId
		{
			get { return chemspiderId; }
		}
	}
}
