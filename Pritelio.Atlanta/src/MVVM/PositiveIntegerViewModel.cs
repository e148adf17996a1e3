/*
 * A whole-number field with a minimum of 1, so zero and negatives get a "must be greater than
 * zero" error.
 */
namespace Pritelio.Atlanta.MVVM
{
    public class PositiveIntegerViewModel : IntegerViewModel
    {
        public PositiveIntegerViewModel(string name, int initialValue)
            : base(name, initialValue, 1, "The {0} must be greater than zero.")
        {
        }
    }
}
