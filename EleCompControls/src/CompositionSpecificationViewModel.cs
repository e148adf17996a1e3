/*
 * Holds the element composition being specified: one count-range view model per element of the
 * periodic table, looked up by symbol, plus the ordered subset the user has selected. AddElement
 * and RemoveElement keep each element's IsSelected flag in step with that collection.
 * CompositionErrorMessage is recomputed whenever any element's validity or the selection changes.
 * Focus requests go out to the view through an observable, and usage events are recorded through a
 * callback under a configurable prefix.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Xml.Linq;

using ReactiveUI;

namespace EleCompControls
{
    public class CompositionSpecificationViewModel : ReactiveObject
    {
        // Symbol and name of each element in atomic-number order.
        static readonly string[] ElementSymbolsAndNames =
        {
            "H Hydrogen", "He Helium", "Li Lithium", "Be Beryllium", "B Boron", "C Carbon", "N Nitrogen", "O Oxygen", "F Fluorine", "Ne Neon",
            "Na Sodium", "Mg Magnesium", "Al Aluminium", "Si Silicon", "P Phosphorus", "S Sulfur", "Cl Chlorine", "Ar Argon", "K Potassium", "Ca Calcium",
            "Sc Scandium", "Ti Titanium", "V Vanadium", "Cr Chromium", "Mn Manganese", "Fe Iron", "Co Cobalt", "Ni Nickel", "Cu Copper", "Zn Zinc",
            "Ga Gallium", "Ge Germanium", "As Arsenic", "Se Selenium", "Br Bromine", "Kr Krypton", "Rb Rubidium", "Sr Strontium", "Y Yttrium", "Zr Zirconium",
            "Nb Niobium", "Mo Molybdenum", "Tc Technetium", "Ru Ruthenium", "Rh Rhodium", "Pd Palladium", "Ag Silver", "Cd Cadmium", "In Indium", "Sn Tin",
            "Sb Antimony", "Te Tellurium", "I Iodine", "Xe Xenon", "Cs Caesium", "Ba Barium", "La Lanthanum", "Ce Cerium", "Pr Praseodymium", "Nd Neodymium",
            "Pm Promethium", "Sm Samarium", "Eu Europium", "Gd Gadolinium", "Tb Terbium", "Dy Dysprosium", "Ho Holmium", "Er Erbium", "Tm Thulium", "Yb Ytterbium",
            "Lu Lutetium", "Hf Hafnium", "Ta Tantalum", "W Tungsten", "Re Rhenium", "Os Osmium", "Ir Iridium", "Pt Platinum", "Au Gold", "Hg Mercury",
            "Tl Thallium", "Pb Lead", "Bi Bismuth", "Po Polonium", "At Astatine", "Rn Radon", "Fr Francium", "Ra Radium", "Ac Actinium", "Th Thorium",
            "Pa Protactinium", "U Uranium", "Np Neptunium", "Pu Plutonium", "Am Americium", "Cm Curium", "Bk Berkelium", "Cf Californium", "Es Einsteinium", "Fm Fermium",
            "Md Mendelevium", "No Nobelium", "Lr Lawrencium", "Rf Rutherfordium", "Db Dubnium", "Sg Seaborgium", "Bh Bohrium", "Hs Hassium", "Mt Meitnerium", "Ds Darmstadtium",
            "Rg Roentgenium", "Cn Copernicium", "Nh Nihonium", "Fl Flerovium", "Mc Moscovium", "Lv Livermorium", "Ts Tennessine", "Og Oganesson",
        };

        /// <summary>
        /// Only elements up to 108 are checked against these lists, and any symbol in neither list
        /// is a Metal; for example "Al" (13) is a Metal.
        /// </summary>
        static readonly string[] Nonmetals = { "H", "He", "C", "N", "O", "F", "Ne", "P", "S", "Cl", "Ar", "Se", "Br", "Kr", "I", "Xe", "At", "Rn" };
        static readonly string[] Metalloids = { "B", "Si", "Ge", "As", "Sb", "Te" };

        // Meitnerium (109) and beyond: chemical properties unknown.
        const int FirstElementOfUnknownCategory = 109;

        readonly Action<string, IEnumerable<XAttribute>> recordUsageData;
        /// <summary>
        /// Keyed by symbol with the default case-sensitive comparer, so "Cl" is found and "CL" is
        /// not.
        /// </summary>
        readonly Dictionary<string, ElementCountRangeViewModel> elements = new Dictionary<string, ElementCountRangeViewModel>();
        /// <summary>
        /// Keeps selection order; AddElement never adds the same element twice.
        /// </summary>
        readonly ReactiveCollection<ElementCountRangeViewModel> selectedElements = new ReactiveCollection<ElementCountRangeViewModel>();
        /// <summary>
        /// A Subject pushes only to current subscribers, so a request made while nothing is
        /// subscribed is dropped, not replayed.
        /// </summary>
        readonly Subject<Tuple<ElementCountRangeViewModel, bool>> elementFocusRequested = new Subject<Tuple<ElementCountRangeViewModel, bool>>();

        #region Derived Properties

        readonly ObservableAsPropertyHelper<string> compositionErrorMessage;

        #endregion Derived Properties

        public CompositionSpecificationViewModel(
            Func<ElementCountRangeViewModel, bool> validateElement,
            Action<string, IEnumerable<XAttribute>> recordUsageData
            )
        {
            this.recordUsageData = recordUsageData;

            // Because the table is in atomic-number order, the index plus one is the atomic
            // number; index 108 ("Mt") gives 109, the first Unknown.
            for (var i = 0; i < ElementSymbolsAndNames.Length; i++)
            {
                // Each entry must be a symbol, one space and a one-word name; element [1] holds
                // the whole name only because no name here contains a space.
                var symbolAndName = ElementSymbolsAndNames[i].Split(' ');
                var symbol = symbolAndName[0];
                // Unknown is checked first, so any element from 109 on is Unknown whatever the
                // lists say. Otherwise "Si" (14) is a Metalloid, "At" (85) a Nonmetal and "Fe"
                // (26) a Metal.
                var category =
                    i + 1 >= FirstElementOfUnknownCategory ? ElementCategory.Unknown :
                    Nonmetals.Contains(symbol) ? ElementCategory.Nonmetal :
                    Metalloids.Contains(symbol) ? ElementCategory.Metalloid :
                    ElementCategory.Metal;
                // Add throws on a duplicate key, so each symbol may appear only once in the table.
                elements.Add(symbol, new ElementCountRangeViewModel(symbol, symbolAndName[1], category, validateElement));
            }

            // WhenAny emits each element's current IsValid on subscribe, so the message is
            // computed during construction and reads "Choose at least one element." for the empty
            // selection. After that, a validity change on any element, selected or not, or any
            // change to the selection recomputes it.
            compositionErrorMessage = elements.Values.Select(element => element.WhenAny(me => me.IsValid, change => Unit.Default))
                .Merge()
                .Merge(selectedElements.Changed.Select(_ => Unit.Default))
                .Select(_ => GetCompositionErrorMessage())
                .ToProperty(this, me => me.CompositionErrorMessage);
        }

        #region Properties

        /// <summary>
        /// Joined with a dot in front of each recorded event name; if left null, the name begins
        /// with the dot, as in ".ElementRemoved".
        /// </summary>
        public string ActionNamePrefixForExperienceTracking { get; set; }

        public IDictionary<string, ElementCountRangeViewModel> Elements
        {
            [DebuggerStepThrough]
            get
            {
                return elements;
            }
        }

        public ReactiveCollection<ElementCountRangeViewModel> SelectedElements
        {
            [DebuggerStepThrough]
            get
            {
                return selectedElements;
            }
        }

        public IObservable<Tuple<ElementCountRangeViewModel, bool>> ElementFocusRequested
        {
            [DebuggerStepThrough]
            get
            {
                return elementFocusRequested;
            }
        }

        public string CompositionErrorMessage
        {
            [DebuggerStepThrough]
            get
            {
                return compositionErrorMessage.Value;
            }
        }

        #endregion Properties

        public ElementCountRangeViewModel GetElementBySymbol(string symbol)
        {
            // Throws KeyNotFoundException for a symbol that is not in the table.
            return elements[symbol];
        }

        public void AddElement(ElementCountRangeViewModel element)
        {
            // IsSelected is set before the Add, so subscribers to the collection's change already
            // see the flag. Re-adding an element only sets the flag again.
            element.IsSelected = true;
            if (!selectedElements.Contains(element))
            {
                selectedElements.Add(element);
            }
        }

        public bool RemoveElement(ElementCountRangeViewModel element)
        {
            // The flag is cleared even for an element that was not selected; the return value
            // tells whether it was.
            element.IsSelected = false;
            return selectedElements.Remove(element);
        }

        /// <summary>
        /// Asks the composition table to focus the element's "From" cell, or its "To" cell when focusMaximum is true.
        /// </summary>
        public void RequestElementFocus(ElementCountRangeViewModel element, bool focusMaximum)
        {
            elementFocusRequested.OnNext(Tuple.Create(element, focusMaximum));
        }

        public void RecordExperienceTrackingEvent(string name, params XAttribute[] attributes)
        {
            // With prefix "Composition" and name "ElementRemoved", the recorded action is
            // "Composition.ElementRemoved".
            recordUsageData(ActionNamePrefixForExperienceTracking + "." + name, attributes);
        }

        public void RecordElementRemoval(string elementSymbol, string uiSource)
        {
            RecordExperienceTrackingEvent("ElementRemoved",
                new XAttribute("Element", elementSymbol),
                new XAttribute("UISource", uiSource));
        }

        string GetCompositionErrorMessage()
        {
            if (!selectedElements.Any())
            {
                return "Choose at least one element.";
            }

            // Symbols keep selection order, so with C and N selected and both invalid the message
            // is "Enter a valid count range for C, N."; a null result means the composition is
            // acceptable.
            var invalidSymbols = selectedElements.Where(element => !element.IsValid).Select(element => element.Symbol).ToArray();
            return invalidSymbols.Any()
                ? string.Format("Enter a valid count range for {0}.", string.Join(", ", invalidSymbols))
                : null;
        }
    }
}
