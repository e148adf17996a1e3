/*
 * Fetches the list of ChemSpider database names from the API service, keeping only the first list
 * emitted and failing with a TimeoutException if none arrives within 30 seconds.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.ServiceModel;

namespace ChemSpider
{
    public class GetChemSpiderDataSources : IGetChemSpiderDataSources
    {
        private const int timeoutSeconds = 30;
        private readonly IChemSpiderApiService api;

        public GetChemSpiderDataSources(IChemSpiderApiService api)
        {
            this.api = api;
        }

        public IObservable<IEnumerable<string>> GetDatabases()
        {
            return api.GetDatabases().Take(1).Timeout(TimeSpan.FromSeconds(timeoutSeconds));
        }
    }
}
