/*
 * Turns measured MS/MS peaks into adduct-corrected fragment records, then uses them to annotate
 * remote fragmentation matches. AddFragments must run first. For each peak it stores an
 * electron-shifted entry and, when the peak mass exceeds the adduct shift, an adduct-shifted
 * entry. Both go into one dictionary keyed by the shifted mass rounded to 1e-5. FromMetFragMatches
 * then looks up each match's peak mass there, skips structures the adduct cannot attach to, and
 * restores the measured m/z with the stored delta and charge.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Pritelio.Zalvitro.Interfaces;
using Pritelio.Metabolomics.Search;
using WcfFragmentationClient;

namespace TheoreticalFragmentation
{
    public class AdductedFragmentCalculator
    {
        #region Fields

        /// <summary>
        /// Mass of one electron in unified atomic mass units; used as the whole shift for the
        /// singly charged electron entries.
        /// </summary>
        const double electronMass = 0.0005486;

        /// <summary>
        /// Subtracted from m/z times charge to get the adduct entry's shifted mass; also the lower
        /// bound a peak's mass must exceed to get such an entry.
        /// </summary>
        readonly double adductMassShift;

        readonly AdductMolecule adductMolecule;

        /// <summary>
        /// Exclusive upper bound on the multimer ratio in CalculateAdductedFragment.
        /// </summary>
        readonly int massMultiplier;

        readonly double theoreticalCompoundMass;

        readonly int charge;

        /// <summary>
        /// Entries are keyed by FragmentKey(ShiftedMass), so a later entry whose shifted mass
        /// rounds to the same key replaces the earlier one.
        /// </summary>
        readonly IDictionary<int, AdductedFragment> massFragments;

        #endregion

        #region Constructors / Factories

        public static AdductedFragmentCalculator ForAdduct(double theoreticalCompoundMass, ISearchAdduct adduct)
        {
            return new AdductedFragmentCalculator(adductMassShift: adduct.Adduct.MassShift,
                                                  adductDescription: adduct.Name,
                                                  massMultiplier: adduct.Adduct.MassMultiplier,
                                                  theoreticalCompoundMass: theoreticalCompoundMass,
                                                  charge: adduct.Charge);
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The dictionary starts empty, so any lookup before AddFragments has run finds nothing.
        /// </summary>
        public AdductedFragmentCalculator(double adductMassShift, string adductDescription, int massMultiplier, double theoreticalCompoundMass, int charge)
        {
            this.adductMassShift = adductMassShift;
            adductMolecule = AdductMolecule.ParseAdductDescription(adductDescription);
            this.massMultiplier = massMultiplier;
            this.theoreticalCompoundMass = theoreticalCompoundMass;
            this.charge = charge;
            this.massFragments = new Dictionary<int, AdductedFragment>();
        }

        #endregion

        #region Properties

        public IEnumerable<AdductedFragment> AllAdductFragments
        {
            get { return massFragments.Values; }
        }

        #endregion

        #region

        void AddAdductFragment(Tuple<double, double> fragment, double massShift, AdductMolecule adduct, int adductCharge)
        {
            var adductFragment = CalculateAdductedFragment(
                fragment.Item1, fragment.Item2, massShift, adduct, adductCharge);

            massFragments[FragmentKey(adductFragment.ShiftedMass)] = adductFragment;
        }

        /// <summary>
        /// Item1 of each fragment is passed as the m/z and Item2 as the intensity.
        /// </summary>
        public void AddFragments(ISearchableMsmsScan msmsScan, int ionizationMode)
        {
            foreach (var fragment in msmsScan.Fragments)
            {
                // A mode of zero takes the "M-e" branch, but ElectronLossOrGainShift(0) returns a
                // zero shift.
                var electronAdduct = ionizationMode < 0
                                    ? AdductMolecule.ParseAdductDescription("M+e")
                                    : AdductMolecule.ParseAdductDescription("M-e");
                // For example, mode 1 gives a shift of -0.0005486, so a peak at m/z 150 is stored
                // with shifted mass 150.0005486 and charge 1.
                AddAdductFragment(fragment, ElectronLossOrGainShift(ionizationMode), electronAdduct, 1);

                // For example, with m/z 150, charge 1 and shift 1.007, the mass 150 exceeds the
                // shift and the entry is added; a negative shift always passes.
                if (fragment.Item1 * this.charge > this.adductMassShift)
                {
                    AddAdductFragment(fragment, this.adductMassShift, this.adductMolecule, this.charge);
                }
            }
        }

        /// <summary>
        /// The body runs lazily through yield, so AddFragments must have filled the dictionary
        /// before the result is enumerated.
        /// </summary>
        public IEnumerable<IMatchedFragment> FromMetFragMatches(IEnumerable<RemoteSideMatchedFragment> metFragMatches)
        {
            foreach (var match in metFragMatches)
            {
                // Dictionary indexing throws KeyNotFoundException when no stored shifted mass
                // rounds to the same key as PeakMass.
                var adductFragment = this.FindFragmentAdductInformation(match.PeakMass);

                IList<IStructuredAtomModel> atoms = new SdfStringAdapter(match.StructureSdf).Atoms;
                // A null answer counts as "can adduct"; only an explicit false drops the match.
                if (!(adductFragment.AdductMolecule.CanAdduct(atoms) ?? true))
                {
                    continue;
                }

                // Removes every angle-bracket tag from the formula and appends the adduct label.
                var formula = string.Format("{0}{1}", System.Text.RegularExpressions.Regex.Replace(match.Formula, "<[^>]*>", string.Empty), adductFragment.Label);

                var adductStructureAdapter = new SdfStringAdapter(match.StructureSdf);

                // Adding the delta and dividing by charge restores the measured m/z. For example,
                // m/z 300.5 at charge 2 with shift 2.0146 gives shifted mass 598.9854 and delta
                // 2.0146, so (598.9854 + 2.0146) / 2 = 300.5.
                yield return new MatchedFragment(formula,
                    (match.PeakMass + adductFragment.DeltaMass) / adductFragment.Charge,
                    (match.FragmentMass + adductFragment.DeltaMass) / adductFragment.Charge,
                    adductFragment.Charge, match.PeakIntensity, match.BondDissociationEnergy, match.HydrogenPenalty, match.NeutralChange)
                {
                    Atoms = adductStructureAdapter.Atoms,
                    Bonds = adductStructureAdapter.Bonds,
                    Groups = adductStructureAdapter.Groups
                };
            }
        }

        AdductedFragment CalculateAdductedFragment(double mz, double intensity, double massShift, AdductMolecule selectedAdductMolecule, int charge)
        {
            var fragmentMass = mz * charge;
            var shiftedFragmentMass = fragmentMass - massShift;

            var lossGainDescription = new StringBuilder(selectedAdductMolecule.LossGainDescription);

            // Arbitrarily assume that anything below one is not a multimer!
            var multimer = shiftedFragmentMass / theoreticalCompoundMass;
            // For example, compound mass 180, shifted mass 400 and multiplier 3 give a ratio of
            // 2.22, so the multimer branch is taken.
            if (multimer > 1.0 && multimer < this.massMultiplier)
            {
                var multimerCount = Math.Floor(multimer);
                var newMass = shiftedFragmentMass - multimerCount * theoreticalCompoundMass;
                // In that example two whole multimers are removed, leaving 40. That is above 24.5,
                // so the shifted mass becomes 40 and "+2M" is appended; a single multimer appends
                // "+M".
                if (newMass > 24.5)
                {
                    shiftedFragmentMass = newMass;
                    lossGainDescription.AppendFormat(CultureInfo.InvariantCulture, "+{0}M", multimerCount > 1 ? multimerCount.ToString(CultureInfo.InvariantCulture) : string.Empty);
                }
            }

            // The delta therefore covers both the adduct shift and any removed multimer mass.
            return new AdductedFragment(selectedAdductMolecule,
                                        lossGainDescription.ToString(), fragmentMass - shiftedFragmentMass,
                                        intensity, shiftedFragmentMass, charge);
        }

        public AdductedFragment FindFragmentAdductInformation(double fragmentMass)
        {
            return this.massFragments[AdductedFragmentCalculator.FragmentKey(fragmentMass)];
        }

        /// <summary>
        /// Scales by 1e5 and rounds, so 123.456789 becomes key 12345679 and masses that agree to
        /// five decimals share a key.
        /// </summary>
        static int FragmentKey(double fragmentMz)
        {
            return (int)Math.Round(fragmentMz * 100000d);
        }

        /// <summary>
        /// The result is subtracted from fragment mass, so mode 1 (shift -0.0005486) adds one
        /// electron mass and mode -1 removes one.
        /// </summary>
        public static double ElectronLossOrGainShift(int ionizationMode)
        {
            return -ionizationMode * electronMass;
        }

        #endregion
    }
}
