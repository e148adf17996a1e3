/*
 * Wraps the two ChemSpider SOAP clients so that each call becomes an observable run through one
 * shared RetryAgent, using the key given at construction. A mass search runs in order:
 * MakeSearchRequest gets a search token, PollUntilSearchRequestIsComplete waits on it,
 * GetSearchResults fetches the record ids, and GetExtendedInfo fetches the records for the built
 * results. Each job step emits a new job built from the previous one with the next field set. Both
 * clients are opened in the constructor, and Close shuts down the agent and then the clients.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.ServiceModel;
using System.Threading;
using ChemSpider.ChemSpiderMassSpecApiService;
using ChemSpider.ChemSpiderSearchApiService;
using Pritelio.Metabolomics.Search;
using Pritelio.Zalvitro.Parser;

namespace ChemSpider
{
    /// <summary>
    /// ChemSpider's Search and MassSpecAPI services (at the addresses in the settings), every call
    /// through a <see cref="RetryAgent"/>.
    /// </summary>
    public class ChemSpiderApiService : IChemSpiderApiService
    {
        private static readonly TimeSpan pollInterval = TimeSpan.FromSeconds(1);
        private readonly string apiKey;
        private readonly IRecordCompoundSdfs sdfRecorder;
        private readonly RetryAgent retryAgent;
        private readonly TolerantSearchSoapClient searchClient = new TolerantSearchSoapClient();
        private readonly TolerantMassSpecApiSoapClient massSpecClient = new TolerantMassSpecApiSoapClient();

        public ChemSpiderApiService(string apiKey, IRecordPluginUsageData usageDataRecorder, IRecordCompoundSdfs sdfRecorder)
        {
            this.apiKey = apiKey;
            this.sdfRecorder = sdfRecorder;
            // One agent, on the default scheduler, serves every call this class makes and is
            // closed with it.
            retryAgent = new RetryAgent(Scheduler.Default, pollInterval, usageDataRecorder);
            // Opened before the concurrent calls, which would otherwise each try to open them.
            searchClient.Open();
            massSpecClient.Open();
        }

        public IObservable<IEnumerable<string>> GetDatabases()
        {
            return retryAgent.Attempt<IEnumerable<string>>(() => massSpecClient.GetDatabases());
        }

        public IObservable<ChemSpiderMassSearchJob> MakeSearchRequest(ChemSpiderMassSearchJob job, CancellationToken cancellationToken)
        {
            // The service replies with a token (rid) for the pending search, and the token is
            // stored on the job for the status and result calls.
            return retryAgent.Attempt(() => massSpecClient.SearchByMassAsync(job.Mass, job.MassTolerance, job.Databases, apiKey), cancellationToken)
                .Select(rid => new ChemSpiderMassSearchJob(job) { SearchToken = rid });
        }

        public IObservable<ChemSpiderMassSearchJob> PollUntilSearchRequestIsComplete(ChemSpiderMassSearchJob job, CancellationToken cancellationToken)
        {
            // Repeat resubscribes each time a status attempt completes, so the status is asked for
            // again and again. Take(1) ends the sequence, and with it the repeating, at the first
            // ResultReady. Any other status that is not an error is filtered out by Where and
            // triggers another request.
            return retryAgent.Attempt(() => searchClient.GetAsyncSearchStatusAndCount(job.SearchToken, apiKey), cancellationToken)
                .Repeat()
                .Do(status =>
                {
                    if (status.Status == ERequestStatus.Failed || status.Status == ERequestStatus.TooManyRecords || status.Status == ERequestStatus.Unknown)
                    {
                        // An exception thrown inside Do becomes the sequence's OnError, ending the
                        // polling with the failing status attached.
                        throw new ChemSpiderSearchErrorException(status);
                    }
                })
                .Where(status => status.Status == ERequestStatus.ResultReady)
                .Take(1)
                .Select(status => new ChemSpiderMassSearchJob(job));
        }

        public IObservable<ChemSpiderMassSearchJob> GetSearchResults(ChemSpiderMassSearchJob job, CancellationToken cancellationToken)
        {
            return retryAgent.Attempt(() => searchClient.GetAsyncSearchResult(job.SearchToken, apiKey), cancellationToken)
                .Select(ids => new ChemSpiderMassSearchJob(job) { Ids = ids });
        }

        public IObservable<IEnumerable<IAdductedCompoundSearchResult>> GetExtendedInfo(IList<ChemSpiderSearchResult> searchResults, CancellationToken cancellationToken)
        {
            // Several search results can share an id; Distinct makes each record get requested
            // only once.
            var ids = searchResults.Select(result => result.ChemSpiderId).Distinct().ToArray();
            return retryAgent.Attempt(() => massSpecClient.GetExtendedMolCompoundInfoArray(ids, EMolType.e2D, false, false, apiKey), cancellationToken)
                .Select(infos =>
                {
                    // Grouping keeps the first info per CSID, so a record repeated in the reply
                    // cannot make ToDictionary throw on a duplicate key.
                    var infoById = infos.GroupBy(info => info.CSID).ToDictionary(group => group.Key, group => group.First());
                    foreach (var info in infoById.Values)
                    {
                        // Each record's 2D MOL text is saved as an SDF entry keyed by its CSID and
                        // closed with the $$$$ record separator.
                        sdfRecorder.RecordSdf(info.CSID.ToString(CultureInfo.InvariantCulture), info.MOL2d.TrimEnd() + "\n$$$$\n");
                    }
                    // Results whose id got no info back are dropped, and the rest keep their input
                    // order. Results sharing an id each still get their own result object over the
                    // same info.
                    return searchResults
                        .Where(result => infoById.ContainsKey(result.ChemSpiderId))
                        .Select(result => (IAdductedCompoundSearchResult)new ChemSpiderCompoundSearchResult(result.OriginalJob, infoById[result.ChemSpiderId]))
                        .ToList();
                });
        }

        public void Close()
        {
            // The agent is closed before the clients that its attempts call.
            retryAgent.Close();
            Close(searchClient);
            Close(massSpecClient);
        }

        /// <summary>
        /// A WCF channel in the Faulted state throws on Close, so it is aborted instead.
        /// </summary>
        private static void Close(ICommunicationObject client)
        {
            if (client.State == CommunicationState.Faulted)
            {
                client.Abort();
            }
            else
            {
                client.Close();
            }
        }
    }
}
