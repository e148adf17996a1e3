/*
 * Implements the fragmenter as one shared service instance that accepts concurrent calls. A client
 * calls WaitForFragmentations first, which lifts that channel's operation timeout and hooks its
 * Closed event. WaitToClose then blocks its caller until a hooked channel closes. Fragment and
 * Score each build new MetFragNET objects on every call, so the two operations share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using MetFragNET;
using MetFragNET.Results;
using WcfLibrary;

namespace WcfFragmentationService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single,IncludeExceptionDetailInFaults=true,MaxItemsInObjectGraph = int.MaxValue, ConcurrencyMode=ConcurrencyMode.Multiple)]
    public class RemoteSideFragmenterService : IRemoteSideFragmenter, IRemoteSideService
    {
        /// <summary>
        /// It is never reset, so after the first hooked channel closes, every WaitToClose call
        /// returns at once.
        /// </summary>
        private readonly ManualResetEvent channelClosed=new ManualResetEvent(false);

        public void WaitForFragmentations()
        {
            OperationContext.Current.Channel.OperationTimeout = TimeSpan.MaxValue;
            OperationContext.Current.Channel.Closed += Channel_Closed;
        }

        public RemoteSideFragmentationResult[] Fragment(string candidatesSdf, string peaks, int ionizationMode,
            double mzAbs, double mzPpm)
        {
            var metFrag = new global::MetFragNET.MetFrag(candidatesSdf);
            // The default token cannot be cancelled, so once a run starts it goes to completion or
            // throws.
            return metFrag.metFrag(double.MaxValue, peaks, ionizationMode, mzAbs, mzPpm, default(CancellationToken)).Select(row =>
            {
                return new RemoteSideFragmentationResult(row);
            }).ToArray();
        }

        public double Score(IEnumerable<Tuple<double, double>> spectrumPeaks,
            IEnumerable<Tuple<double, double, double>> matchedFragments, double compoundTotalBondEnergy)
        {
            // The peaks are turned into a list before scoring, while the matched fragments are
            // passed through as given.
            return new MetFragNET.Scoring.Scorer().Score(spectrumPeaks.ToList(), matchedFragments,
                compoundTotalBondEnergy);
        }

        private void Channel_Closed(object sender, EventArgs e)
        {
            channelClosed.Set();
        }

        public void WaitToClose()
        {
            channelClosed.WaitOne();
        }
    }
}
