/*
 * Manages a list of search profiles and runs a compound search against ChemSpider with the
 * selected profile. The profiles are loaded from the persister on first use, and the search
 * commands are built then too. The chosen profile's name is written back to settings each time the
 * selection changes. The create, edit, duplicate and delete commands open modal dialogs, change
 * the in-memory list, and then save the whole list. DoSearch turns each compound into mass search
 * jobs and streams the results through optional composition, isotope and fragmentation steps. It
 * then blocks until the stream completes or the search is cancelled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using Extensions.SharedComponents;
using Extensions.SharedComponents.Persistence;
using Extensions.SharedFiles;
using Pritelio.Atlanta;
using Pritelio.Atlanta.Extensions;
using Pritelio.Zalvitro.Parser;
using Pritelio.Metabolomics.Search;
using ReactiveUI;
using Pritelio.Metabolomics;
using ReactiveUI.Xaml;
using TheoreticalFragmentation;
using System.Xml.Linq;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Threading;

namespace ChemSpider {
    public class ChemSpiderViewModel : ReactiveObject, IMetabolomicsViewModel {
        private readonly IPersister<ChemSpiderSearchProfile> persister;
        private readonly Properties.ISettings settings;
        private readonly IShowDialogs dialogShower;
        private readonly IShowMessageBoxes messageBoxShower;
        /// <summary>
        /// Builds the data source chooser for the edit dialog from an API service and an owner
        /// window; only ShowEditDialog calls it.
        /// </summary>
        private readonly Func<IChemSpiderApiService, Window, IDisplayChooseChemSpiderDataSourceUi> chooseChemSpiderDataSourceUiFactory;
        /// <summary>
        /// Signals each time the observed selected profile emits, after the new name has been saved
        /// to settings; exposed as SearchProfileChanged.
        /// </summary>
        private readonly Subject<Unit> searchProfileChanged;
        /// <summary>
        /// These command fields stay null until EnsureProfilesInitialized runs, because every gate
        /// except the two always-enabled ones depends on the selection observable created there.
        /// </summary>
        private SearchCommand searchCommand;
        private ReactiveCommand deleteSearchProfileCommand;
        private ReactiveCommand editSearchProfileCommand;
        private ReactiveCommand createSearchProfileCommand;
        private ReactiveCommand duplicateSearchProfileCommand;
        private ReactiveCommand filterCompoundsLinkCommand;
        private ReactiveCollection<ChemSpiderSearchProfile> searchProfiles;
        private ChemSpiderSearchProfile selectedSearchProfile;
        /// <summary>
        /// Replaced by every DoSearch call; OnCancelSearch cancels whichever search started last.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;

        public ChemSpiderViewModel(IPersister<ChemSpiderSearchProfile> persister, Properties.ISettings settings, IShowDialogs dialogShower, IShowMessageBoxes messageBoxShower, Func<IChemSpiderApiService, Window, IDisplayChooseChemSpiderDataSourceUi> chooseChemSpiderDataSourceUiFactory) {
            this.persister = persister;
            this.settings = settings;
            this.dialogShower = dialogShower;
            this.messageBoxShower = messageBoxShower;
            this.chooseChemSpiderDataSourceUiFactory = chooseChemSpiderDataSourceUiFactory;

            // Always enabled; it only opens the tagging help page and needs no profile.
            this.filterCompoundsLinkCommand = new ReactiveCommand(Observable.Return(true));
            this.filterCompoundsLinkCommand.SubscribeChecked(_ => WebLink.Open<ChemSpiderPlugin>("TaggingFaq"));

            searchProfileChanged = new Subject<Unit>();
        }

        /// <summary>
        /// These getters do not trigger initialisation, so they return null until
        /// SelectedSearchProfile, SearchProfiles or DoSearch has run EnsureProfilesInitialized.
        /// </summary>
        public SearchCommand SearchCommand { get { return searchCommand; } }
        public ICommand DeleteSearchProfileCommand { get { return deleteSearchProfileCommand; } }
        public ICommand EditSearchProfileCommand { get { return editSearchProfileCommand; } }
        public ICommand CreateSearchProfileCommand { get { return createSearchProfileCommand; } }
        public ICommand DuplicateSearchProfileCommand { get { return duplicateSearchProfileCommand; } }

        public ChemSpiderSearchProfile SelectedSearchProfile {
            get {
                EnsureProfilesInitialized();
                return selectedSearchProfile;
            }
            // Initialising first matters: otherwise a later lazy load would overwrite the assigned
            // value with the profile chosen from settings.
            set {
                EnsureProfilesInitialized();
                this.RaiseAndSetIfChanged(ref selectedSearchProfile, value, "SelectedSearchProfile");
            }
        }


        public IList<ChemSpiderSearchProfile> SearchProfiles {
            get {
                EnsureProfilesInitialized();
                return searchProfiles;
            }
        }

        /// <summary>
        /// Runs its body once; searchProfiles is assigned first, so the SearchProfiles calls on the
        /// next line hit the early return instead of recursing.
        /// </summary>
        private void EnsureProfilesInitialized() {
            if (searchProfiles != null) return;

            this.searchProfiles = new ReactiveCollection<ChemSpiderSearchProfile>(persister.Load());
            // Writes the field directly, so no change notification fires. The fallback order is
            // the saved name, then the default name, then the first profile, and null if the list
            // is empty. For example, if the saved name was deleted elsewhere, the profile matching
            // SearchProfileNameDefault is chosen.
            this.selectedSearchProfile = SearchProfiles.FirstOrDefault(profile => profile.Name == settings.SearchProfileName) ?? SearchProfiles.FirstOrDefault(profile => profile.Name == settings.SearchProfileNameDefault) ?? SearchProfiles.FirstOrDefault();

            // Emits true or false as the selection becomes non-null or null; it enables or
            // disables search, delete, edit and duplicate.
            var anyProfileSelected = this.WhenAny(me => me.SelectedSearchProfile, change => change.Value != null);
            this.searchCommand = new SearchCommand(this, anyProfileSelected);

            deleteSearchProfileCommand = new ReactiveCommand(anyProfileSelected);
            // The command parameter is expected to be the profile to act on; it is cast without a
            // check.
            deleteSearchProfileCommand.SubscribeChecked(delegate(object profile) { DeleteSearchProfile((ChemSpiderSearchProfile)profile); });

            editSearchProfileCommand = new ReactiveCommand(anyProfileSelected);
            editSearchProfileCommand.SubscribeChecked(delegate(object profile) { EditSearchProfile((ChemSpiderSearchProfile)profile); });

            createSearchProfileCommand = new ReactiveCommand(Observable.Return(true));
            createSearchProfileCommand.SubscribeChecked(_ => CreateSearchProfile());

            duplicateSearchProfileCommand = new ReactiveCommand(anyProfileSelected);
            duplicateSearchProfileCommand.SubscribeChecked(delegate(object profile) { DuplicateSearchProfile((ChemSpiderSearchProfile)profile); });

            // Persists the profile name and notifies SearchProfileChanged for each selection
            // value, so every command that changes SelectedSearchProfile also updates settings.
            this.WhenAny(me => me.SelectedSearchProfile, change => change.Value).Subscribe(profile => {
                                                                                               SaveSettings(profile);
                                                                                               searchProfileChanged.OnNext(Unit.Default);
                                                                                           });
        }

        private void DeleteSearchProfile(ChemSpiderSearchProfile profile) {
            // Times how long the user takes to answer, so the usage record carries the decision
            // time for both Yes and No.
            var watch = new Stopwatch(); watch.Start();

            var answer = messageBoxShower.Show(Parent,
                    "Deleting this profile will mean it is not available for future experiments. Are you sure you want to delete it?",
                    "Are you sure?",
                    MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.No);

            if (answer == MessageBoxResult.Yes) {
                UsageDataRecorder.RecordAction(new RecordPluginUserAction("DeleteSearchProfile", watch.Elapsed, new[] { new XAttribute("Response", "Yes") }.Concat(profile.ToExperienceTrackingAttributes())));

                // The selection and index are captured before Remove, because afterwards the
                // profile is no longer in the list.
                var wasSelectedProfileChanged = profile == SelectedSearchProfile;
                var deletedIndex = SearchProfiles.IndexOf(profile);

                SearchProfiles.Remove(profile);

                persister.Save(SearchProfiles);

                // The neighbour above is selected. Deleting index 2 selects the new index 1, and
                // deleting index 0 selects the profile now at index 0. If the list is now empty,
                // the selection is left unchanged.
                if (wasSelectedProfileChanged && SearchProfiles.Any()) SelectedSearchProfile = SearchProfiles[Math.Max(0, deletedIndex - 1)];
            }
            else {
                UsageDataRecorder.RecordAction(new RecordPluginUserAction("DeleteSearchProfile", watch.Elapsed, new[] { new XAttribute("Response", "No") }.Concat(profile.ToExperienceTrackingAttributes())));
            }
        }

        /// <summary>
        /// The dialog returns a new profile object, which replaces the original at the same index
        /// so that list order is kept.
        /// </summary>
        private void EditSearchProfile(ChemSpiderSearchProfile initialProfile) {
            // Compared before the dialog opens, so the selection moves to the replacement only if
            // the edited profile was the one selected.
            var wasSelectedProfileChanged = initialProfile == SelectedSearchProfile;

            var profile=ShowEditDialog(initialProfile, false, "EditSearchProfile");

            if (profile != null) {
                SearchProfiles[SearchProfiles.IndexOf(initialProfile)] = profile;

                persister.Save(SearchProfiles);

                if (wasSelectedProfileChanged) SelectedSearchProfile = profile;
            }
        }

        /// <summary>
        /// Starts from an empty profile; when confirmed, it is appended at the end of the list and
        /// becomes the selection.
        /// </summary>
        private void CreateSearchProfile() {
            var defaultProfile = ChemSpiderSearchProfile.CreateEmpty();

            var profile = ShowEditDialog(defaultProfile, true, "CreateSearchProfile");

            if (profile != null) {
                SearchProfiles.Add(profile);

                persister.Save(SearchProfiles);

                SelectedSearchProfile = profile;
            }
        }

        /// <summary>
        /// Copies every setting of the source profile, giving it a name made unique against all
        /// existing names, and lets the user edit it before it is kept.
        /// </summary>
        private void DuplicateSearchProfile(ChemSpiderSearchProfile initialProfile) {
            var profileDuplicate =
                new ChemSpiderSearchProfile(UniqueNameGenerator.Generate(initialProfile.Name,
                                                                   SearchProfiles.Select(profile => profile.Name)
                                                                       .ToArray()), initialProfile.MassError,
                    initialProfile.FragmentMassError, initialProfile.Databases, initialProfile.IsElementalCompositionFilterEnabled, initialProfile.ElementalCompositionFilter, initialProfile.IsotopeSimilarity);

            var profile=ShowEditDialog(profileDuplicate, false, "DuplicateSearchProfile");

            if (profile != null) {
                // Placed directly after its source. If the source is at index 3, the copy goes to
                // index 4 and later profiles shift down by one.
                SearchProfiles.Insert(SearchProfiles.IndexOf(initialProfile) + 1, profile);

                persister.Save(SearchProfiles);

                SelectedSearchProfile = profile;
            }
        }

        /// <summary>
        /// Returns a new profile when the dialog is confirmed and null when it is cancelled. Its
        /// callers treat null as "change nothing". The view model receives three callbacks: one for
        /// the usage recorder, one for a data source chooser backed by an API service with an empty
        /// key, and one for a nested elemental composition editor owned by the edit view.
        /// </summary>
        private ChemSpiderSearchProfile ShowEditDialog(ChemSpiderSearchProfile initialProfile, bool isNew, string operationName) {
            var view = new SearchProfileView();

            var viewModel = new SearchProfileViewModel(initialProfile, isNew, () => new RecordChemSpiderDataSourceUsage(UsageDataRecorder),
                () => chooseChemSpiderDataSourceUiFactory(new ChemSpiderApiService(string.Empty, UsageDataRecorder, new NullSdfRecorder()), view), initialElementalComposition => {
                    var elementalCompositionViewModel = new ElementalCompositionViewModel(initialElementalComposition, UsageDataRecorder, operationName);
                    var elementalCompositionView = new ElementalCompositionView{DataContext = elementalCompositionViewModel};

                    // A null dialog result counts as cancel. In that case the callback returns
                    // null instead of a composition.
                    var compositionAnswer = dialogShower.Show(elementalCompositionView, view).GetValueOrDefault();
                    if (compositionAnswer) {
                        return elementalCompositionViewModel.ToComposition();
                    }
                    return null;
                });

            view.DataContext = viewModel;

            ChemSpiderSearchProfile result;

            var watch = new Stopwatch(); watch.Start();

            // Logged before the dialog opens, with no elapsed time; the Saved or Cancelled entry
            // that follows carries the duration.
            UsageDataRecorder.RecordAction(new RecordPluginUserAction(operationName + ".ShowingEditDialog", null, initialProfile.ToExperienceTrackingAttributes()));

            var answer = dialogShower.Show(view, Parent);
            if (answer.GetValueOrDefault()) {
                result = viewModel.ToProfile();

                UsageDataRecorder.RecordAction(new RecordPluginUserAction(operationName + ".Saved", watch.Elapsed, result.ToExperienceTrackingAttributes()));
            }
            else {
                UsageDataRecorder.RecordAction(new RecordPluginUserAction(operationName + ".Cancelled", watch.Elapsed, Enumerable.Empty<XAttribute>()));
                result = null;
            }

            return result;
        }

        /// <summary>
        /// A null selection (an empty list) stores the default name instead, so the next load falls
        /// back the same way.
        /// </summary>
        private void SaveSettings(ChemSpiderSearchProfile profile) {
            if (profile == null) {
                settings.SearchProfileName = settings.SearchProfileNameDefault;
            }
            else {
                settings.SearchProfileName = profile.Name;
            }
            settings.Save();
        }

        #region IMetabolomicsViewModel Members

        /// <summary>
        /// Cancels the token of the most recent DoSearch call. Cancellation is then seen through
        /// TakeUntil and ThrowIfCancellationRequested in DoSearch.
        /// </summary>
        public void OnCancelSearch() {
            cancellationTokenSource.Cancel();
        }

        /// <summary>
        /// Returns null unless fragment mass error is enabled. DoSearch then skips fragmentation,
        /// and its using block accepts the null.
        /// </summary>
        private ITheoreticalFragmentationService CreateFragmentationService(IRecordCompoundSdfs sdfRecorder, CancellationToken token) {

            if (selectedSearchProfile.FragmentMassError.Enabled) {
                // The fragmentation executable is looked up beside the executing assembly.
                FileSystemInfo exe = WcfLibrary.PathFixup.RelativeToExecutingAssembly(System.Reflection.Assembly.GetExecutingAssembly(), "", "WcfFragmentationService.exe");

                // The profile's fragment mass error is passed twice, once through the
                // FragmentationSearchParameters helper and once raw, together with the current
                // ionization mode.
                var searchParameters = new FragmentationSearchParameters(true, FragmentationSearchParameters.MzAbsoluteForMzPpmInTheoreticalFragmentation(selectedSearchProfile.FragmentMassError.Value), selectedSearchProfile.FragmentMassError.Value, IonizationMode, false, null);
                return new TheoreticalFragmentation.TheoreticalFragmentationService(sdfRecorder, searchParameters, AdductAggregator, PossibleAdducts, exe, token);
            }
            return null;
        }

        /// <summary>
        /// Blocks the calling thread until every result has been gathered. It returns the whole
        /// list, or throws OperationCanceledException if the search was cancelled. It also adds the
        /// profile details, the job count and the result count to the caller's tracking collection.
        /// </summary>
        public ICollection<IAdductedCompoundSearchResult> DoSearch(ISearchableAdductedCompound[] compoundsToSearch, IProgress progress, System.Windows.Threading.Dispatcher uiDispatcher, ICollection<XAttribute> experienceTrackingAttributes, SearchProgressTracker searchProgressTracker) {
            EnsureProfilesInitialized();

            // A fresh source for each search, so an earlier cancellation does not affect this one.
            cancellationTokenSource = new CancellationTokenSource();
            var token = cancellationTokenSource.Token;

            foreach (XAttribute attribute in selectedSearchProfile.ToExperienceTrackingAttributes()) { experienceTrackingAttributes.Add(attribute); }

            // One recorder is shared by the API services and the fragmentation service, so both
            // record into the same place.
            var sdfRecorder = new RecordCompoundSdfs();
            using (ITheoreticalFragmentationService theoreticalFrag = CreateFragmentationService(sdfRecorder, token)) {
                var chemSpiderSearch = new ChemSpiderSearchEngine(GetDongleNumber, new ApiKeyService(), apiKey => new ChemSpiderApiService(apiKey, UsageDataRecorder, sdfRecorder));

                // Materialised so the job count is known up front; it is used both for progress
                // reporting and for the Masses attribute.
                var chemSpiderMassSearchJobs = compoundsToSearch.SelectMany(JobsForCompound).ToArray();

                experienceTrackingAttributes.Add(new XAttribute("Masses", chemSpiderMassSearchJobs.Length));

                var results = chemSpiderSearch.PerformSearch(chemSpiderMassSearchJobs.ToObservable(), chemSpiderMassSearchJobs.Length, progress, token, searchProgressTracker);

                // The filters are composed lazily on the observable and run in order: composition,
                // then isotope similarity, then fragmentation. Fragmentation therefore runs only
                // on results that passed both filters.
                if (SelectedSearchProfile.IsElementalCompositionFilterEnabled) {
                    var elementalCompositionFilter = new ElementalCompositionFilter(SelectedSearchProfile.ElementalCompositionFilter);
                    results = results.Where(result => elementalCompositionFilter.Matches(result.Formula));
                }

                if (SelectedSearchProfile.IsotopeSimilarity.Enabled) {
                    var isotopeSimilarityFilter = new IsotopeSimilarityFilter(SelectedSearchProfile.IsotopeSimilarity.Value);
                    results = results.Where(result => isotopeSimilarityFilter.Matches(result.TheoreticalIsotopeDistribution, result.SearchableCompound.IsotopeDistribution));
                }

                if (theoreticalFrag != null) {
                    results = results.Select(theoreticalFrag.PerformTheoreticalFragmentation);
                }

                // Uses the TakeUntil extension below. The stream ends early once the token is
                // cancelled, and the list holds whatever had arrived by then.
                var allResults = results.TakeUntil(token).ToEnumerable().ToList();
                experienceTrackingAttributes.Add(new XAttribute("Identifications", allResults.Count));

                // A cancelled search discards the partial list and throws, so callers never
                // receive a truncated result as if it were complete.
                token.ThrowIfCancellationRequested();
                return allResults;
            }
        }

        /// <summary>
        /// Produces one job for each mass the calculator returns for this compound and its possible
        /// adducts. The allowed error in daltons is computed separately for each mass.
        /// </summary>
        private IEnumerable<ChemSpiderMassSearchJob> JobsForCompound(ISearchableAdductedCompound compound) {
            return new MassesToSearchCalculator().MassesToSearch(compound, new ReadOnlyCollection<ISearchAdduct>(PossibleAdducts.ToArray())).Select(massToSearch => new ChemSpiderMassSearchJob(compound, massToSearch.AdductResults, massToSearch.Mass, selectedSearchProfile.MassErrorInDaltons(massToSearch.Mass), selectedSearchProfile.Databases.ToArray()));
        }

        public int IonizationMode { get; set; }

        public Window Parent { get; set; }

        public bool HasDriftTimeData { get; set; }

        public Func<string> GetDongleNumber { get; set; }

        /// <summary>
        /// Null when no profile is selected; otherwise the selected profile's description.
        /// </summary>
        IMetabolomicsSearchDescription IMetabolomicsViewModel.CurrentSearchProfile { get { return selectedSearchProfile == null ? null : selectedSearchProfile.Description; } }
        public IEnumerable<ISearchableAdductedCompound> SearchableCompounds { get; set; }
        public IEnumerable<ISearchAdduct> PossibleAdducts { get; set; }
        public Action<IEnumerable<IAdductedCompoundSearchResult>> SearchResultsImported { get; set; }
        public Func<Exception, string, string, MessageBoxButtons, MessageBoxIcon, MessageBoxDefaultButton, DialogResult> ShowExceptionFeedbackMessageBox { get; set; }
        public Func<IEnumerable<IAdductMatchDetails>, IAggregatedMatches> AdductAggregator { get; set; }
        public IRecordPluginUsageData UsageDataRecorder { get; set; }
        public ICommand FilterCompoundsLinkCommand { get { return filterCompoundsLinkCommand; } }
        public IObservable<object> FilterChanged { get; set; }

        public Window CreateProgressView(MetabolomicsProgressViewModel progressViewModel) {
            return new ProgressView(progressViewModel);
        }

        public IObservable<Unit> SearchProfileChanged { get { return searchProfileChanged; } }

        #endregion
    }

    /// <summary>
    /// Adapts a CancellationToken for use as a stop signal on an observable.
    /// </summary>
    public static class IObservableExtensions {
        public static IObservable<T> TakeUntil<T>(this IObservable<T> observable, CancellationToken cancellationToken) {
            // The token registration is the disposable returned to Create, so unsubscribing
            // removes the callback. OnNext and OnCompleted run on a new task, so the thread
            // calling Cancel does not run the observer chain itself. If the token is already
            // cancelled, Register runs the callback at once.
            return observable.TakeUntil(Observable.Create<Unit>(o => cancellationToken.Register(() => Task.Factory.StartNew(() => {
                                                                                                                                 o.OnNext(Unit.Default);
                                                                                                                                 o.OnCompleted();
                                                                                                                             }))));
        }
    }
}
