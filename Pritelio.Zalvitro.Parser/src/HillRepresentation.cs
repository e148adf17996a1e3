/*
 * Builds Hill-style molecular formula strings from atom models. One HillRepresentation per element
 * symbol counts atoms keyed by their mass difference, so isotopes of one element are tallied
 * apart. GetHillFormula fills these per-element counters, writes carbon and hydrogen first when
 * carbon is present, then the other symbols in sorted order, and finally a "?" for non-element
 * atoms and the net charge. GroupedHillFormula joins the ungrouped formula and one bracketed
 * formula per group with "." separators, moving each group's charge outside its brackets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Pritelio.Zalvitro.Interfaces;

namespace Pritelio.Zalvitro.Parser
{
    public class HillRepresentation
    {
        private readonly string symbol;
        private readonly int massNumber;
        /// <summary>
        /// Maps a mass difference to the number of atoms with that difference; key 0 holds the
        /// ordinary isotope.
        /// </summary>
        private readonly Dictionary<int, int> isotopes = new Dictionary<int, int>();

        public HillRepresentation(string symbol)
        {
            this.symbol = symbol;
            var element = Element.FromSymbol(symbol);
            // Symbols that Element.FromSymbol does not recognise get a mass number of 0, so a
            // bracketed isotope then shows just the difference.
            massNumber = element == null ? 0 : element.AtomicMassNumber;
        }

        private void AddIsotope(StringBuilder str, KeyValuePair<int, int> isotope)
        {
            str.Append(symbol);
            // Bracketed mass numbers are written for every entry as soon as any key is non-zero.
            // For entries {0:5, 1:1} the output is symbol[massNumber+1] followed by
            // symbol[massNumber]5.
            if (isotopes.Any(i => i.Key != 0))
                str.AppendFormat("[{0}]", massNumber + isotope.Key);
            // A count of 1 is left implicit, as Hill notation requires.
            if (isotope.Value > 1)
                str.Append(isotope.Value);
        }

        public void Increment(int difference, int count = 1)
        {
            if (isotopes.ContainsKey(difference))
            {
                isotopes[difference] += count;
            }
            else
            {
                isotopes.Add(difference, count);
            }
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            // Entries with a zero count are skipped, so an element with no atoms writes nothing.
            // Heavier isotopes come first because the keys are sorted in descending order.
            foreach (var isotope in isotopes.Where(iso => iso.Value > 0).OrderByDescending(iso => iso.Key))
                AddIsotope(str, isotope);
            return str.ToString();
        }

        public int Count
        {
            get { return isotopes.Sum(iso => iso.Value); }
        }

        public static string GetHillFormula(ICollection<IStructuredAtomModel> atoms)
        {
            // Carbon and hydrogen are seeded so both can always be looked up below, even when no
            // such atom is present.
            Dictionary<string, HillRepresentation> symbols = new Dictionary<string, HillRepresentation>
            {
                {"C", new HillRepresentation("C") },
                {"H", new HillRepresentation("H") }
            };
            bool hasUnknownElement = false;

            foreach (IStructuredAtomModel atom in atoms)
            {
                if (!atom.IsElement)
                    hasUnknownElement = true;
                else if (symbols.ContainsKey(atom.Symbol))
                    symbols[atom.Symbol].Increment(atom.MassDifference);
                else
                {
                    symbols.Add(atom.Symbol, new HillRepresentation(atom.Symbol));
                    symbols[atom.Symbol].Increment(atom.MassDifference);
                }

                // Implicit hydrogens of every atom, including non-element atoms, are added to
                // hydrogen as ordinary isotopes.
                symbols["H"].Increment(0, atom.ImplicitHydrogen);
            }

            StringBuilder str = new StringBuilder();
            // With carbon present, C and H lead and are removed so they are not repeated. Without
            // carbon, H stays in the dictionary and is sorted alphabetically with the rest.
            if (symbols["C"].Count > 0)
            {
                str.Append(symbols["C"]);
                str.Append(symbols["H"]);
                symbols.Remove("C");
                symbols.Remove("H");
            }
            foreach (var element in symbols.Keys.OrderBy(e => e))
            {
                str.Append(symbols[element]);
            }

            if (hasUnknownElement)
                str.Append("?");
            // A net charge of -2 appends "-2", while +1 appends just "+".
            var totalCharge = atoms.Sum(a => a.Charge);
            if (totalCharge != 0)
            {
                str.Append(totalCharge > 0 ? "+" : "-");
                var unitCharges = Math.Abs(totalCharge);
                if (unitCharges > 1)
                    str.Append(unitCharges);
            }

            return str.ToString();
        }

        /// <summary>
        /// Matches a trailing sign with optional digits, such as "+", "-" or "-2", at the end of a
        /// formula.
        /// </summary>
        private static readonly Regex overallCharge = new Regex(@"[+-][0-9]*$");

        private static string GetCharge(string formula)
        {
            var match = overallCharge.Match(formula);
            return match.Success ? match.Value : String.Empty;
        }

        public static string GroupedHillFormula(ICollection<IStructuredAtomModel> ungroupedAtoms,
            ICollection<IStructuredGroupModel> groups)
        {
            var result = new StringBuilder();
            var ungroupedFormula = GetHillFormula(ungroupedAtoms);
            bool needsSeparator = false;
            // A formula that is only "?" is dropped when groups exist, because the groups then
            // describe the structure. The separator is needed only if something non-empty was
            // written.
            if (!ungroupedFormula.Equals("?", StringComparison.InvariantCultureIgnoreCase) ||
                !groups.Any())
            {
                result.Append(GetHillFormula(ungroupedAtoms));
                needsSeparator = ungroupedFormula.Length > 0;
            }
            foreach (var group in groups.Where(g => g.Atoms.Any()))
            {
                string formula = GetHillFormula(group.Atoms);
                string charge = GetCharge(formula);
                // The charge is cut off the formula so it can be placed outside the brackets:
                // charge "-" and subscript 2 give "([formula]-)2", and with no charge the result
                // is "[formula]2".
                formula = formula.Substring(0, formula.Length - charge.Length);
                if (needsSeparator)
                    result.Append('.');
                if (charge.Any())
                    result.AppendFormat("([{0}]{1}){2}", formula, charge, group.Subscript);
                else
                    result.AppendFormat("[{0}]{1}", formula, group.Subscript);
                needsSeparator = true;
            }
            return result.ToString();
        }
    }
}
