/*
 * Declares usage logging: data source lists with a message and XML attributes, or actions with
 * optional duration.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace ChemSpider
{
    public interface IRecordChemSpiderDataSourceUsage
    {
        void RecordDataSources(IList<string> dataSources, string message, params XAttribute[] additionalAttributes);

        void RecordAction(string message, TimeSpan? timeTaken = null);
    }
}
