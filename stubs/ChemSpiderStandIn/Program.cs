// Stand-in for ChemSpider's Search and MassSpecAPI SOAP services and for the vendor's ChemSpider
// key service, on this machine. Usage: ChemSpiderStandIn.exe PORT
using System;
using System.Threading;

namespace ChemSpiderStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var port = int.Parse(args[0]);
            using (var server = new StandInServer(port))
            {
                server.Start();
                Console.WriteLine("ChemSpider stand-in on http://localhost:{0}/ (Search.asmx, MassSpecAPI.asmx, keys/chemspider)", port);
                new ManualResetEvent(false).WaitOne();
            }
        }
    }
}
