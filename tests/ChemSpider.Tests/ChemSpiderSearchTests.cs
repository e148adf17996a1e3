using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using ChemSpider;
using ChemSpider.ChemSpiderSearchApiService;
using ChemSpiderStandIn;
using Extensions.SharedComponents;
using Pritelio.Metabolomics.Search;
using Pritelio.Zalvitro.Parser;
using Xunit;

namespace ChemSpider.Tests
{
    /// <summary>The stand-in on a free localhost port, with the settings pointed at it.</summary>
    public sealed class StandIn : IDisposable
    {
        private readonly StandInServer server;

        public StandIn()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new StandInServer(port);
            server.Start();
            var settings = Properties.Settings.Default;
            settings["SearchApiUrl"] = string.Format("http://localhost:{0}/Search.asmx", port);
            settings["MassSpecApiUrl"] = string.Format("http://localhost:{0}/MassSpecAPI.asmx", port);
            settings["ApiKeyServiceUrl"] = string.Format("http://localhost:{0}/keys/chemspider", port);
        }

        public void Dispose()
        {
            server.Dispose();
        }
    }

    /// <summary>
    /// xUnit builds one StandIn for the whole class and disposes it after the last test, so the
    /// server and the settings are shared. The fields below are still made anew for each test,
    /// because xUnit creates a new instance per test.
    /// </summary>
    public class ChemSpiderSearchTests : IClassFixture<StandIn>
    {
        private readonly UsageRecorder recorder = new UsageRecorder();

        [Fact]
        public void PerformSearchFindsTheCompoundsWithinToleranceInTheChosenDataSources()
        {
            var compound = new SearchedCompound();
            // The third job cannot match: 118.0270 − 118.02661 = 0.00039, which is more than the
            // 0.0001 tolerance.
            var jobs = new[]
            {
                Job(compound, 90.03169, 0.001, "M+H", "KEGG"),      // lactic acid, glyceraldehyde; not dihydroxyacetone (HMDB only)
                Job(compound, 89.0480, 0.001, "M+Na", "HMDB"),      // alanine 89.04768, sarcosine
                Job(compound, 118.0270, 0.0001, "M-H", "KEGG"),     // succinic acid 118.02661 lies outside
            };
            var progress = new Progress();
            var sdfs = new RecordCompoundSdfs();
            // The dongle number function, the key service and the API service factory are all test
            // doubles. Only the HTTP traffic is real.
            var engine = new ChemSpiderSearchEngine(() => "1234", new HandsOverKey(), key => new ChemSpiderApiService(key, recorder, sdfs));

            // ToList collects every result, and Wait blocks until the observable completes. If the
            // observable fails, Rx rethrows its exception unwrapped.
            var results = engine.PerformSearch(jobs.ToObservable(), jobs.Length, progress, CancellationToken.None, new SearchProgressTracker()).ToList().Wait();

            // The lines are sorted, so the order in which results arrive does not matter. Single
            // also requires each result to carry exactly one adduct result.
            Assert.Equal(
                new[] { "1002 L-Alanine C3H7NO2 M+Na", "1003 Sarcosine C3H7NO2 M+Na", "1004 Lactic acid C3H6O3 M+H", "1005 Glyceraldehyde C3H6O3 M+H" },
                results.Select(r => string.Join(" ", r.CompoundId, r.Description, r.Formula, r.AdductSearchResults.Single().AdductName)).OrderBy(s => s));
            // Each result must point to the very compound instance that was passed in with its
            // job.
            Assert.All(results, r => Assert.Same(compound, r.SearchableCompound));
            // "M  END" closes an MDL molfile, so an SDF containing a structure must have been
            // recorded for compound 1004.
            Assert.Contains("M  END", sdfs.SdfForCompound("1004"));
            Assert.Equal(100, progress.PercentComplete);
        }

        [Fact]
        public void AFailedSearchSurfacesAsChemSpiderSearchErrorException()
        {
            var engine = new ChemSpiderSearchEngine(() => "1234", new HandsOverKey(), key => new ChemSpiderApiService(key, recorder, new NullSdfRecorder()));
            var jobs = new[] { Job(new SearchedCompound(), 90.03169, 0.001, "M+H", "NoSuchSource") };

            // Assert.Throws can expect the exception type directly because Observable.Wait does
            // not wrap it in an AggregateException.
            var error = Assert.Throws<ChemSpiderSearchErrorException>(() =>
                engine.PerformSearch(jobs.ToObservable(), 1, new Progress(), CancellationToken.None, new SearchProgressTracker()).ToList().Wait());
            Assert.Equal(ERequestStatus.Failed, error.Status);
            Assert.Contains("NoSuchSource", error.Message);
        }

        [Fact]
        public void GetChemSpiderDataSourcesReturnsTheServicesDatabases()
        {
            // The service is built with an empty key, yet the database list is still expected from
            // it.
            var api = new ChemSpiderApiService(string.Empty, recorder, new NullSdfRecorder());

            // The exact names and their order are both part of the check.
            Assert.Equal(new[] { "ChEBI", "HMDB", "KEGG" }, new GetChemSpiderDataSources(api).GetDatabases().Wait());
        }

        [Fact]
        public void ApiKeyServiceRaisesApiKeyServiceExceptionWhenTheKeyServiceRefuses()
        {
            var request = new ApiKeyService().RequestApiKey("1234", 3, new Version(1, 0), CancellationToken.None);

            // Task.Wait wraps the failure in an AggregateException, so the service's own exception
            // is read from InnerException.
            var error = Assert.Throws<AggregateException>(() => request.Wait()).InnerException;
            Assert.IsType<ApiKeyServiceException>(error);
            Assert.Contains("refused", error.Message);
        }

        private static ChemSpiderMassSearchJob Job(SearchedCompound compound, double mass, double tolerance, string adduct, string database)
        {
            // Each job has one adduct result, whose first argument is null and whose mass is the
            // searched mass, plus a single data source.
            return new ChemSpiderMassSearchJob(compound, new[] { new AdductSearchResult(null, mass, adduct) }, mass, tolerance, new[] { database });
        }

        /// <summary>
        /// This double ignores its arguments and always returns "test-key", so the search tests
        /// never reach the key service.
        /// </summary>
        private class HandsOverKey : IApiKeyService
        {
            public Task<string> RequestApiKey(string dongleNumber, int numberOfMassesToSearch, Version clientVersion, CancellationToken cancellationToken)
            {
                return Task.FromResult("test-key");
            }
        }
    }

    internal class UsageRecorder : IRecordPluginUsageData
    {
        public readonly List<IRecordPluginUserAction> Actions = new List<IRecordPluginUserAction>();

        public void RecordAction(IRecordPluginUserAction userAction)
        {
            // The lock keeps List.Add from being corrupted if actions are recorded from more than
            // one thread at once.
            lock (Actions) Actions.Add(userAction);
        }
    }

    /// <summary>
    /// These are plain settable properties, so a test can read back the last PercentComplete the
    /// engine wrote.
    /// </summary>
    internal class Progress : IProgress
    {
        public bool IsIndeterminate { get; set; }
        public double PercentComplete { get; set; }
        public string Title { get; set; }
    }

    /// <summary>
    /// This is a minimal compound that is always included in searches. The tests only compare its
    /// identity with Assert.Same.
    /// </summary>
    internal class SearchedCompound : ISearchableAdductedCompound
    {
        public object Compound { get { return null; } }
        public double? NeutralMass { get { return null; } }
        public bool IncludeInSearch { get { return true; } }
        public IEnumerable<ISearchableFeature> AdductedFeatures { get { return Enumerable.Empty<ISearchableFeature>(); } }
        public TimeSpan RetentionTime { get { return TimeSpan.Zero; } }
        public double? Ccs(ISearchableFeature feature) { return null; }
        public IIsotopeDistribution IsotopeDistribution { get { return null; } }
    }
}
