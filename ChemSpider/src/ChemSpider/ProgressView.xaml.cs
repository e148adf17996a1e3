using Pritelio.Metabolomics.Search;

namespace ChemSpider {
    /// <summary>
    ///     The progress window shown while a search runs.
    /// </summary>
    public partial class ProgressView {
        public ProgressView(MetabolomicsProgressViewModel viewModel) {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
