/*
 * Shows the data source chooser as a dialog over a parent window and returns the resulting list.
 * Show builds the view model with the parent's dispatcher and binds it as the view's data context.
 * It then records the starting choices, shows the dialog through the dialog service, and records
 * either the new choices or a cancel.
 */
namespace ChemSpider
{
    using System.Collections.Generic;
    using System.Windows;
    using Pritelio.Metabolomics.Search;

    public class DisplayChooseChemSpiderDataSourceUi : IDisplayChooseChemSpiderDataSourceUi
    {
        private readonly IGetChemSpiderDataSources getChemSpiderDataSources;
        private readonly IShowDialogs dialogShower;
        private readonly Window parent;

        public DisplayChooseChemSpiderDataSourceUi(IGetChemSpiderDataSources getChemSpiderDataSources,
            IShowDialogs dialogShower, Window parent)
        {
            this.getChemSpiderDataSources = getChemSpiderDataSources;
            this.dialogShower = dialogShower;
            this.parent = parent;
        }

        public IEnumerable<string> Show(IList<string> currentDataSources,
            IRecordChemSpiderDataSourceUsage usageRecorder)
        {
            var vm = new ChooseChemSpiderDataSourcesViewModel(
                currentDataSources,
                getChemSpiderDataSources,
                parent.Dispatcher,
                usageRecorder);
            var view = new ChooseChemSpiderDataSources
                {
                    DataContext = vm
                };
            usageRecorder.RecordDataSources(currentDataSources, "ChooseDataSources.InitialDataSources");
            // A null dialog result is treated like cancel, so only an explicit true keeps the
            // changes.
            var isDataSourceChosen = dialogShower.Show(view, parent) ?? false;
            if (isDataSourceChosen)
            {
                usageRecorder.RecordDataSources(vm.ChosenDataSources, "ChooseDataSources.NewDataSources");
            }
            else
            {
                usageRecorder.RecordAction("ChooseDataSources.Cancel");
            }

            // On confirm, the view model's live ChosenDataSources collection is returned;
            // otherwise the list passed in is returned.
            return isDataSourceChosen ? vm.ChosenDataSources : currentDataSources;
        }
    }
}
