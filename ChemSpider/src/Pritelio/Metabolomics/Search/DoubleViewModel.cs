/*
 * Keeps a number field's text, the last value that parsed from it, and an error message for the
 * view. Setting Text parses it in the current culture and updates Value and Error together.
 */
using System.Globalization;
using ReactiveUI;

namespace Pritelio.Metabolomics.Search
{
    /// <summary>
    /// The text of a number field, its parsed value, and what is wrong with it.
    /// </summary>
    public class DoubleViewModel : ReactiveObject
    {
        private readonly string name;
        private readonly bool allowNegative;
        private string text;
        private double value;
        private string error;

        public DoubleViewModel(string name, bool allowNegative, double initialValue)
        {
            this.name = name;
            this.allowNegative = allowNegative;
            // Goes through the Text setter so that Value and Error start out consistent with the
            // initial value.
            Text = initialValue.ToString(CultureInfo.CurrentCulture);
        }

        public string Text
        {
            get { return text; }
            set
            {
                this.RaiseAndSetIfChanged(ref text, value);

                double parsed;
                // NumberStyles.Float accepts a sign, a decimal point, an exponent and surrounding
                // white space, but not group separators, so "1,000" fails in an English culture.
                if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out parsed))
                {
                    Value = parsed;
                    Error = parsed < 0 && !allowNegative ? string.Format(CultureInfo.CurrentCulture, "The {0} must not be negative.", name) : null;
                }
                else
                {
                    Error = string.Format(CultureInfo.CurrentCulture, "The {0} must be a number.", name);
                }
            }
        }

        public double Value
        {
            get { return value; }
            private set { this.RaiseAndSetIfChanged(ref this.value, value); }
        }

        public string Error
        {
            get { return error; }
            private set { this.RaiseAndSetIfChanged(ref error, value); }
        }
    }
}
