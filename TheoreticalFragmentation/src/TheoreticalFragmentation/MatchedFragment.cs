/*
 * Holds one matched fragment behind IMatchedFragment. Formula, m/z values, charge, intensity and
 * scoring values are fixed in the constructor. The atom, bond and group lists have public setters,
 * so the creator fills them afterwards. AdductedFragmentCalculator builds these with m/z values
 * already divided by charge and fills the structure lists in an object initializer.
 */
using System.Collections.Generic;
using Pritelio.Zalvitro.Interfaces;
using Pritelio.Metabolomics.Search;

namespace TheoreticalFragmentation
{
    /// <summary>
    /// Represents a child fragment.
    /// </summary>
    public class MatchedFragment : IMatchedFragment
    {
        /// <summary>
        /// As built by AdductedFragmentCalculator, this is the match formula with angle-bracket
        /// tags removed, followed by the adduct label.
        /// </summary>
        private readonly string formula;

        // Mass of Peak
        private readonly double peakMz;

        // Mass of Fragment
        private readonly double fragmentMz;

        /// <summary>
        /// The divisor AdductedFragmentCalculator has already applied to peakMz and fragmentMz.
        /// </summary>
        private readonly int charge;

        private readonly double peakIntensity;

        private readonly double bondDissociationEnergy;

        private readonly double hydrogenPenalty;

        private readonly string neutralChange;

        /// <summary>
        /// Stores every argument as given, without checks.
        /// </summary>
        public MatchedFragment(string formula, double peakMz, double fragmentMz, int charge,
            double peakIntensity, double bondDissociationEnergy, double hydrogenPenalty, string neutralChange)
        {
            this.formula = formula;
            this.peakMz = peakMz;
            this.fragmentMz = fragmentMz;
            this.charge = charge;
            this.peakIntensity = peakIntensity;
            this.bondDissociationEnergy = bondDissociationEnergy;
            this.hydrogenPenalty = hydrogenPenalty;
            this.neutralChange = neutralChange;
        }

        public string Formula
        {
            get { return this.formula; }
        }

        public double PeakMz
        {
            get { return this.peakMz; }
        }

        public double FragmentMz
        {
            get { return this.fragmentMz; }
        }

        public int Charge
        {
            get { return this.charge; }
        }

        public double PeakIntensity
        {
            get { return this.peakIntensity; }
        }

        public double BondDissociationEnergy
        {
            get { return this.bondDissociationEnergy; }
        }

        public double HydrogenPenalty
        {
            get { return this.hydrogenPenalty; }
        }

        public string NeutralChange
        {
            get { return this.neutralChange; }
        }

        /// <summary>
        /// Stays null until the creator assigns it, as do Bonds and Groups.
        /// </summary>
        public IList<IStructuredAtomModel> Atoms { get; set; }

        public IList<IStructuredBondModel> Bonds { get; set; }

        public IList<IStructuredGroupModel> Groups { get; set; }
    }
}
