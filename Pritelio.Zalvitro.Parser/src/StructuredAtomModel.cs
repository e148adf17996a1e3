/*
 * Holds one atom of a parsed structure: its symbol and the Element resolved from it, coordinates,
 * charge, radical, mass difference and attached bonds. Drawing and mass values are derived from
 * these on demand. Mass is computed lazily and cached in a field that the Symbol and
 * MassDifference setters reset. ImplicitHydrogen sums the strengths of the bonds in Bonds, so its
 * result depends on those bonds having been added to this atom.
 */
namespace Pritelio.Zalvitro.Parser
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Media;

    using Pritelio.Zalvitro.Interfaces;

    public class StructuredAtomModel : IStructuredAtomModel
    {
        /// <summary>
        /// double.MinValue marks the cached mass as not yet computed.
        /// </summary>
        private double mass = double.MinValue;

        private string symbol;

        public string Alias { get; set; }

        public double OriginalX { get; set; }

        public double OriginalY { get; set; }

        public double OriginalZ { get; set; }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public int OriginalIndex { get; private set; }

        public string Symbol
        {
            get
            {
                return this.symbol;
            }

            set
            {
                this.symbol = value;
                // Resolving Element here keeps it matching the symbol, and the reset forces Mass
                // to be recomputed for the new element.
                this.Element = Element.FromSymbol(value);
                this.mass = double.MinValue;
            }
        }

        public bool IsElement
        {
            get
            {
                // An alias makes the atom count as a non-element even when its symbol resolves.
                return this.Element != null && this.Alias == null;
            }
        }

        public bool DrawImplicitHydrogen
        {
            get
            {
                // Only display certain Elements in skeletal forms
                return this.IsElement && this.Element.DrawImplicitHydrogen;
            }
        }

        public int AtomicMassNumber
        {
            get
            {
                if (!this.IsElement)
                {
                    return 0;
                }

                return this.Element.AtomicMassNumber;
            }
        }

        public Element Element { get; set; }

        public double Mass
        {
            get
            {
                return this.CalculateMass();
            }
        }

        public int Charge { get; set; }

        public int Radical { get; set; }

        private int massDifference;

        public int MassDifference
        {
            get { return this.massDifference; }
            set { this.massDifference = value; this.mass = double.MinValue; }
        }

        public IList<IStructuredBondModel> Bonds { get; set; }

        /// <summary>
        /// Gets the CPK-based color of the atom.
        /// </summary>
        public Color Color
        {
            get
            {
                if (this.Element == null)
                {
                    return Element.CPKDefaultColoring;
                }

                return this.Element.CPKColoring;
            }
        }

        public StructuredAtomModel(int index)
        {
            this.Bonds = new List<IStructuredBondModel>();
            this.OriginalIndex = index;
        }

        private double CalculateMass()
        {
            // A null Element returns 0 without caching anything, so the mass is still computed
            // once an Element is present.
            if (this.mass > double.MinValue)
            {
                return this.mass;
            }

            if (this.Element == null)
            {
                return 0;
            }

            // With no mass difference, the monoisotopic mass is used.
            if (this.MassDifference == 0)
            {
                this.mass = this.Element.MonoIsotopicMass;
                return this.mass;
            }

            // Autocalculate the best mass if not available (yet)
            var smallestDifference = Math.Abs(this.Element.Isotopes.First().Mass - this.Element.AtomicMassNumber - this.MassDifference);
            // Picks the isotope whose mass is closest to AtomicMassNumber plus MassDifference, and
            // ties keep the earlier isotope. Example: mass number 12 and difference 1 with
            // isotopes 12.0 and 13.003 give differences 1.0 and 0.003, so 13.003 is cached.
            // Isotopes must not be empty.
            this.mass = this.Element.Isotopes.First().Mass;
            foreach (Isotope isotope in this.Element.Isotopes)
            {
                var difference = Math.Abs(isotope.Mass - this.Element.AtomicMassNumber - this.MassDifference);
                if (difference < smallestDifference)
                {
                    this.mass = isotope.Mass;
                    smallestDifference = difference;
                }
            }

            return this.mass;
        }

        public void Shift(double x, double y)
        {
            // Only the current coordinates move, and the Original values keep the parsed position.
            this.X += x;
            this.Y += y;
        }

        /// <summary>
        /// <para>
        /// Indicates if the atom should show the symbol, or draw it as a skeletal form.
        /// </para>
        /// <para>
        /// Includes charged or mass different atoms.
        /// </para>
        /// </summary>
        public bool ShowSymbol
        {
            get
            {
                return this.Element == null || this.Element.ShowInSkeletalDiagram || this.Charge != 0
                       || this.MassDifference != 0;
            }
        }

        public int ImplicitHydrogen
        {
            get
            {
                // If there is no need for extra/implicit hydrogens then don't calculate them
                if (this.Element == null || this.Element.ImplicitHydrogenBalance == 0)
                {
                    return 0;
                }

                // Sum bonds removes all extra hydrogens
                var bondCount = (int)Math.Round(this.Bonds.Sum(bond => bond.Strength));
                // Example: balance 4, charge 0, and one double and one single bond sum to 3,
                // giving 1. Math.Round rounds halves to even, so a lone aromatic bond of 1.5
                // counts as 2. Results below zero become 0.
                return Math.Max(0, this.Element.ImplicitHydrogenBalance + this.Charge - bondCount);
            }
        }

        public double Weight
        {
            get
            {
                // Needs a non-null Element with an isotope whose ExtraNeutronCount equals
                // MassDifference; otherwise First throws.
                return this.Element.Isotopes.First(iso => iso.ExtraNeutronCount == this.MassDifference).Mass;
            }
        }
    }
}
