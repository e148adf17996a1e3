/*
 * Creates the search SOAP client on a binding with a larger message cap and longer timeouts. Its
 * address comes from the SearchApiUrl setting.
 */
using ChemSpider.ChemSpiderSearchApiService;
using System;

namespace ChemSpider
{
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    public class TolerantSearchSoapClient : SearchSoapClient
    {
        private static Binding CreateTolerantBinding()
        {
            var binding = new BasicHttpBinding();
            // 2^24 = 16,777,216 bytes (16 MiB) is the largest response accepted.
            binding.MaxReceivedMessageSize = (long)Math.Pow(2, 24);
            // Receiving may take 20 minutes; the other phases get 2 minutes each.
            binding.ReceiveTimeout = TimeSpan.FromMinutes(20);
            binding.SendTimeout = TimeSpan.FromMinutes(2);
            binding.OpenTimeout = TimeSpan.FromMinutes(2);
            binding.CloseTimeout = TimeSpan.FromMinutes(2);
            return binding;
        }

        public TolerantSearchSoapClient()
            : base(CreateTolerantBinding(), new EndpointAddress(Properties.Settings.Default.SearchApiUrl))
        {
        }
    }
}
