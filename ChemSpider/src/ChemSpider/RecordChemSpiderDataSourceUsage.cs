/*
 * Forwards ChemSpider data-source usage events and plain timed actions to the plugin usage
 * recorder, wrapping each in a RecordPluginUserAction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Extensions.SharedComponents;
using Pritelio.Metabolomics.Search;

namespace ChemSpider
{
    public class RecordChemSpiderDataSourceUsage : IRecordChemSpiderDataSourceUsage
    {
        private readonly IRecordPluginUsageData usageRecorder;

        public RecordChemSpiderDataSourceUsage(IRecordPluginUsageData usageRecorder)
        {
            this.usageRecorder = usageRecorder;
        }

        public void RecordDataSources(IList<string> dataSources, string message, params XAttribute[] additionalAttributes)
        {
            usageRecorder.RecordAction(
                new RecordPluginUserAction(message,
                    attributes: new[]
                    {
                        new XAttribute("DataSourcesCount", dataSources.Count),
                        new XAttribute("DataSourcesHash", string.Join(",", dataSources.OrderBy(x => x)).ToMd5Hash())
                    }.Concat(additionalAttributes)));
        }

        public void RecordAction(string message, TimeSpan? timeTaken = null)
        {
            // Plain actions carry no attributes, only an optional duration.
            usageRecorder.RecordAction(
                new RecordPluginUserAction(message, timeTaken, Enumerable.Empty<XAttribute>()));
        }
    }
}
