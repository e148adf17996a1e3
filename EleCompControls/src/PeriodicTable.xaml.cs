/*
 * Drives a periodic table of toggle buttons. Each button is styled from its element's category. A
 * click adds or removes that element in the CompositionSpecificationViewModel held as the
 * DataContext and records the change for experience tracking. Styles are resolved once in the
 * constructor, and handlers are attached to every ToggleButton directly under the table panel.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Xml.Linq;

namespace EleCompControls
{
    public partial class PeriodicTable
    {
        private readonly Style metalStyle, metalloidStyle, nonmetalStyle, unknownStyle;

        public PeriodicTable()
        {
            InitializeComponent();

            // FindResource throws if a key is missing, so all four style keys must exist in the
            // table's resources.
            metalStyle = (Style)periodicTable.FindResource("metal");
            metalloidStyle = (Style)periodicTable.FindResource("metalloid");
            nonmetalStyle = (Style)periodicTable.FindResource("nonmetal");
            unknownStyle = (Style)periodicTable.FindResource("unknown");

            foreach (var button in periodicTable.Children.OfType<ToggleButton>())
            {
                button.DataContextChanged += ToggleButton_DataContextChanged;
                button.Click += ToggleButton_Click;
            }
        }

        private void ToggleButton_Click(object sender, RoutedEventArgs e)
        {
            // A button whose DataContext is null is ignored; a non-null context that is not an
            // ElementCountRangeViewModel makes the cast throw.
            var element = (ElementCountRangeViewModel)((FrameworkElement)sender).DataContext;
            if (element != null)
            {
                // The branch follows the element's IsSelected state: a selected element is added,
                // has focus requested and is logged as ElementAdded from the periodic table.
                if (element.IsSelected)
                {
                    ViewModel.AddElement(element);
                    ViewModel.RequestElementFocus(element, true);

                    ViewModel.RecordExperienceTrackingEvent("ElementAdded",
                        new XAttribute("Element", element.Symbol),
                        new XAttribute("UISource", "PeriodicTable"));
                }
                else
                {
                    // The removal is logged only when RemoveElement reports that it removed the
                    // element.
                    if (ViewModel.RemoveElement(element))
                        RecordElementRemoval(element.Symbol, "PeriodicTable");
                }

            }
        }

        private CompositionSpecificationViewModel ViewModel
        {
            get { return (CompositionSpecificationViewModel)DataContext; }
        }

        private void ToggleButton_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var button = (ToggleButton)sender;
            // A missing or non-element DataContext gets the unknown style; a category other than
            // the four listed leaves the button's style unchanged.
            var viewModel = button.DataContext as ElementCountRangeViewModel;

            if (viewModel != null)
                switch (viewModel.Category)
                {
                    case ElementCategory.Metal:
                        button.Style = metalStyle;
                        break;
                    case ElementCategory.Metalloid:
                        button.Style = metalloidStyle;
                        break;
                    case ElementCategory.Nonmetal:
                        button.Style = nonmetalStyle;
                        break;
                    case ElementCategory.Unknown:
                        button.Style = unknownStyle;
                        break;
                }
            else
                button.Style = unknownStyle;
        }

        private void RecordElementRemoval(string elementSymbol, string uiSource)
        {
            ViewModel.RecordElementRemoval(elementSymbol, uiSource);
        }
    }
}
