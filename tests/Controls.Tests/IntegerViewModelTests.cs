/*
 * Checks the text-backed integer view models. The initial value shows as text, valid text sets
 * Value and clears Error, and invalid text gives an error that either names the field or asks for
 * a whole number. The non-negative model accepts 0, while the positive one rejects it.
 */
using Pritelio.Atlanta.MVVM;
using Xunit;

namespace Controls.Tests
{
    public class IntegerViewModelTests
    {
        [Fact]
        public void ParsesTheTextAndChecksTheLowerBound()
        {
            var minimum = new NonNegativeIntegerViewModel("minimum count", 0);
            Assert.Equal("0", minimum.Text);
            Assert.True(minimum.IsValid);

            minimum.Text = "7";
            Assert.True(minimum.IsValid);
            Assert.Equal(7, minimum.Value);
            Assert.Null(minimum.Error);

            minimum.Text = "-3";
            Assert.False(minimum.IsValid);
            // The label passed to the constructor appears in the range error.
            Assert.Contains("minimum count", minimum.Error);

            minimum.Text = "seven";
            Assert.False(minimum.IsValid);
            // Unparsable text gives a different message from an out-of-range number.
            Assert.Contains("whole number", minimum.Error);

            var maximum = new PositiveIntegerViewModel("maximum count", 1);
            Assert.True(maximum.IsValid);
            maximum.Text = "0";
            Assert.False(maximum.IsValid);
            Assert.Contains("maximum count", maximum.Error);
        }
    }
}
