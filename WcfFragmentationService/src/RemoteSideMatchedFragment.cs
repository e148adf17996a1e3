/*
 * Carries one peak matched to one fragment across the WCF boundary as plain text and numbers. The
 * constructor copies the MetFragNET pair's formula, masses, peak intensity, bond energy, hydrogen
 * penalty and neutral change. It also turns the fragment structure into SDF text without
 * hydrogens, so the client needs no chemistry objects. The public properties are plain accessors
 * over the serialized private fields.
 */
using System.Runtime.Serialization;
using MetFragNET.Results;

namespace WcfFragmentationService
{
    [DataContract(Name = "RemoteSideMatchedFragment",
        Namespace = "http://Pritelio.WcfFragmentationService")]
    public class RemoteSideMatchedFragment
    {
        /// <summary>
        /// The DataMember attributes sit on the private fields, so the contract does not depend on
        /// the property names. Every member is required, and Order numbers them 0 to 7 in their
        /// wire sequence.
        /// </summary>
        [DataMember(Name = "StructureSdf", IsRequired = true, Order = 0)]
        private string structureSdf;

        [DataMember(Name = "Formula", IsRequired = true, Order = 1)]
        private string formula;

        [DataMember(Name = "PeakMass", IsRequired = true, Order = 2)]
        private double peakMass;

        [DataMember(Name = "FragmentMass", IsRequired = true, Order = 3)]
        private double fragmentMass;

        [DataMember(Name = "PeakIntensity", IsRequired = true, Order = 4)]
        private double peakIntensity;

        [DataMember(Name = "BondDissociationEnergy", IsRequired = true, Order = 5)]
        private double bondDissociationEnergy;

        [DataMember(Name = "HydrogenPenalty", IsRequired = true, Order = 6)]
        private double hydrogenPenalty;

        [DataMember(Name = "NeutralChange", IsRequired = true, Order = 7)]
        private string neutralChange;


        /// <summary>
        /// Peak must not be null, because its Mass and Intensity are read directly.
        /// </summary>
        public RemoteSideMatchedFragment(PeakMolPair peakMolPair)
        {
            Formula = peakMolPair.MolecularFormula;
            FragmentMass = peakMolPair.MatchedMass;
            // PeakMass comes from the observed peak, while FragmentMass above is the pair's
            // matched mass, so the two can differ.
            PeakMass = peakMolPair.Peak.Mass;
            PeakIntensity = peakMolPair.Peak.Intensity;
            // GetSdfString writes through CDK with hydrogens stripped, so this is the costly step
            // for each fragment.
            StructureSdf = peakMolPair.Fragment.GetSdfString();
            BondDissociationEnergy = peakMolPair.BondDissociationEnergy;
            HydrogenPenalty = peakMolPair.HydrogenPenalty;
            NeutralChange = peakMolPair.NeutralChange;
        }

        public string StructureSdf
        {
            get { return structureSdf; }
            set { structureSdf = value; }
        }

        public string Formula
        {
            get { return formula; }
            set { formula = value; }
        }

        public double PeakMass
        {
            get { return peakMass; }
            set { peakMass = value; }
        }

        public double FragmentMass
        {
            get { return fragmentMass; }
            set { fragmentMass = value; }
        }

        public double PeakIntensity
        {
            get { return peakIntensity; }
            set { peakIntensity = value; }
        }


        public double BondDissociationEnergy
        {
            get { return bondDissociationEnergy; }
            set { bondDissociationEnergy = value; }
        }

        public double HydrogenPenalty
        {
            get { return hydrogenPenalty; }
            set { hydrogenPenalty = value; }
        }

        /// <summary>
        /// Kept as a string exactly as the pair reports it, with no parsing on this side.
        /// </summary>
        public string NeutralChange
        {
            get { return neutralChange; }
            set { neutralChange = value; }
        }
    }
}
