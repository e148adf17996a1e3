/*
 * Runs a batch of mass searches against ChemSpider. It first requests an API key using the dongle
 * number and this assembly's version, then builds a service from that key. Each mass job goes
 * through search, poll and result requests, with at most ten in flight. Finished jobs update
 * progress and are expanded into one result per id. These results are batched by 100 for
 * extended-info requests, and the service is closed when the stream ends.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using Extensions.SharedComponents;
using Pritelio.Metabolomics.Search;

namespace ChemSpider
{
	public class ChemSpiderSearchEngine
	{
		private const int maxConcurrentRequests = 10;
		public const int MaxCompoundsPerExtraDetailsRequest = 100;
		private readonly Func<string> getDongleNumber;
		private readonly IApiKeyService apiKeyService;
		private readonly Func<string, IChemSpiderApiService> apiServiceFactory;

		public ChemSpiderSearchEngine(Func<string> getDongleNumber,
			IApiKeyService apiKeyService,
			Func<string, IChemSpiderApiService> apiServiceFactory)
		{
			this.getDongleNumber = getDongleNumber;
			this.apiKeyService = apiKeyService;
			this.apiServiceFactory = apiServiceFactory;
		}

		public IObservable<IAdductedCompoundSearchResult> PerformSearch(IObservable<ChemSpiderMassSearchJob> massQueue, int numberOfMassesToSearch, IProgress progress, CancellationToken cancellationToken, SearchProgressTracker searchProgressTracker)
		{
			progress.IsIndeterminate = false;
			UpdateProgress(progress, 0, numberOfMassesToSearch);

			return
				apiKeyService.RequestApiKey(getDongleNumber(), numberOfMassesToSearch, GetVersion(), cancellationToken)
					.ToObservable()
					.Select(apiKey => apiServiceFactory(apiKey))
					.SelectMany(apiService => GetResults(massQueue, numberOfMassesToSearch, progress, cancellationToken, apiService, searchProgressTracker));
		}

		private static IObservable<IAdductedCompoundSearchResult> GetResults(
			IObservable<ChemSpiderMassSearchJob> massQueue, int numberOfMassesToSearch, IProgress progress, CancellationToken cancellationToken, IChemSpiderApiService apiService,
			SearchProgressTracker searchProgressTracker)
		{
			int numberOfMassesSearched = 0;
			// Records the compounds already seen, so the tracker counts each compound once even
			// when it has several masses.
			var compoundsSearched = new ConcurrentDictionary<ISearchableAdductedCompound,Unit>();
			return
				massQueue.Select(mass => ProcessMass(mass, apiService, cancellationToken))
					.Merge(maxConcurrentRequests)
					.Do(job =>
					{
						// Progress is counted per finished mass; with 40 masses, the 10th finished
						// job sets 25 percent and the title shows 10/40.
						UpdateProgress(progress, IncrementProgress(ref numberOfMassesSearched, job, compoundsSearched, searchProgressTracker),
							numberOfMassesToSearch);
					})
					.SelectMany(job => job.Ids.Select(id => new ChemSpiderSearchResult(job, id)))
					.Buffer(MaxCompoundsPerExtraDetailsRequest)
					.Select(searchResults => apiService.GetExtendedInfo(searchResults, cancellationToken))
					.SelectMany(x => x.SelectMany(y => y))
					.Finally(apiService.Close);
		}

		private static int IncrementProgress(ref int numberOfMassesSearched, ChemSpiderMassSearchJob job, ConcurrentDictionary<ISearchableAdductedCompound, Unit> compoundsSearched,
			SearchProgressTracker searchProgressTracker)
		{
			// TryAdd only succeeds for a compound's first job, so CompoundSearched fires once per
			// compound while MassSearched fires for every job.
			if (compoundsSearched.TryAdd(job.Compound,Unit.Default)) {
				searchProgressTracker.CompoundSearched();
			}
			searchProgressTracker.MassSearched();
			return Interlocked.Increment(ref numberOfMassesSearched);
		}

		private static IObservable<ChemSpiderMassSearchJob> ProcessMass(ChemSpiderMassSearchJob mass, IChemSpiderApiService apiService, CancellationToken cancellationToken)
		{
			// Defer holds back the search request until Merge subscribes, so requests start only
			// as concurrency slots free up.
			return Observable.Defer(() => apiService.MakeSearchRequest(mass, cancellationToken)
				.SelectMany(request => apiService.PollUntilSearchRequestIsComplete(request, cancellationToken))
				.SelectMany(request => apiService.GetSearchResults(request, cancellationToken)));
		}

		private Version GetVersion()
		{
			return GetType().Assembly.GetName().Version;
		}

		private static void UpdateProgress(IProgress progress, int numberOfMassesSearched, int numberOfMassesToSearch)
		{
			// The counts are cast to double first, so 3 of 8 gives 37.5 rather than 0.
			progress.PercentComplete = (double)numberOfMassesSearched / numberOfMassesToSearch * 100;
			progress.Title = @"Searching for identifications... (" + numberOfMassesSearched + @"/" + numberOfMassesToSearch + @" masses)";
		}
	}
}
