/*
 * Backs a dialog where the user moves data source names from a fetched list of available names
 * into a chosen list used for searching. The constructor starts an asynchronous fetch and observes
 * the result on the given dispatcher. It wraps the result in a collection view whose filter hides
 * names already chosen and names the text search rejects. Changes to the chosen list refresh that
 * view, and the view's change notifications decide whether Add All is enabled. Each command
 * records its use before changing the chosen list, and Deactivate disposes the fetch subscription.
 */
namespace ChemSpider
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Reactive;
    using System.Reactive.Concurrency;
    using System.Reactive.Linq;
    using System.Reactive.Subjects;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Threading;
    using System.Xml.Linq;
    using Pritelio.Atlanta.Extensions;
    using ReactiveUI;
    using ReactiveUI.Xaml;

    public class ChooseChemSpiderDataSourcesViewModel : ReactiveObject
    {
        /// <summary>
        /// Drives FetchingDataSources and FetchingFailed; it holds NotStarted only until the
        /// constructor starts the fetch.
        /// </summary>
        private Fetch fetchingStatus;
        /// <summary>
        /// Starts as a view over an empty sequence, so bindings and CreateSummaryText have a
        /// non-null view before the fetch returns.
        /// </summary>
        private ICollectionView dataSourcesCollectionView = CollectionViewSource.GetDefaultView(Enumerable.Empty<string>());
        private readonly ReactiveCollection<string> chosenDataSources;
        private TextSearchViewModel textSearch;
        private readonly ReactiveCollection<string> selectedDataSources = new ReactiveCollection<string>();
        private readonly ReactiveCollection<string> selectedChosenDataSources = new ReactiveCollection<string>();
        private readonly ReactiveCommand addSelectedCommand;
        private readonly ReactiveCommand addAllCommand;
        private readonly ReactiveCommand removeSelectedCommand;
        private readonly ReactiveCommand removeAllCommand;
        private readonly ObservableAsPropertyHelper<bool> fetchingDataSources;
        private readonly ObservableAsPropertyHelper<bool> fetchingFailed;
        private readonly ObservableAsPropertyHelper<bool> hasChosenDataSources;
        private readonly ObservableAsPropertyHelper<string> summaryText;
        /// <summary>
        /// Pushed true or false each time the fetched view raises CollectionChanged, including the
        /// Reset raised by Refresh, and used as the enabled state of Add All.
        /// </summary>
        private readonly Subject<bool> hasDataSources = new Subject<bool>();
        private IDisposable fetchingDataSourcesSubscription;

        /// <summary>
        /// Wires the derived properties, starts the fetch, then builds the four commands; each
        /// command's enabled state comes from the observable passed to its constructor.
        /// </summary>
        public ChooseChemSpiderDataSourcesViewModel(
            IEnumerable<string> chosenDataSources,
            IGetChemSpiderDataSources getChemSpiderDataSources,
            Dispatcher dispatcher,
            IRecordChemSpiderDataSourceUsage usageRecorder)
        {
            UsageRecorder = usageRecorder;
            this.chosenDataSources = new ReactiveCollection<string>(chosenDataSources);

            hasChosenDataSources = ChosenDataSources.HasItems()
                .ToProperty(this, x => x.HasChosenDataSources);

            // Re-running the filter after any change to the chosen list drops newly chosen names
            // from the available view and brings removed ones back.
            ChosenDataSources.Changed.SubscribeChecked(_ => DataSources.Refresh());

            // Recomputed both when a new view is assigned to DataSources and when the chosen count
            // changes, so a fetch that completes after choices were made still updates the total.
            summaryText = Observable.Merge(
                    this.WhenAny(me => me.DataSources, _ => Unit.Default),
                    ChosenDataSources.CollectionCountChanged.Select(_ => Unit.Default))
                .Select(_ => CreateSummaryText())
                .ToProperty(this, vm => vm.SummaryText);

            fetchingDataSources = this.WhenAny(me => me.FetchingStatus, x => x.Value == Fetch.Fetching)
                .ToProperty(this, me => me.FetchingDataSources);

            fetchingFailed = this.WhenAny(me => me.FetchingStatus, x => x.Value == Fetch.Failed)
                .ToProperty(this, me => me.FetchingFailed);

            FetchDataSourcesAsync(getChemSpiderDataSources, dispatcher);

            addSelectedCommand = new ReactiveCommand(SelectedDataSources.HasItems());
            addSelectedCommand.SubscribeChecked(_ =>
            {
                // The Filtered attribute records whether a search term was active when the names
                // were added.
                usageRecorder.RecordDataSources(SelectedDataSources, "ChooseDataSources.Add",
                    new XAttribute("Filtered", !TextSearch.SearchTerm.IsNullOrEmpty()));
                // Copied with ToList so AddRange works on a fixed list rather than on the live
                // selection collection.
                AddDataSources(SelectedDataSources.ToList());
            });
            // Enabled state starts from whether the view is non-empty at construction and then
            // follows hasDataSources; DistinctUntilChanged drops the repeated values that
            // successive Reset notifications produce.
            addAllCommand = new ReactiveCommand(hasDataSources.StartWith(DataSources != null && !DataSources.IsEmpty)
                .DistinctUntilChanged());
            addAllCommand.SubscribeChecked(_ =>
            {
                // Enumerating the view rather than its SourceCollection yields only visible names,
                // those not yet chosen and matching the search, so Add All adds exactly what the
                // user currently sees.
                var dataSourcesToAdd = DataSources.Cast<string>().ToList();
                usageRecorder.RecordDataSources(dataSourcesToAdd, "ChooseDataSources.AddAll",
                    new XAttribute("Filtered", !TextSearch.SearchTerm.IsNullOrEmpty()));
                AddDataSources(dataSourcesToAdd);
            });
            removeSelectedCommand = new ReactiveCommand(SelectedChosenDataSources.HasItems());
            removeSelectedCommand.SubscribeChecked(_ =>
            {
                usageRecorder.RecordDataSources(SelectedChosenDataSources, "ChooseDataSources.Remove");
                // A copy is passed so the removal does not enumerate SelectedChosenDataSources
                // while the chosen list is being changed.
                RemoveDataSources(SelectedChosenDataSources.ToList());
            });
            removeAllCommand = new ReactiveCommand(ChosenDataSources.HasItems());
            removeAllCommand.SubscribeChecked(_ =>
            {
                // Only the action is recorded here, not the names being removed.
                usageRecorder.RecordAction("ChooseDataSources.RemoveAll");
                ChosenDataSources.Clear();
            });
        }

        public bool HasChosenDataSources
        {
            get
            {
                return hasChosenDataSources.Value;
            }
        }

        public bool FetchingFailed
        {
            get
            {
                return fetchingFailed.Value;
            }
        }

        public bool FetchingDataSources
        {
            get
            {
                return fetchingDataSources.Value;
            }
        }

        public string SummaryText
        {
            get
            {
                return summaryText.Value;
            }
        }

        public ReactiveCollection<string> ChosenDataSources
        {
            get
            {
                return chosenDataSources;
            }
        }

        public ReactiveCollection<string> SelectedDataSources
        {
            get
            {
                return selectedDataSources;
            }
        }

        public ReactiveCollection<string> SelectedChosenDataSources
        {
            get
            {
                return selectedChosenDataSources;
            }
        }

        public ICommand AddSelected
        {
            get
            {
                return addSelectedCommand;
            }
        }

        public ICommand AddAll
        {
            get
            {
                return addAllCommand;
            }
        }

        public ICommand RemoveSelected
        {
            get
            {
                return removeSelectedCommand;
            }
        }

        public ICommand RemoveAll
        {
            get
            {
                return removeAllCommand;
            }
        }

        public TextSearchViewModel TextSearch
        {
            get
            {
                return textSearch;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref textSearch, value);
            }
        }

        public IRecordChemSpiderDataSourceUsage UsageRecorder { get; private set; }

        public ICollectionView DataSources
        {
            get
            {
                return dataSourcesCollectionView;
            }

            set
            {
                this.RaiseAndSetIfChanged(ref dataSourcesCollectionView, value);
            }
        }

        private void AddDataSources(IEnumerable<string> dataSourcesToAdd)
        {
            ChosenDataSources.AddRange(dataSourcesToAdd);
        }

        private void RemoveDataSources(List<string> dataSourcesToRemove)
        {
            ChosenDataSources.RemoveAll(dataSourcesToRemove);
        }

        /// <summary>
        /// View filter: a name is shown only when it is not already chosen and the current text
        /// search accepts it; chosen names are rejected before the search is consulted.
        /// </summary>
        private bool Filter(object item)
        {
            var dataSource = item as string;
            if (ChosenDataSources.Contains(dataSource))
            {
                return false;
            }

            return TextSearch.MatchesFilter(dataSource);
        }

        /// <summary>
        /// Private status whose change notifications feed the WhenAny observers set up in the
        /// constructor, so each transition updates FetchingDataSources and FetchingFailed.
        /// </summary>
        private Fetch FetchingStatus
        {
            get
            {
                return fetchingStatus;
            }

            set
            {
                this.RaiseAndSetIfChanged(ref fetchingStatus, value);
            }
        }

        /// <summary>
        /// Marks the fetch as running, then subscribes to the fetch; results are observed on a
        /// scheduler for the given dispatcher, so DataSources and the bound properties change on
        /// that dispatcher's thread. The time elapsed since startedAt is recorded on both success
        /// and failure.
        /// </summary>
        private void FetchDataSourcesAsync(IGetChemSpiderDataSources getChemSpiderDataSources, Dispatcher dispatcher)
        {
            FetchingStatus = Fetch.Fetching;
            var startedAt = DateTime.UtcNow;
            fetchingDataSourcesSubscription = getChemSpiderDataSources.GetDatabases()
                .ObserveOn(new DispatcherScheduler(dispatcher))
                .SubscribeChecked(
                    x =>
                    {
                        // A null result becomes an empty view, so DataSources stays non-null and
                        // the summary falls back to the count-only wording.
                        DataSources = x == null
                            ? CollectionViewSource.GetDefaultView(Enumerable.Empty<string>())
                            : CollectionViewSource.GetDefaultView(x);

                        // Each emitted result gets its own CollectionChanged subscription on its
                        // new view, and that subscription feeds hasDataSources.
                        Observable.FromEventPattern<NotifyCollectionChangedEventHandler, NotifyCollectionChangedEventArgs>(
                            h => DataSources.CollectionChanged += h,
                            h => DataSources.CollectionChanged -= h)
                            .SubscribeChecked(_ =>
                            {
                                hasDataSources.OnNext(DataSources.Cast<object>().Any());
                            });

                        // TextSearch is created before the filter is assigned because Filter calls
                        // TextSearch.MatchesFilter; assigning Filter also makes the view re-run
                        // the filter over every item.
                        TextSearch = new TextSearchViewModel(() => DataSources.Refresh());
                        DataSources.Filter = Filter;
                        // Set only after the view and filter are in place, so FetchingDataSources
                        // turns false once the list is ready to show.
                        FetchingStatus = Fetch.Fetched;
                        UsageRecorder.RecordAction("FetchDataSources.Success", DateTime.UtcNow - startedAt);
                    },
                    _ =>
                    {
                        FetchingStatus = Fetch.Failed;
                        UsageRecorder.RecordAction("FetchDataSources.Failed", DateTime.UtcNow - startedAt);
                    },
                    () => { });
        }

        /// <summary>
        /// Counts come from SourceCollection, the unfiltered list, so the total includes names
        /// hidden by the filter. For example, with 3 chosen and 40 fetched the text is "3 of 40
        /// data sources chosen for searching". When nothing has been fetched, only the chosen count
        /// is shown, with singular wording for exactly 1 and plural wording otherwise, including 0.
        /// </summary>
        private string CreateSummaryText()
        {
            var numDataSourcesChosen = ChosenDataSources.Count;
            if (DataSources == null || !DataSources.SourceCollection.Cast<object>().Any())
            {
                if (numDataSourcesChosen != 1)
                {
                    return string.Format(CultureInfo.CurrentCulture, "{0} data sources chosen for searching",
                        numDataSourcesChosen);
                }

                return "1 data source chosen for searching";
            }

            return string.Format(CultureInfo.CurrentCulture, "{0} of {1} data sources chosen for searching",
                numDataSourcesChosen, DataSources.SourceCollection.Cast<object>().Count());
        }

        /// <summary>
        /// Disposing the fetch subscription stops a result that arrives later from replacing
        /// DataSources or recording usage.
        /// </summary>
        public void Deactivate()
        {
            fetchingDataSourcesSubscription.DisposeIfNotNull();
        }

        /// <summary>
        /// NotStarted is the default value of the status field before the constructor begins the
        /// fetch.
        /// </summary>
        private enum Fetch
        {
            NotStarted,
            Fetching,
            Fetched,
            Failed
        }
    }
}
