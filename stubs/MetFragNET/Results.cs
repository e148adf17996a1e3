// Stand-in for MetFragNET's result types (MetFragNET.Results): one row per candidate with the
// fragments that explain peaks of the spectrum.
using System.Collections.Generic;
using org.openscience.cdk.interfaces;

namespace MetFragNET.Results
{
    public class ResultRow
    {
        public ResultRow(IEnumerable<PeakMolPair> fragmentPics, double bondEnergyOfUnfragmentedMolecule)
        {
            FragmentPics = fragmentPics;
            BondEnergyOfUnfragmentedMolecule = bondEnergyOfUnfragmentedMolecule;
        }

        public IEnumerable<PeakMolPair> FragmentPics { get; private set; }

        public double BondEnergyOfUnfragmentedMolecule { get; private set; }
    }

    public class Peak
    {
        public Peak(double mass, double intensity)
        {
            Mass = mass;
            Intensity = intensity;
        }

        public double Mass { get; private set; }

        public double Intensity { get; private set; }
    }

    public class PeakMolPair
    {
        public PeakMolPair(string molecularFormula, double matchedMass, Peak peak, IAtomContainer fragment,
            double bondDissociationEnergy, double hydrogenPenalty, string neutralChange)
        {
            MolecularFormula = molecularFormula;
            MatchedMass = matchedMass;
            Peak = peak;
            Fragment = fragment;
            BondDissociationEnergy = bondDissociationEnergy;
            HydrogenPenalty = hydrogenPenalty;
            NeutralChange = neutralChange;
        }

        public string MolecularFormula { get; private set; }

        public double MatchedMass { get; private set; }

        public Peak Peak { get; private set; }

        public IAtomContainer Fragment { get; private set; }

        public double BondDissociationEnergy { get; private set; }

        public double HydrogenPenalty { get; private set; }

        public string NeutralChange { get; private set; }
    }
}
