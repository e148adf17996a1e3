/*
 * Exposes the ChemSpider search to the host through a MEF export, handing the base class a static
 * factory that builds the view model with its persister, settings and dialog helpers. The view and
 * the API are created lazily on first access, and both use the base class's ViewModel.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using Extensions.SharedComponents.Persistence;
using Pritelio.Metabolomics.Search;

namespace ChemSpider
{
	[Export(typeof (ICoMetAdductedSearchEngine12))]
	public class ChemSpiderPlugin : MetabolomicsPluginThatProxiesToViewModel<ChemSpiderViewModel>
	{
		private readonly Lazy<ChemSpiderApi> api;
		private readonly Lazy<ChemSpiderView> view;

		public ChemSpiderPlugin() : base(CreateViewModel)
		{
			view = new Lazy<ChemSpiderView>(() => new ChemSpiderView {ViewModel = ViewModel});
			// The API gets its own deferred handle on ViewModel, so the view model is only read
			// when the API first needs it.
			api = new Lazy<ChemSpiderApi>(() => new ChemSpiderApi(new Lazy<ChemSpiderViewModel>(() => ViewModel)));
		}

		private static ChemSpiderViewModel CreateViewModel()
		{
			var dialogShower = new DialogShower();
			return
				new ChemSpiderViewModel(
					new SearchProfilesPersister<ChemSpiderSearchProfile>(@"ChemSpiderSearchProfiles.xml", new ChemSpiderSerializer()),
					GetSettings(),
					dialogShower,
					new MessageBoxShower(),
					(apiService, parent) => new DisplayChooseChemSpiderDataSourceUi(
						new GetChemSpiderDataSources(apiService), dialogShower, parent));
		}

		private static Properties.ISettings GetSettings()
		{
			var settings = Properties.Settings.Default;
			// Carries user settings over from an earlier version once, then clears the flag and
			// saves so later starts skip the upgrade.
			if (settings.UpgradeNeeded)
			{
				settings.Upgrade();
				settings.UpgradeNeeded = false;
				settings.Save();
			}
			return settings;
		}

		public override string Name
		{
			get { return @"ChemSpider"; }
		}

		public override UIElement SearchUi
		{
			get { return view.Value; }
		}

		public override IMetabolomicsSearchApi Api
		{
			get { return api.Value; }
		}
	}
}
