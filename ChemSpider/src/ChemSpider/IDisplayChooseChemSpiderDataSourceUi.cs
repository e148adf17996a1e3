using System.Collections.Generic;

namespace ChemSpider
{
    public interface IDisplayChooseChemSpiderDataSourceUi
    {
        /// <summary>
        /// Lets the user choose data sources; gives the new choice, or the current one if cancelled.
        /// </summary>
        IEnumerable<string> Show(IList<string> currentDataSources, IRecordChemSpiderDataSourceUsage usageRecorder);
    }
}
