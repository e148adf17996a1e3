/*
 * Creates the mass-spec SOAP client on a binding with a larger message cap and longer timeouts.
 * Its address comes from the MassSpecApiUrl setting.
 */
using ChemSpider.ChemSpiderMassSpecApiService;
using System;

namespace ChemSpider
{
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    public class TolerantMassSpecApiSoapClient : MassSpecAPISoapClient
    {
        public TolerantMassSpecApiSoapClient()
            : base(CreateTolerantBinding(), new EndpointAddress(Properties.Settings.Default.MassSpecApiUrl))
        {
        }
        internal static Binding CreateTolerantBinding()
        {
            var binding = new BasicHttpBinding();
            // 2^24 = 16,777,216 bytes (16 MiB); a larger response is rejected.
            binding.MaxReceivedMessageSize = (long)Math.Pow(2, 24); 
            // Receiving may take 30 minutes; the other phases get 5 minutes each.
            binding.ReceiveTimeout = TimeSpan.FromMinutes(30);
            binding.SendTimeout = TimeSpan.FromMinutes(5);
            binding.OpenTimeout = TimeSpan.FromMinutes(5);
            binding.CloseTimeout = TimeSpan.FromMinutes(5);
            return binding;
        }
    }
}
