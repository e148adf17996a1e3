/*
 * Implements the host's search-engine interface by forwarding each non-abstract property to a view
 * model that is built lazily from the factory passed in. Name, SearchUi and Api are left to
 * subclasses. Search hands the view model to SearchCommand.Search.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using Extensions.SharedFiles;

namespace Pritelio.Metabolomics.Search
{
    /// <summary>
    /// A search plug-in whose state and search live in its view model, created on first use; what
    /// the host hands in goes to the view model.
    /// </summary>
    public abstract class MetabolomicsPluginThatProxiesToViewModel<TViewModel> : ICoMetAdductedSearchEngine12
        where TViewModel : IMetabolomicsViewModel
    {
        /// <summary>
        /// Uses Lazy's default thread-safe mode, so createViewModel runs at most once, on the first
        /// read of ViewModel. If the factory throws, Lazy caches that exception and rethrows it on
        /// every later access.
        /// </summary>
        private readonly Lazy<TViewModel> viewModel;

        protected MetabolomicsPluginThatProxiesToViewModel(Func<TViewModel> createViewModel)
        {
            viewModel = new Lazy<TViewModel>(createViewModel);
        }

        /// <summary>
        /// Every forwarding member below goes through here, so whichever member the host touches
        /// first, even a getter, builds the view model.
        /// </summary>
        protected TViewModel ViewModel
        {
            get { return viewModel.Value; }
        }

        /// <summary>
        /// Not forwarded: each subclass supplies these itself.
        /// </summary>
        public abstract string Name { get; }

        public abstract UIElement SearchUi { get; }

        public abstract IMetabolomicsSearchApi Api { get; }

        public bool HasDriftTimeData
        {
            get { return ViewModel.HasDriftTimeData; }
            set { ViewModel.HasDriftTimeData = value; }
        }

        public int IonizationMode
        {
            get { return ViewModel.IonizationMode; }
            set { ViewModel.IonizationMode = value; }
        }

        public Func<string> GetDongleNumber
        {
            get { return ViewModel.GetDongleNumber; }
            set { ViewModel.GetDongleNumber = value; }
        }

        public Window Parent
        {
            get { return ViewModel.Parent; }
            set { ViewModel.Parent = value; }
        }

        public IEnumerable<ISearchableAdductedCompound> SearchableCompounds
        {
            get { return ViewModel.SearchableCompounds; }
            set { ViewModel.SearchableCompounds = value; }
        }

        public IEnumerable<ISearchAdduct> PossibleAdducts
        {
            get { return ViewModel.PossibleAdducts; }
            set { ViewModel.PossibleAdducts = value; }
        }

        public Action<IEnumerable<IAdductedCompoundSearchResult>> SearchResultsImported
        {
            get { return ViewModel.SearchResultsImported; }
            set { ViewModel.SearchResultsImported = value; }
        }

        public Func<Exception, string, string, MessageBoxButtons, MessageBoxIcon, MessageBoxDefaultButton, DialogResult> ShowExceptionFeedbackMessageBox
        {
            get { return ViewModel.ShowExceptionFeedbackMessageBox; }
            set { ViewModel.ShowExceptionFeedbackMessageBox = value; }
        }

        /// <summary>
        /// Read-only here as on the view model, so the host cannot set the profile through the
        /// plug-in.
        /// </summary>
        public IMetabolomicsSearchDescription CurrentSearchProfile
        {
            get { return ViewModel.CurrentSearchProfile; }
        }

        public Func<IEnumerable<IAdductMatchDetails>, IAggregatedMatches> AdductAggregator
        {
            get { return ViewModel.AdductAggregator; }
            set { ViewModel.AdductAggregator = value; }
        }

        public IRecordPluginUsageData UsageDataRecorder
        {
            get { return ViewModel.UsageDataRecorder; }
            set { ViewModel.UsageDataRecorder = value; }
        }

        public IObservable<object> FilterChanged
        {
            get { return ViewModel.FilterChanged; }
            set { ViewModel.FilterChanged = value; }
        }

        /// <summary>
        /// The search runs through SearchCommand.Search with the view model, not through a method
        /// of this class.
        /// </summary>
        public void Search()
        {
            SearchCommand.Search(ViewModel);
        }
    }
}
