/*
 * Builds a compound model from atoms, bonds and groups through the static Create factory. Create
 * first moves every atom and group so the shared bounding box starts at the origin, then removes
 * atoms belonging to repeating groups to get the ungrouped set. The grouped Hill formula comes
 * from that ungrouped set plus the repeating groups. The constructor then derives a full formula
 * over all atoms, a grouped mass string and a neutral mass. Every mass is the sum of each atom's
 * mass plus its implicit hydrogens times the most abundant hydrogen isotope mass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using Pritelio.Zalvitro.Interfaces;

namespace Pritelio.Zalvitro.Parser
{
    public class StructuredCompound : IStructuredCompound
    {
        /// <summary>
        /// Atoms outside every repeating group, fixed at creation and reused by the grouped and
        /// total mass calculations.
        /// </summary>
        private readonly IEnumerable<IStructuredAtomModel> ungroupedAtoms;

        public string GroupedMass { get; private set; }

        public string LoadedMass { get; set; }

        public string LoadedFormula { get; set; }

        public string LoadedFW { get; set; }

        public string FullFormula { get; private set; }

        public string CompoundId { get; set;}

        public string CompoundIdFieldName { get; set; }

        public double NeutralMass { get; set; }

        public string Description { get; set; }

        public string OriginalDescription { get; set; }

        private readonly string formula;
        public string Formula
        {
            get { return formula; }
        }

        public TimeSpan? TheoreticalRetentionTime { get; set; }

        public string Url { get; set;}

        public string OriginalUrl { get; set; }

        public IList<IStructuredAtomModel> Atoms { get; protected set; }

        public IList<IStructuredBondModel> Bonds { get; protected set; }

        public IList<IStructuredGroupModel> Groups { get; protected set; }

        public static StructuredCompound Create(
            IList<IStructuredAtomModel> atoms,
            IList<IStructuredBondModel> bonds,
            IList<IStructuredGroupModel> groups)
        {
            // The shift changes the caller's atom and group objects in place, so the lists passed
            // to Create come back moved; every atom must be a StructuredAtomModel and every group
            // a StructuredGroupModel, because the loops cast them.
            ShiftAtoms(atoms, groups);
            var ungroupedAtoms = GroupAtoms(atoms, groups).ToArray();
            // Only repeating groups are passed, and only their atoms were removed, so atoms of
            // other group types count once in the formula as ordinary ungrouped atoms.
            var formula = HillRepresentation.GroupedHillFormula(
                ungroupedAtoms,
                groups.Where(group => group.Type == StructuredGroupType.Repeating).ToArray());
            return new StructuredCompound(formula, atoms, bonds, groups, ungroupedAtoms);
        }

        private StructuredCompound(
            string formula,
            IList<IStructuredAtomModel> atoms,
            IList<IStructuredBondModel> bonds,
            IList<IStructuredGroupModel> groups,
            IEnumerable<IStructuredAtomModel> ungroupedAtoms)
        {
            this.formula = formula;
            Atoms = atoms;
            Bonds = bonds;
            Groups = groups;
            this.ungroupedAtoms = ungroupedAtoms;

            // Unlike Formula, this counts every atom, including those inside repeating groups.
            FullFormula = HillRepresentation.GetHillFormula(atoms);
            // This must run after Groups and ungroupedAtoms are assigned, because
            // CalculateGroupedMass reads both.
            GroupedMass = CalculateGroupedMass();
            NeutralMass = CalculateMass(atoms);
        }

        /// <summary>
        /// Computes a box over all atom positions and the boundary points of groups; with no atoms
        /// and no groups it falls back to a 10 by 10 box at the origin. For example, atoms at (-2,
        /// 1) and (3, 4) give Rect(-2, 1, 5, 3).
        /// </summary>
        public static Rect GetBounds(IList<IStructuredAtomModel> atoms, IList<IStructuredGroupModel> groups)
        {
            if (!atoms.Any() &&
                !groups.Any())
            {
                return new Rect(0, 0, 10, 10);
            }

            var leftmost = double.MaxValue;
            var rightmost = double.MinValue;
            var top = double.MaxValue;
            var bottom = double.MinValue;

            foreach (var atom in atoms)
            {
                leftmost = Math.Min(leftmost, atom.X);
                rightmost = Math.Max(rightmost, atom.X);
                top = Math.Min(top, atom.Y);
                bottom = Math.Max(bottom, atom.Y);
            }

            // Groups with an empty boundary are skipped, since Min and Max throw on an empty
            // sequence.
            foreach (var group in groups.Where(group => group.Boundary.Any()))
            {
                leftmost = Math.Min(leftmost, group.Boundary.Min(b => b.X));
                rightmost = Math.Max(rightmost, group.Boundary.Max(b => b.X));
                top = Math.Min(top, group.Boundary.Min(b => b.Y));
                bottom = Math.Max(bottom, group.Boundary.Max(b => b.Y));
            }

            return new Rect(leftmost, top, rightmost - leftmost, bottom - top);
        }

        /// <summary>
        /// Shift atoms to offset the naturally negative offsets of
        /// some coordinates in SMILES.
        /// </summary>
        /// <param name="atoms">The atoms to be shifted.</param>
        private static void ShiftAtoms(
            IList<IStructuredAtomModel> atoms,
            IList<IStructuredGroupModel> groups)
        {
            // Moving by the negated top-left corner puts the smallest X and Y at zero; bounds
            // starting at (-2, 1) move every point by (+2, -1).
            var bounds = GetBounds(atoms, groups);
            foreach (StructuredAtomModel atom in atoms)
            {
                atom.Shift(-bounds.X, -bounds.Y);
            }
            foreach (StructuredGroupModel group in groups)
            {
                group.Shift(-bounds.X, -bounds.Y);
            }
        }

        /// <summary>
        /// Returns a copy of the atoms with each repeating-group member removed by List.Remove,
        /// which drops the first equal entry; an atom listed in two repeating groups is removed
        /// once, and members not in the list are ignored.
        /// </summary>
        private static IEnumerable<IStructuredAtomModel> GroupAtoms(
            IEnumerable<IStructuredAtomModel> atoms,
            IEnumerable<IStructuredGroupModel> groups)
        {
            var ungroupedAtoms = atoms.ToList();
            foreach (var atom in
                groups.Where(group => group.Type == StructuredGroupType.Repeating)
                      .SelectMany(group => group.Atoms))
            {
                ungroupedAtoms.Remove(atom);
            }

            return ungroupedAtoms;
        }

        public double CalculateMass(IEnumerable<IStructuredAtomModel> atoms)
        {
            // The hydrogen mass is looked up again on every call.
            var hydrogen = Element.FromSymbol("H").MostAbundantIsotope().Mass;
            // An atom of mass m with 3 implicit hydrogens adds m + 3h, where h is the hydrogen
            // mass above.
            return atoms.Sum(a => a.Mass + a.ImplicitHydrogen * hydrogen);
        }

        /// <summary>
        /// Calculates the mass of a limited number of repititions of
        /// the structure.
        /// </summary>
        /// <param name="n">The number of repititions to use.</param>
        /// <returns>The calculated mass.</returns>
        public double CalculateTotalMass(int n)
        {
            // Every repeating group is multiplied by the same n, whatever its subscript; n = 0
            // leaves only the ungrouped mass.
            return CalculateMass(ungroupedAtoms) +
                   Groups.Where(group => group.Type == StructuredGroupType.Repeating).Sum(group => CalculateMass(group.Atoms) * n);
        }

        /// <summary>
        /// Formats the ungrouped mass followed by one bracketed mass per repeating group. An
        /// ungrouped mass of 100.5 and one group of 44.0263 with subscript "n" give
        /// "100.5000+[44.0263]n". The digits use the current culture's decimal separator.
        /// </summary>
        public string CalculateGroupedMass()
        {
            var builder = new StringBuilder();
            builder.Append(CalculateMass(ungroupedAtoms).ToString("0.0000"));

            foreach (var group in Groups.Where(group => group.Type == StructuredGroupType.Repeating))
            {
                builder.Append("+[")
                    .Append(CalculateMass(group.Atoms).ToString("0.0000"))
                    .Append("]")
                    .Append(group.Subscript);
            }

            return builder.ToString();
        }

        public override string ToString()
        {
            return string.Format("{0}: {1}", Formula, NeutralMass);
        }

        /// <summary>
        /// Uses the largest X and Y without subtracting any minimum, so the size matches the extent
        /// only after Create has shifted the origin to zero; group boundaries are not considered.
        /// </summary>
        public Size GetBounds()
        {
            if (Atoms.Count == 0)
            {
                return new Size(10, 10);
            }

            return new Size(
                Atoms.Max(a => a.X),
                Atoms.Max(a => a.Y));
        }
    }
}
