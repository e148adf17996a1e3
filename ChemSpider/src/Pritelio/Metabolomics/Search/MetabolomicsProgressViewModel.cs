/*
 * Backs a search's progress window. Title, percent complete and whether the bar is indeterminate
 * each raise change notifications. A cancel command calls the action given to the constructor.
 */
using System;
using System.Windows.Input;
using Extensions.SharedComponents;
using ReactiveUI;
using ReactiveUI.Xaml;

namespace Pritelio.Metabolomics.Search
{
    /// <summary>
    /// The progress window of a search: its title, how far it has got, and the cancel button.
    /// </summary>
    public class MetabolomicsProgressViewModel : ReactiveObject, IProgress
    {
        private readonly ReactiveCommand cancelCommand = new ReactiveCommand();
        /// <summary>
        /// Starts as "Searching..." with an indeterminate bar, and PercentComplete stays 0 until it
        /// is set.
        /// </summary>
        private string title = "Searching...";
        private double percentComplete;
        private bool isIndeterminate = true;

        public MetabolomicsProgressViewModel(Action cancel)
        {
            // Each execution of CancelCommand invokes cancel.
            cancelCommand.Subscribe(_ => cancel());
        }

        public string Title
        {
            get { return title; }
            set { this.RaiseAndSetIfChanged(ref title, value); }
        }

        public double PercentComplete
        {
            get { return percentComplete; }
            set { this.RaiseAndSetIfChanged(ref percentComplete, value); }
        }

        public bool IsIndeterminate
        {
            get { return isIndeterminate; }
            set { this.RaiseAndSetIfChanged(ref isIndeterminate, value); }
        }

        public ICommand CancelCommand
        {
            get { return cancelCommand; }
        }
    }
}
