/*
 * Hosts one service instance on a named pipe and blocks the calling thread for its whole life. The
 * host opens, WaitToClose holds until the instance lets go, and then the host closes. The endpoint
 * address has the same form the application side connects to, so id and pipeNamespace must match
 * what the launcher passed.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace WcfLibrary
{
    public static class ServiceSideServer
    {
        public static void Start(string id, Type serviceType, string pipeNamespace, IRemoteSideService remoteService)
        {
            var baseAddress = new Uri("pipe://localhost:8000/wcfFragmentationService/" + id);
            // Passing an object rather than a type makes the host serve that single instance for
            // every call.
            var serviceHost = new ServiceHost(remoteService, baseAddress);
            try
            {
                var binding = new NetNamedPipeBinding(NetNamedPipeSecurityMode.None)
                {
                    SendTimeout = TimeSpan.MaxValue,
                    ReceiveTimeout = TimeSpan.MaxValue,
                    MaxReceivedMessageSize = int.MaxValue,
                    MaxBufferSize = int.MaxValue,
                    MaxBufferPoolSize = int.MaxValue,
                    ReaderQuotas =
                    {
                        MaxArrayLength = int.MaxValue,
                        MaxBytesPerRead = int.MaxValue,
                        MaxStringContentLength = int.MaxValue,
                    }
                    
                };
                serviceHost.AddServiceEndpoint(serviceType, binding, "net.pipe://localhost/" + pipeNamespace + "/" + id);

                var serviceMetadataBehavior = new ServiceMetadataBehavior { HttpGetEnabled = false };

                serviceHost.Description.Behaviors.Add(serviceMetadataBehavior);

                serviceHost.Open();

                remoteService.WaitToClose();

                serviceHost.Close();
            }
            finally
            {
                // Disposing here also covers the case where Open or WaitToClose throws, so the
                // pipe is released.
                if (serviceHost != null)
                    ((IDisposable)serviceHost).Dispose();
            }
        }
    }
}
