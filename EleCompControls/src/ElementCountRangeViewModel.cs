/*
 * Holds one element's fixed identity (symbol, name, category), a mutable IsSelected flag, and a
 * pair of count editors, and derives a single IsValid flag from all of them. The constructor
 * builds observables over IsSelected, over each editor's IsValid and over each editor's Value,
 * then merges them with CombineLatest so IsValid is recomputed whenever any of them changes. The
 * check between the two counts comes from the caller as a delegate that receives this view model.
 */
using System;
using System.Diagnostics;
using System.Reactive.Linq;

using Pritelio.Atlanta.MVVM;
using ReactiveUI;
using System.Reactive;

namespace EleCompControls
{
    public class ElementCountRangeViewModel : ReactiveObject
    {
        readonly string symbol;
        readonly string name;
        readonly ElementCategory category;
        readonly NonNegativeIntegerViewModel minimumCount;
        readonly PositiveIntegerViewModel maximumCount;

        #region Derived Properties

        readonly ObservableAsPropertyHelper<bool> isValid;

        #endregion Derived Properties

        public ElementCountRangeViewModel(
            string symbol,
            string name,
            ElementCategory category,
            Func<ElementCountRangeViewModel, bool> validationFunction
            )
        {
            this.symbol = symbol;
            this.name = name;
            this.category = category;

            minimumCount = new NonNegativeIntegerViewModel("minimum count", 0);
            maximumCount = new PositiveIntegerViewModel("maximum count", 1);

            // WhenAny emits the current value on subscription, so every CombineLatest source has a
            // value at once and IsValid is already computed when the constructor returns rather
            // than after the first change.
            var isSelectedValid = this.WhenAny(me => me.IsSelected, change => change.Value);
            var minimumCountValid = minimumCount.WhenAny(vm => vm.IsValid, change => change.Value);
            var maximumCountValid = maximumCount.WhenAny(vm => vm.IsValid, change => change.Value);
            // Only the fact of a change matters here, so both values are mapped to Unit; the
            // delegate reads the counts itself through the view model it is given.
            var minCountValue = minimumCount.WhenAny(vm => vm.Value, change => Unit.Default);
            var maxCountValue = maximumCount.WhenAny(vm => vm.Value, change => Unit.Default);

            var rangeValid =
                minCountValue.CombineLatest(maxCountValue, (min, max) =>{
                    return validationFunction(this);
                });

            // An unselected element is valid whatever its counts hold; a selected one needs both
            // editors valid and the delegate to return true, so selected with both editors valid
            // but the delegate returning false gives false.
            isValid = isSelectedValid.CombineLatest(minimumCountValid, maximumCountValid, rangeValid, (selected, min, max, range) => {
                return !selected || (min && max && range);
            }).ToProperty(this, me => me.IsValid);
        }

        #region Properties

        public string Symbol
        {
            [DebuggerStepThrough]
            get
            {
                return symbol;
            }
        }

        public string Name
        {
            [DebuggerStepThrough]
            get
            {
                return name;
            }
        }

        public ElementCategory Category
        {
            [DebuggerStepThrough]
            get
            {
                return category;
            }
        }

        public bool IsSelected
        {
            [DebuggerStepThrough]
            get
            {
                return isSelected;
            }
            set
            {
                this.RaiseAndSetIfChanged(me => me.IsSelected, ref isSelected, value);
            }
        }
        bool isSelected;

        public NonNegativeIntegerViewModel MinimumCount
        {
            [DebuggerStepThrough]
            get
            {
                return minimumCount;
            }
        }

        public PositiveIntegerViewModel MaximumCount
        {
            [DebuggerStepThrough]
            get
            {
                return maximumCount;
            }
        }

        public bool IsValid
        {
            [DebuggerStepThrough]
            get
            {
                return isValid.Value;
            }
        }

        #endregion Properties

    }
}
