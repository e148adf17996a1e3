using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Diagnostics;
using System.CodeDom.Compiler;

namespace WcfFragmentationClient
{
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class RemoteSideFragmenterClient : System.ServiceModel.ClientBase<IRemoteSideFragmenter>, IRemoteSideFragmenter
    {

        public RemoteSideFragmenterClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public RemoteSideFragmentationResult[] Fragment(string candidatesSdf, string peaks, int ionizationMode, double mzAbs, double mzPpm)
        {
            return base.Channel.Fragment(candidatesSdf, peaks, ionizationMode, mzAbs, mzPpm);
        }

        public void WaitForFragmentations()
        {
            base.Channel.WaitForFragmentations();
        }

        public double Score(IEnumerable<Tuple<double, double>> spectrumPeaks, IEnumerable<Tuple<double, double, double>> matchedFragments, double compoundTotalBondEnergy)
        {
            return base.Channel.Score(spectrumPeaks, matchedFragments, compoundTotalBondEnergy);
        }
    }
}
