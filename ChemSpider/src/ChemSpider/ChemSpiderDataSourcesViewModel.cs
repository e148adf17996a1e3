/*
 * Keeps a list of data source names and derives two display values from it: a rich-text summary
 * with numbered, highlighted entries, and a singular or plural label. Both are rebuilt whenever
 * DataSources is assigned a new list. The choose command opens a chooser UI and replaces
 * DataSources with what it returns, which in turn refreshes the summary and label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Reactive.Linq;
using System.Windows.Documents;
using ReactiveUI;
using ReactiveUI.Xaml;

namespace ChemSpider
{
    public class ChemSpiderDataSourcesViewModel : ReactiveObject
    {
        private IList<string> dataSources;
        private readonly ObservableAsPropertyHelper<IEnumerable<Inline>> dataSourcesSummary;
        private readonly ObservableAsPropertyHelper<string> dataSourcesLabel;
        private readonly ReactiveCommand chooseDataSourcesCommand;
        private readonly System.Windows.Media.Color highlightColor;

        public ChemSpiderDataSourcesViewModel(IList<string> dataSources, Func<IRecordChemSpiderDataSourceUsage> usageRecorderFactory, Func<IDisplayChooseChemSpiderDataSourceUi> chooseChemSpiderDataSourceUiFactory)
        {
            highlightColor = (System.Windows.Media.Color)(System.Windows.Media.ColorConverter.ConvertFromString("#CEEBEA") ?? System.Windows.Media.Colors.LightGray);

            this.dataSources = dataSources;

            dataSourcesSummary =
                this.WhenAny(me => me.DataSources, x => x.Value)
                    .Select(x =>
                                {
                                    // Zipping with Range(1, 5) keeps at most the first five names
                                    // and gives each a 1-based ordinal, because Zip stops at the
                                    // shorter sequence.
                                    var runs =
                                        Enumerable.Range(1, 5).Zip(x, (i, s) => DataSourceRuns(i, s, x.Count))
                                            .SelectMany(xs => xs);
                                // With 7 sources the text reads "[1] A, [2] B, [3] C, [4] D, [5]
                                // E, and 2 more." The fifth name ends in ", " because its ordinal
                                // 5 is not equal to the total of 7.
                                IEnumerable<Inline> andMore = x.Count > 5
                                        ? Enumerable.Repeat(new Run(string.Format("and {0} more.", x.Count - 5)), 1)
                                        : Enumerable.Empty<Inline>();
                                return runs.Concat(andMore); })
                    .ToProperty(this, me => me.DataSourcesSummary, null);

            dataSourcesLabel =
                this.WhenAny(me => me.DataSources, x => x.Value.Count).Select(x => x == 1 ? "Data source:" : "Data sources:")
                    .ToProperty(this, me => me.DataSourcesLabel,
                                null);

            // The command can always execute.
            chooseDataSourcesCommand = ReactiveCommand.Create(_ => true, null);

            chooseDataSourcesCommand.Subscribe(_ =>
                                                   {
                                                       // Both factories are called on every execution, so
                                                       // each dialog gets its own UI instance and usage
                                                       // recorder.
                                                       var chooseChemSpiderUi = chooseChemSpiderDataSourceUiFactory();
                                                       var chemSpiderDataSourceUsage = usageRecorderFactory();

                                                       var chosenDataSources = chooseChemSpiderUi.Show(DataSources, chemSpiderDataSourceUsage);
                                                       // ToArray produces a new list, and assigning it
                                                       // through the setter raises the change notification
                                                       // that rebuilds the summary and the label.
                                                       DataSources = chosenDataSources.ToArray();
                                                   });
        }

        public IList<string> DataSources
        {
            get { return dataSources; }
            set { this.RaiseAndSetIfChanged(ref dataSources, value, "DataSources"); }
        }

        public IEnumerable<Inline> DataSourcesSummary
        {
            get { return dataSourcesSummary.Value; }
        }

        public string DataSourcesLabel
        {
            get { return dataSourcesLabel.Value; }
        }

        public System.Windows.Input.ICommand ChooseDataSources
        {
            get { return chooseDataSourcesCommand; }
        }

        /// <summary>
        /// Yields one or two runs for a single entry. With more than one source, a highlighted
        /// "[n]" run comes first, followed by " name". A lone source is shown as just "name." with
        /// no bracket. The entry whose ordinal equals the total ends in "." and every other entry
        /// ends in ", ".
        /// </summary>
        private IEnumerable<Run> DataSourceRuns(int ordinal, string name, int totalDataSources)
        {
            if (totalDataSources > 1)
            {
                yield return new Run(string.Format("[{0}]", ordinal)) { Background = new System.Windows.Media.SolidColorBrush(highlightColor) };
            }
            yield return new Run(string.Format(totalDataSources > 1 ? " {0}{1}" : "{0}{1}", name, ordinal == totalDataSources ? "." : ", "));
        }  
    }
}
