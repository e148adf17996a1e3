/*
 * Wraps a CompositionSpecificationViewModel for editing an elemental composition. It seeds that
 * view model from an initial list of element configurations and turns the selected elements back
 * into configurations through ToComposition. The inner view model gets ValidateElement to judge
 * each row and RecordUsageData to report actions to the shared usage recorder. IsValid follows the
 * inner view model's composition error message, and a separate command opens the ChemSpider web
 * reference.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reactive.Linq;
using System.Windows.Input;
using System.Xml.Linq;
using EleCompControls;
using Pritelio.Atlanta.Extensions;
using Pritelio.Metabolomics.Search;
using ReactiveUI;
using ReactiveUI.Xaml;

namespace ChemSpider
{
    public class ElementalCompositionViewModel : ReactiveObject
    {
        private readonly IRecordPluginUsageData usageDataRecorder;

        /// <summary>
        /// Observable.Return(true) keeps the command permanently executable.
        /// </summary>
        private readonly ReactiveCommand showOnlineReferenceCommand = new ReactiveCommand(Observable.Return(true));
        private readonly CompositionSpecificationViewModel compositionSpecificationViewModel;
        private readonly ObservableAsPropertyHelper<bool> isValid;

        public ElementalCompositionViewModel(IEnumerable<ElementConfiguration> initialComposition, IRecordPluginUsageData usageDataRecorder, string operationName)
        {
            this.usageDataRecorder = usageDataRecorder;

            showOnlineReferenceCommand.SubscribeChecked(
                _ => WebLink.Open<ChemSpiderPlugin>("ChemSpider"));

            compositionSpecificationViewModel = new CompositionSpecificationViewModel(ValidateElement, RecordUsageData)
            {
                ActionNamePrefixForExperienceTracking = operationName,
            };
            // Each seeded element is looked up by symbol and given its range as culture-formatted
            // text in the editable count fields before it is added to the selection.
            foreach (var elementConfiguration in initialComposition)
            {
                var element = compositionSpecificationViewModel.GetElementBySymbol(elementConfiguration.Symbol);

                element.MinimumCount.Text = elementConfiguration.MinimumCount.ToString(CultureInfo.CurrentCulture);
                element.MaximumCount.Text = elementConfiguration.MaximumCount.ToString(CultureInfo.CurrentCulture);

                compositionSpecificationViewModel.AddElement(element);
            }

            // IsValid is true while the error message is null or empty; ToProperty keeps it
            // current and raises change notifications when the message changes.
            isValid = this.WhenAny(me => me.CompositionSpecificationViewModel.CompositionErrorMessage, change => string.IsNullOrEmpty(change.Value))
                .ToProperty(this, me => me.IsValid);
        }

        private void RecordUsageData(string name, IEnumerable<XAttribute> attributes)
        {
            usageDataRecorder.RecordAction(new RecordPluginUserAction(name, attributes: attributes));
        }

        /// <summary>
        /// A row is valid when an ElementConfiguration can be built from it; an ArgumentException
        /// from that construction marks it invalid, while any other exception still propagates.
        /// </summary>
        private static bool ValidateElement(ElementCountRangeViewModel viewModel)
        {
            try
            {
                ToElement(viewModel);

                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        public CompositionSpecificationViewModel CompositionSpecificationViewModel
        {
            get { return compositionSpecificationViewModel; }
        }

        private static ElementConfiguration ToElement(ElementCountRangeViewModel viewModel)
        {
            return new ElementConfiguration(viewModel.Symbol, viewModel.MinimumCount.Value, viewModel.MaximumCount.Value);
        }

        public IEnumerable<ElementConfiguration> ToComposition()
        {
            // ToArray takes a snapshot, so later edits to the selection do not change the returned
            // composition; an element that fails construction throws here.
            return compositionSpecificationViewModel.SelectedElements.Select(ToElement).ToArray();
        }

        public bool IsValid
        {
            get { return isValid.Value; }
        }

        public ICommand ShowOnlineReferenceCommand
        {
            get { return showOnlineReferenceCommand; }
        }
    }
}
