/*
 * Starts a service executable as a child process and connects to it over a named pipe, retrying
 * until the child's endpoint answers. A new GUID is both the child's first command-line argument
 * and the last segment of the pipe address. The child must therefore host under that id and the
 * same namespace, in the form ServiceSideServer.Start builds.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;
using System.Threading;

namespace WcfLibrary
{
    public static class ApplicationSideServer
    {
        public static TClient Start<TChannel, TClient>(
            string servicePath, 
            string additionalCommandLineArguments, 
            string serviceNamespace,
            Func<Binding, EndpointAddress, TClient> makeClient, 
            Action<TClient> open)
                where TChannel : class
                where TClient : ClientBase<TChannel>
        {
            var sb = new StringBuilder();
            var guid = Guid.NewGuid().ToString();
            sb.Append(guid);
            // A null additionalCommandLineArguments throws here, and an empty one leaves the GUID
            // alone on the command line.
            if (additionalCommandLineArguments.Length > 0)
            {
                sb.Append(" ");
                sb.Append(additionalCommandLineArguments);
            }
            // Disposing the Process frees only its handle, and the child keeps running.
            Process.Start(servicePath, sb.ToString())?.Dispose();

            TClient client = null;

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
            var address = new EndpointAddress("net.pipe://localhost/" + serviceNamespace + "/" + guid);

            // The loop makes at most 200 passes, one second apart, because i++ < 200 holds for i
            // from 0 to 199; a successful open ends the loop early.
            for (var i = 0; client == null && i++ < 200; )
            {
                try
                {
                    Thread.Sleep(TimeSpan.FromSeconds(1));
                    client = makeClient.Invoke(binding, address);

                    foreach (var operation in client.ChannelFactory.Endpoint.Contract.Operations)
                    {
                        var dataContractSerializerOperationBehavior =
                            operation.Behaviors.Find<DataContractSerializerOperationBehavior>();

                        if (dataContractSerializerOperationBehavior != null)
                            dataContractSerializerOperationBehavior.MaxItemsInObjectGraph = int.MaxValue;
                    }

                    open(client);
                }
                catch (EndpointNotFoundException)
                {
                    // Aborts and clears the partial client so the next pass starts fresh.
                    client?.Abort();
                    client = null;
                    // server haven't loaded yet, we'll wait
                }
                catch (FaultException e)
                {
                    // A fault ends the retries at once, rethrown with its message.
                    throw new InvalidOperationException(e.Message, e);
                }
            }
            if (client == null)
                throw new EndpointNotFoundException("Endpoint not found after 200s");
            return client;
        }
    }
}
