/*
 * Base for whole-number fields. Setting Text parses it in the current culture, then updates Value,
 * Error and IsValid together. Subclasses fix the minimum and the message shown below it.
 */
using System.Globalization;
using ReactiveUI;

namespace Pritelio.Atlanta.MVVM
{
    /// <summary>
    /// The text of a whole-number field, its parsed value, and whether it is at least the minimum.
    /// </summary>
    public abstract class IntegerViewModel : ReactiveObject
    {
        readonly string name;
        readonly int minimum;
        /// <summary>
        /// A format string whose {0} is replaced with the field's name.
        /// </summary>
        readonly string belowMinimumMessage;
        string text;
        int value;
        bool isValid;
        string error;

        protected IntegerViewModel(string name, int initialValue, int minimum, string belowMinimumMessage)
        {
            this.name = name;
            this.minimum = minimum;
            this.belowMinimumMessage = belowMinimumMessage;
            // Runs the Text setter so that Value, Error and IsValid match the initial value from
            // the start.
            Text = initialValue.ToString(CultureInfo.CurrentCulture);
        }

        public string Text
        {
            get { return text; }
            set
            {
                this.RaiseAndSetIfChanged(ref text, value);

                int parsed;
                // NumberStyles.Integer allows a sign and surrounding white space but no decimal
                // point or group separators, so "2.0" and "1,000" fail, as does anything outside
                // Int32's range.
                if (int.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out parsed))
                {
                    Value = parsed;
                    Error = parsed < minimum ? string.Format(CultureInfo.CurrentCulture, belowMinimumMessage, name) : null;
                }
                else
                {
                    // Value keeps the last whole number that parsed.
                    Error = string.Format(CultureInfo.CurrentCulture, "The {0} must be a whole number.", name);
                }
                // Set last, after Error, so IsValid is true exactly when Error is null.
                IsValid = Error == null;
            }
        }

        public int Value
        {
            get { return value; }
            private set { this.RaiseAndSetIfChanged(ref this.value, value); }
        }

        public bool IsValid
        {
            get { return isValid; }
            private set { this.RaiseAndSetIfChanged(ref isValid, value); }
        }

        public string Error
        {
            get { return error; }
            private set { this.RaiseAndSetIfChanged(ref error, value); }
        }
    }
}
