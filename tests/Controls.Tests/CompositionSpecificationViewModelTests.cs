/*
 * Tests the periodic-table composition editor: its element table, adding and removing selected
 * elements, the error message built from the selection, and usage records named under a prefix.
 * CreateViewModel passes two things. One is a validator that requires the minimum to be no higher
 * than the maximum. The other is a recorder that copies each action name and its attributes into
 * records, which the second test reads back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using EleCompControls;
using Xunit;

namespace Controls.Tests
{
    public class CompositionSpecificationViewModelTests
    {
        /// <summary>
        /// Collects every usage record the view model emits, each as a name and an attribute array.
        /// </summary>
        readonly List<KeyValuePair<string, XAttribute[]>> records = new List<KeyValuePair<string, XAttribute[]>>();

        CompositionSpecificationViewModel CreateViewModel()
        {
            return new CompositionSpecificationViewModel(
                element => element.MinimumCount.Value <= element.MaximumCount.Value,
                (name, attributes) => records.Add(new KeyValuePair<string, XAttribute[]>(name, attributes.ToArray())))
            {
                ActionNamePrefixForExperienceTracking = "EditSearchProfile",
            };
        }

        [Fact]
        public void AddsAndRemovesElementsAndReportsAnEmptyOrInvalidComposition()
        {
            var viewModel = CreateViewModel();
            // The table holds 118 elements keyed by symbol, each with a name and a category.
            Assert.Equal(118, viewModel.Elements.Count);
            Assert.Equal("Silicon", viewModel.Elements["Si"].Name);
            Assert.Equal(ElementCategory.Metalloid, viewModel.Elements["Si"].Category);
            // With nothing selected, the error message is not empty.
            Assert.False(string.IsNullOrEmpty(viewModel.CompositionErrorMessage));

            var carbon = viewModel.GetElementBySymbol("C");
            viewModel.AddElement(carbon);
            // Adding the same element twice keeps only one entry in SelectedElements.
            viewModel.AddElement(carbon);
            Assert.True(carbon.IsSelected);
            Assert.Equal(new[] { carbon }, viewModel.SelectedElements);
            Assert.True(string.IsNullOrEmpty(viewModel.CompositionErrorMessage));

            var nitrogen = viewModel.GetElementBySymbol("N");
            viewModel.AddElement(nitrogen);
            // A minimum of 5 makes N fail the validator, and the message names only the failing
            // element.
            nitrogen.MinimumCount.Text = "5";
            Assert.Contains("N", viewModel.CompositionErrorMessage);
            Assert.DoesNotContain("C", viewModel.CompositionErrorMessage);

            Assert.True(viewModel.RemoveElement(nitrogen));
            // RemoveElement returns true only when the element was selected, so a second removal
            // returns false.
            Assert.False(viewModel.RemoveElement(nitrogen));
            Assert.False(nitrogen.IsSelected);
            Assert.Equal(new[] { carbon }, viewModel.SelectedElements);
            // Removing the only invalid element clears the message.
            Assert.True(string.IsNullOrEmpty(viewModel.CompositionErrorMessage));
        }

        [Fact]
        public void RecordsUsageUnderTheActionNamePrefix()
        {
            CreateViewModel().RecordElementRemoval("Cl", "PeriodicTable");

            var record = Assert.Single(records);
            // The action name is the prefix, a dot and ElementRemoved; the symbol and the source
            // become the Element and UISource attributes.
            Assert.Equal("EditSearchProfile.ElementRemoved", record.Key);
            Assert.Equal(new[] { "Element=\"Cl\"", "UISource=\"PeriodicTable\"" }, record.Value.Select(a => a.ToString()));
        }
    }
}
