/*
 * Checks that an element's count range is judged only while the element is selected. While it is
 * selected, both counts must parse and the supplied validator, here minimum no higher than
 * maximum, must hold.
 */
using EleCompControls;
using Xunit;

namespace Controls.Tests
{
    public class ElementCountRangeViewModelTests
    {
        [Fact]
        public void IsValidWhenNotSelectedOrWhenBothCountsAndTheRangeAreValid()
        {
            var carbon = new ElementCountRangeViewModel("C", "Carbon", ElementCategory.Nonmetal,
                element => element.MinimumCount.Value <= element.MaximumCount.Value);

            carbon.MinimumCount.Text = "-1";
            // While unselected, even a negative minimum counts as valid.
            Assert.True(carbon.IsValid);

            carbon.IsSelected = true;
            Assert.False(carbon.IsValid);

            carbon.MinimumCount.Text = "2";
            carbon.MaximumCount.Text = "many";
            // A maximum that is not a number fails.
            Assert.False(carbon.IsValid);

            carbon.MaximumCount.Text = "10";
            Assert.True(carbon.IsValid);

            // A minimum of 11 against a maximum of 10 fails the validator.
            carbon.MinimumCount.Text = "11";
            Assert.False(carbon.IsValid);

            carbon.IsSelected = false;
            Assert.True(carbon.IsValid);
        }
    }
}
