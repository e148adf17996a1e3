/*
 * A whole-number field where zero and above are valid and negatives get a "must not be negative"
 * error.
 */
namespace Pritelio.Atlanta.MVVM
{
    public class NonNegativeIntegerViewModel : IntegerViewModel
    {
        public NonNegativeIntegerViewModel(string name, int initialValue)
            : base(name, initialValue, 0, "The {0} must not be negative.")
        {
        }
    }
}
