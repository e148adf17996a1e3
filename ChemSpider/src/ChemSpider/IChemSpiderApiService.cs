using System;
using System.Collections.Generic;
using System.Threading;
using Pritelio.Metabolomics.Search;

namespace ChemSpider
{
    public interface IChemSpiderApiService
    {
        IObservable<IEnumerable<string>> GetDatabases();

        /// <summary>Starts a mass search; the job returned carries the request id as its SearchToken.</summary>
        IObservable<ChemSpiderMassSearchJob> MakeSearchRequest(ChemSpiderMassSearchJob job, CancellationToken cancellationToken);

        /// <summary>Completes once the request's results are ready; a failed request raises <see cref="ChemSpiderSearchErrorException"/>.</summary>
        IObservable<ChemSpiderMassSearchJob> PollUntilSearchRequestIsComplete(ChemSpiderMassSearchJob job, CancellationToken cancellationToken);

        /// <summary>The job returned carries the ChemSpider ids found as its Ids.</summary>
        IObservable<ChemSpiderMassSearchJob> GetSearchResults(ChemSpiderMassSearchJob job, CancellationToken cancellationToken);

        IObservable<IEnumerable<IAdductedCompoundSearchResult>> GetExtendedInfo(IList<ChemSpiderSearchResult> searchResults, CancellationToken cancellationToken);

        void Close();
    }
}
