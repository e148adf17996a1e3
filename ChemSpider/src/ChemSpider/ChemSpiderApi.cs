using System;
using Pritelio.Metabolomics.Search;

namespace ChemSpider
{
	/// <summary>
	/// What the plug-in offers the host beyond its search UI; the view model is created only when used.
	/// </summary>
	public class ChemSpiderApi : IMetabolomicsSearchApi
	{
		private readonly Lazy<ChemSpiderViewModel> viewModel;

		public ChemSpiderApi(Lazy<ChemSpiderViewModel> viewModel)
		{
			this.viewModel = viewModel;
		}
	}
}
