/*
 * The contract for a pluggable search engine. The host supplies the owner window, the compounds,
 * the candidate adducts, the ionization mode and callbacks. Search returns nothing, and results
 * reach the host through the SearchResultsImported delegate. The engine exposes a WPF element as
 * its UI, but reports errors through a delegate built from Windows Forms message box types.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;

namespace Pritelio.Metabolomics.Search
{
  public interface ICoMetAdductedSearchEngine12
  {
    string Name { get; }

    UIElement SearchUi { get; }

    bool HasDriftTimeData { get; set; }

    int IonizationMode { get; set; }

    Func<string> GetDongleNumber { get; set; }

    Window Parent { get; set; }

    IEnumerable<ISearchableAdductedCompound> SearchableCompounds { get; set; }

    IEnumerable<ISearchAdduct> PossibleAdducts { get; set; }

    Action<IEnumerable<IAdductedCompoundSearchResult>> SearchResultsImported { get; set; }

    Func<Exception, string, string, MessageBoxButtons, MessageBoxIcon, MessageBoxDefaultButton, DialogResult> ShowExceptionFeedbackMessageBox { get; set; }

    IMetabolomicsSearchDescription CurrentSearchProfile { get; }

    IMetabolomicsSearchApi Api { get; }

    void Search();

    /// <summary>
    /// Folds the match details of several adducts into one aggregated set of experiment peaks and
    /// database matches.
    /// </summary>
    Func<IEnumerable<IAdductMatchDetails>, IAggregatedMatches> AdductAggregator { get; set; }

    IRecordPluginUsageData UsageDataRecorder { get; set; }

    IObservable<object> FilterChanged { get; set; }
  }
}
