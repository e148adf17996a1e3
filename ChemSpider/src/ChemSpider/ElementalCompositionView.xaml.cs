using System.Windows;

namespace ChemSpider {
    /// <summary>
    ///     The periodic table and the table of count ranges of the elemental-composition filter.
    /// </summary>
    public partial class ElementalCompositionView {
        public ElementalCompositionView() { InitializeComponent(); }

        private void OkClicked(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
