/*
 * Declares what a search plug-in's view model takes from the host and what it gives back. The host
 * supplies the parent window, ionization mode, compounds and adducts, and callbacks for messages,
 * usage data and result import. In return it offers the current search profile, change
 * notifications, a progress window and the search itself.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Threading;
using System.Xml.Linq;
using Extensions.SharedComponents;

namespace Pritelio.Metabolomics.Search
{
    /// <summary>
    /// The view model behind a search plug-in: what the host hands in, and the search itself.
    /// </summary>
    public interface IMetabolomicsViewModel
    {
        void OnCancelSearch();

        /// <summary>
        /// Searches the given compounds, reporting through both progress and searchProgressTracker,
        /// and returns the results; the UI thread's Dispatcher is passed in alongside.
        /// </summary>
        ICollection<IAdductedCompoundSearchResult> DoSearch(ISearchableAdductedCompound[] compoundsToSearch, IProgress progress, Dispatcher uiDispatcher, ICollection<XAttribute> experienceTrackingAttributes, SearchProgressTracker searchProgressTracker);

        int IonizationMode { get; set; }

        Window Parent { get; set; }

        bool HasDriftTimeData { get; set; }

        Func<string> GetDongleNumber { get; set; }

        IMetabolomicsSearchDescription CurrentSearchProfile { get; }

        IEnumerable<ISearchableAdductedCompound> SearchableCompounds { get; set; }

        IEnumerable<ISearchAdduct> PossibleAdducts { get; set; }

        Action<IEnumerable<IAdductedCompoundSearchResult>> SearchResultsImported { get; set; }

        /// <summary>
        /// Takes the WinForms MessageBox arguments with an exception and two strings in front, and
        /// returns the button chosen.
        /// </summary>
        Func<Exception, string, string, MessageBoxButtons, MessageBoxIcon, MessageBoxDefaultButton, DialogResult> ShowExceptionFeedbackMessageBox { get; set; }

        Func<IEnumerable<IAdductMatchDetails>, IAggregatedMatches> AdductAggregator { get; set; }

        IRecordPluginUsageData UsageDataRecorder { get; set; }

        ICommand FilterCompoundsLinkCommand { get; }

        IObservable<object> FilterChanged { get; set; }

        /// <summary>
        /// Builds the window that shows the given progress view model during a search.
        /// </summary>
        Window CreateProgressView(MetabolomicsProgressViewModel progressViewModel);

        /// <summary>
        /// Fires with no payload each time the current search profile changes.
        /// </summary>
        IObservable<Unit> SearchProfileChanged { get; }
    }
}
