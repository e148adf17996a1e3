/*
 * Starts a fragmentation service from the given path and extra arguments through
 * ApplicationSideServer.Start. It then forwards Fragment and Score calls to the resulting client.
 * Start failures of two kinds are rethrown as RemoteServerFailedToStartException carrying the
 * service path. The cancellation token is stored only after the start succeeds. Only Fragment
 * registers the token to abort the client, and Dispose hands the token to SafelyDispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.ServiceModel;
using System.Threading;
using WcfLibrary;

namespace WcfFragmentationClient
{
    public sealed class ApplicationSideFragmenter : IDisposable
    {
        readonly RemoteSideFragmenterClient fragmenter;
        readonly CancellationToken cancellationToken;

        public ApplicationSideFragmenter(FileSystemInfo servicePath, string additionalCommandLineArguments, CancellationToken cancellationToken)
        {
            // Only Win32Exception and EndpointNotFoundException are wrapped; any other start
            // exception propagates unchanged.
            try
            {
                // The factory lambda builds the client from the binding and endpoint. The last
                // delegate calls WaitForFragmentations on that client.
                fragmenter = ApplicationSideServer.Start<IRemoteSideFragmenter, RemoteSideFragmenterClient>(
                    servicePath.FullName,
                    additionalCommandLineArguments,
                    "wcfFragmentationService",
                    (binding, endpoint) => new RemoteSideFragmenterClient(binding, endpoint),
                    client => client.WaitForFragmentations());
            }
            catch (Win32Exception exception)
            {
                throw new RemoteServerFailedToStartException(string.Format(CultureInfo.CurrentCulture, "Could not start fragmentation service {0}: Win32 exception", servicePath.FullName), exception);
            }
            catch (EndpointNotFoundException exception)
            {
                throw new RemoteServerFailedToStartException(string.Format(CultureInfo.CurrentCulture, "Could not start fragmentation service {0}: Endpoint not found", servicePath.FullName), exception);
            }
            this.cancellationToken = cancellationToken;
        }

        public RemoteSideFragmentationResult[] Fragment(string candidatesSdf, string peaks, int ionizationMode, double mzAbs, double mzPpm)
        {
            // A cancel aborts the running call, which then ends in an OperationCanceledException.
            using (cancellationToken.Register(fragmenter.Abort))
            {
                // A CommunicationException with no cancel requested passes through as is, so real
                // connection faults are not reported as cancellations.
                try
                {
                    return fragmenter.Fragment(candidatesSdf, peaks, ionizationMode, mzAbs, mzPpm);
                }
                catch (CommunicationException) when (cancellationToken.IsCancellationRequested)
                {
                    throw new OperationCanceledException(cancellationToken);
                }
            }
        }

        public double Score(IEnumerable<Tuple<double, double>> spectrumPeaks, IEnumerable<Tuple<double, double, double>> matchedFragments, double compoundTotalBondEnergy)
        {
            // No token is registered here, so a cancel does not abort a running Score call.
            return fragmenter.Score(spectrumPeaks, matchedFragments, compoundTotalBondEnergy);
        }

        public void Dispose()
        {
            fragmenter.SafelyDispose(cancellationToken);
        }
    }
}
