/*
 * Defines the WCF contract for fragmenting SDF candidates against a peak list, scoring matches,
 * and tying a client to the lifetime of the service.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace WcfFragmentationService
{
    [ServiceContract(Namespace = "http://Pritelio.WcfFragmentationService")]
    public interface IRemoteSideFragmenter
    {
        [OperationContract]
        void WaitForFragmentations();

        [OperationContract]
        RemoteSideFragmentationResult[] Fragment(string candidatesSdf, string peaks, int ionizationMode,
            double mzAbs, double mzPpm);

        [OperationContract]
        double Score(IEnumerable<Tuple<double, double>> spectrumPeaks,
            IEnumerable<Tuple<double, double, double>> matchedFragments, double compoundTotalBondEnergy);

        /// <summary>
        /// It has no OperationContract, so it is not exposed over the channel and only in-process
        /// callers can reach it.
        /// </summary>
        void WaitToClose();
    }
}
