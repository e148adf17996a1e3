/*
 * Pairs a number field with an on/off switch and a chosen tolerance unit, and turns them into a
 * Tolerance value on request. The number's text and validation live in the wrapped
 * DoubleViewModel. IsValid follows that model's Error, and Tolerance reads its last parsed Value.
 */
using System.Collections.Generic;
using System.Linq;
using ReactiveUI;

namespace Pritelio.Metabolomics.Search
{
    /// <summary>
    /// A tolerance field: whether it is on, its value and its unit.
    /// </summary>
    public class DoubleWithToleranceTypeViewModel : ReactiveObject
    {
        private readonly string name;
        private readonly IList<ToleranceType> toleranceTypes;
        private readonly DoubleViewModel valueViewModel;
        private readonly ObservableAsPropertyHelper<bool> isValid;
        private bool enabled;
        private ToleranceType toleranceType;

        public DoubleWithToleranceTypeViewModel(string name, bool allowNegative, IEnumerable<ToleranceType> toleranceTypes, Tolerance initial)
        {
            this.name = name;
            // Enumerated once into a list, so later changes to the source sequence do not reach
            // ToleranceTypes.
            this.toleranceTypes = toleranceTypes.ToList();
            valueViewModel = new DoubleViewModel(name, allowNegative, initial.Value);
            enabled = initial.Enabled;
            toleranceType = initial.Type;
            // True whenever the value's Error is null or empty, and updated as Error changes;
            // Enabled plays no part in it.
            isValid = valueViewModel.WhenAny(vm => vm.Error, change => string.IsNullOrEmpty(change.Value))
                .ToProperty(this, me => me.IsValid);
        }

        public string Name
        {
            get { return name; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { this.RaiseAndSetIfChanged(ref enabled, value); }
        }

        /// <summary>
        /// A plain auto-property without change notification, so the view sees only the value it
        /// reads when binding.
        /// </summary>
        public bool ToleranceTypeIsFixed { get; set; }

        public IList<ToleranceType> ToleranceTypes
        {
            get { return toleranceTypes; }
        }

        public ToleranceType ToleranceType
        {
            get { return toleranceType; }
            set { this.RaiseAndSetIfChanged(ref toleranceType, value); }
        }

        public DoubleViewModel ValueViewModel
        {
            get { return valueViewModel; }
        }

        public bool IsValid
        {
            get { return isValid.Value; }
        }

        public Tolerance Tolerance
        {
            // Built fresh on each read from the current fields. If the text does not parse, it
            // carries the last value that did.
            get { return new Tolerance(enabled, valueViewModel.Value, toleranceType); }
        }
    }
}
