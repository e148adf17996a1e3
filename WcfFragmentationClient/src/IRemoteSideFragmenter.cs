namespace WcfFragmentationClient
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RemoteSideFragmentationResult", Namespace="http://Pritelio.WcfFragmentationService")]
    public class RemoteSideFragmentationResult
    {
        private RemoteSideMatchedFragment[] matchedFragmentsField;

        private double bondEnergyOfUnfragmentedMoleculeField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public double BondEnergyOfUnfragmentedMolecule
        {
            get
            {
                return this.bondEnergyOfUnfragmentedMoleculeField;
            }
            set
            {
                this.bondEnergyOfUnfragmentedMoleculeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public RemoteSideMatchedFragment[] MatchedFragments
        {
            get
            {
                return this.matchedFragmentsField;
            }
            set
            {
                this.matchedFragmentsField = value;
            }
        }
    }
}

namespace WcfFragmentationClient
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RemoteSideMatchedFragment", Namespace="http://Pritelio.WcfFragmentationService")]
    public class RemoteSideMatchedFragment
    {
        private string structureSdfField;

        private string formulaField;

        private double peakMassField;

        private double fragmentMassField;

        private double peakIntensityField;

        private double bondDissociationEnergyField;

        private double hydrogenPenaltyField;

        private string neutralChangeField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public string StructureSdf
        {
            get
            {
                return this.structureSdfField;
            }
            set
            {
                this.structureSdfField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public string Formula
        {
            get
            {
                return this.formulaField;
            }
            set
            {
                this.formulaField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public double PeakMass
        {
            get
            {
                return this.peakMassField;
            }
            set
            {
                this.peakMassField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public double FragmentMass
        {
            get
            {
                return this.fragmentMassField;
            }
            set
            {
                this.fragmentMassField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public double PeakIntensity
        {
            get
            {
                return this.peakIntensityField;
            }
            set
            {
                this.peakIntensityField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public double BondDissociationEnergy
        {
            get
            {
                return this.bondDissociationEnergyField;
            }
            set
            {
                this.bondDissociationEnergyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public double HydrogenPenalty
        {
            get
            {
                return this.hydrogenPenaltyField;
            }
            set
            {
                this.hydrogenPenaltyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public string NeutralChange
        {
            get
            {
                return this.neutralChangeField;
            }
            set
            {
                this.neutralChangeField = value;
            }
        }
    }
}

namespace WcfFragmentationClient
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://Pritelio.WcfFragmentationService", ConfigurationName="IRemoteSideFragmenter")]
    public interface IRemoteSideFragmenter
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://Pritelio.WcfFragmentationService/IRemoteSideFragmenter/WaitForFra" +
            "gmentations", ReplyAction="http://Pritelio.WcfFragmentationService/IRemoteSideFragmenter/WaitForFra" +
            "gmentationsResponse")]
        void WaitForFragmentations();

        [System.ServiceModel.OperationContractAttribute(Action="http://Pritelio.WcfFragmentationService/IRemoteSideFragmenter/Fragment", ReplyAction="http://Pritelio.WcfFragmentationService/IRemoteSideFragmenter/FragmentResponse")]
        WcfFragmentationClient.RemoteSideFragmentationResult[] Fragment(string candidatesSdf, string peaks, int ionizationMode, double mzAbs, double mzPpm);

        [System.ServiceModel.OperationContractAttribute(Action="http://Pritelio.WcfFragmentationService/IRemoteSideFragmenter/Score", ReplyAction="http://Pritelio.WcfFragmentationService/IRemoteSideFragmenter/ScoreResponse")]
        double Score(System.Collections.Generic.IEnumerable<System.Tuple<double, double>> spectrumPeaks, System.Collections.Generic.IEnumerable<System.Tuple<double, double, double>> matchedFragments, double compoundTotalBondEnergy);
    }
}
