/*
 * Backs a reactive search button with a static routine that searches the chosen compounds on a
 * worker task while a modal progress window holds the UI thread. The continuation is sent back to
 * the captured UI dispatcher, where it closes the window, passes results to the host or shows the
 * error, and records the outcome with elapsed time and counts. The attribute list and progress
 * tracker are filled during the search and read once it ends.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Threading;
using System.Xml.Linq;
using Extensions.SharedComponents;
using Pritelio.Metabolomics.Search;
using ReactiveUI.Xaml;

namespace Extensions.SharedFiles
{
    /// <summary>
    /// The search button: runs the view model's search as the host's Search() does.
    /// </summary>
    public class SearchCommand : ReactiveCommand
    {
        public SearchCommand(IMetabolomicsViewModel viewModel, IObservable<bool> canExecute)
            : base(canExecute)
        {
            // Each execution runs a full search; the command parameter is ignored.
            this.Subscribe(_ => Search(viewModel));
        }

        /// <summary>
        /// Searches the compounds marked for search off the UI thread behind a progress window, then
        /// hands the results to the host, or its error to the host's feedback box; cancelling the
        /// progress window cancels the search.
        /// </summary>
        public static void Search(IMetabolomicsViewModel viewModel)
        {
            // ToArray fixes the selection now, so toggling IncludeInSearch during the search
            // changes nothing.
            var compoundsToSearch = viewModel.SearchableCompounds.Where(compound => compound.IncludeInSearch).ToArray();
            var progressViewModel = new MetabolomicsProgressViewModel(viewModel.OnCancelSearch);
            var progressView = viewModel.CreateProgressView(progressViewModel);
            progressView.Owner = viewModel.Parent;
            // Captured on the UI thread so the worker and the continuation can return to it.
            var uiDispatcher = Dispatcher.CurrentDispatcher;
            var attributes = new List<XAttribute> { new XAttribute("Compounds", compoundsToSearch.Length) };
            var searchProgressTracker = new SearchProgressTracker();
            var watch = Stopwatch.StartNew();

            // ContinueWith runs whether the search succeeded or threw.
            Task.Factory.StartNew(() => viewModel.DoSearch(compoundsToSearch, progressViewModel, uiDispatcher, attributes, searchProgressTracker))
                .ContinueWith(search => uiDispatcher.BeginInvoke(new Action(() =>
                {
                    progressView.Close();
                    string outcome;
                    if (!search.IsFaulted)
                    {
                        outcome = "Completed";
                        viewModel.SearchResultsImported(search.Result);
                    }
                    else if (search.Exception.GetBaseException() is OperationCanceledException)
                    {
                        outcome = "Cancelled";
                    }
                    else
                    {
                        outcome = "Failed";
                        viewModel.ShowExceptionFeedbackMessageBox(search.Exception.GetBaseException(), "The search could not be completed.", "Search failed",
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    // Recorded for every outcome.
                    viewModel.UsageDataRecorder.RecordAction(new RecordPluginUserAction("Search." + outcome, watch.Elapsed,
                        attributes.Concat(new[] { new XAttribute("CompoundsSearched", searchProgressTracker.CompoundsSearched), new XAttribute("MassesSearched", searchProgressTracker.MassesSearched) })));
                })));

            // The continuation is queued with BeginInvoke, so it only runs inside this dialog's
            // message loop; even a search that finishes at once cannot close the window before it
            // opens.
            progressView.ShowDialog();
        }
    }
}
