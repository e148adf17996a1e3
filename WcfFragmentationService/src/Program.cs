/*
 * Starts an unhandled-exception reporter, then hosts one RemoteSideFragmenterService instance
 * through ServiceSideServer, passing the first command-line argument.
 */
using System;
using Pritelio.CustomerService.Reporting;
using WcfLibrary;

namespace WcfFragmentationService
{
    public static class Program
    {
        private static UnhandledExceptionReporter exceptionReporter;

        [STAThread]
        static void Main(string[] args)
        {
            exceptionReporter = new UnhandledExceptionReporter("Fragmentation Service");
            exceptionReporter.Start();
            // With no arguments only the reporter starts and no service is hosted.
            if (args.Length > 0)
                ServiceSideServer.Start(args[0], typeof(IRemoteSideFragmenter),
                    "wcfFragmentationService", new RemoteSideFragmenterService());
        }
    }
}
