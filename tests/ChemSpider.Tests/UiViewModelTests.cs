/*
 * Exercises two view models of the search-profile editor: the text filter applied to database
 * names, and the elemental composition editor built from an initial list of element ranges.
 * NoUsageRecorder discards every recorded action, so the composition view model can be built
 * without any usage logging.
 */
using System.Collections.Generic;
using System.Linq;
using Pritelio.Metabolomics.Search;
using Xunit;

namespace ChemSpider.Tests
{
    public class UiViewModelTests
    {
        private class NoUsageRecorder : IRecordPluginUsageData
        {
            public void RecordAction(IRecordPluginUserAction userAction)
            {
            }
        }

        [Fact]
        public void TextSearchRefreshesOnEachTermAndMatchesEverythingWhenEmptyElseSubstringsIgnoringCase()
        {
            var searches = 0;
            // The callback counts how many refreshes have run.
            var textSearch = new TextSearchViewModel(() => searches++);
            // An empty term matches any name.
            Assert.True(textSearch.MatchesFilter("KEGG"));

            textSearch.SearchTerm = "chem";
            // Matching is by substring and ignores case, so mixed-case names containing the term
            // pass.
            Assert.True(textSearch.MatchesFilter("ChemBank"));
            Assert.True(textSearch.MatchesFilter("ChEMBL"));
            Assert.False(textSearch.MatchesFilter("KEGG"));
            // The count is 2 after a single assignment of SearchTerm.
            Assert.Equal(2, searches);
        }

        [Fact]
        public void ElementalCompositionGivesBackItsInitialCompositionAndRejectsAnInvalidRange()
        {
            var initial = new[] { new ElementConfiguration("C", 0, 100), new ElementConfiguration("N", 1, 10), new ElementConfiguration("O", 0, 30) };
            var viewModel = new ElementalCompositionViewModel(initial, new NoUsageRecorder(), "EditSearchProfile");
            Assert.True(viewModel.IsValid);
            // Compares symbol-min-max strings so that order and ranges are both checked;
            // ToComposition gives back the three elements in the order given.
            Assert.Equal(initial.Select(e => e.Symbol + e.MinimumCount + "-" + e.MaximumCount),
                viewModel.ToComposition().Select(e => e.Symbol + e.MinimumCount + "-" + e.MaximumCount));

            // Editing N's minimum text to 20, above its maximum of 10, makes the whole view model
            // invalid and puts N in the error message.
            viewModel.CompositionSpecificationViewModel.GetElementBySymbol("N").MinimumCount.Text = "20";
            Assert.False(viewModel.IsValid);
            Assert.Contains("N", viewModel.CompositionSpecificationViewModel.CompositionErrorMessage);
        }
    }
}
