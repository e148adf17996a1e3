// Stand-in for ChemSpider's Search and MassSpecAPI SOAP services (the operations the plug-in calls:
// GetDatabases, SearchByMassAsync, GetAsyncSearchStatusAndCount, GetAsyncSearchResult,
// GetExtendedMolCompoundInfoArray), answered from compounds.sdf beside this assembly with masses
// computed from the formulas; and for the vendor's ChemSpider key service, which as a licence
// server refuses every request.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace ChemSpiderStandIn
{
    public class StandInServer : IDisposable
    {
        private static readonly XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace cs = "http://www.chemspider.com/";
        private static readonly Dictionary<string, double> monoisotopicMasses = new Dictionary<string, double>
        {
            { "H", 1.00782503207 }, { "C", 12.0 }, { "N", 14.0030740048 }, { "O", 15.99491461956 },
            { "P", 30.97376163 }, { "S", 31.97207100 },
        };

        private readonly HttpListener listener = new HttpListener();
        private readonly List<Compound> compounds;
        private readonly ConcurrentDictionary<string, SearchRequest> requests = new ConcurrentDictionary<string, SearchRequest>();

        public StandInServer(int port)
        {
            listener.Prefixes.Add(string.Format("http://localhost:{0}/", port));
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "compounds.sdf");
            compounds = File.ReadAllText(file).Split(new[] { "$$$$" }, StringSplitOptions.None)
                .Where(record => record.Contains("M  END"))
                .Select(Compound.Parse)
                .ToList();
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
                    ThreadPool.QueueUserWorkItem(_ => Handle(context));
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Handle(HttpListenerContext context)
        {
            var path = context.Request.Url.AbsolutePath;
            if (path == "/keys/chemspider")
            {
                Respond(context, 403, "text/plain", "No ChemSpider key: the licence for this dongle does not cover ChemSpider searches.");
                return;
            }
            if (!path.EndsWith(".asmx") || context.Request.HttpMethod != "POST")
            {
                Respond(context, 404, "text/plain", "Not found");
                return;
            }
            try
            {
                var operation = XDocument.Load(context.Request.InputStream).Descendants(soap + "Body").Elements().First();
                var name = operation.Name.LocalName;
                var result = new XElement(cs + (name + "Result"), Answer(name, operation));
                Respond(context, 200, "text/xml; charset=utf-8", Envelope(new XElement(cs + (name + "Response"), result)));
            }
            catch (Exception ex)
            {
                Respond(context, 500, "text/xml; charset=utf-8", Envelope(new XElement(soap + "Fault",
                    new XElement("faultcode", "soap:Client"), new XElement("faultstring", ex.Message))));
            }
        }

        private object Answer(string operation, XElement request)
        {
            Func<string, string> arg = name => (string)request.Element(cs + name);
            if (operation == "GetDatabases")
            {
                return compounds.SelectMany(c => c.DataSources).Distinct().OrderBy(d => d).Select(d => new XElement(cs + "string", d));
            }
            if (string.IsNullOrEmpty(arg("token"))) throw new ArgumentException("Unauthorized web service usage: no security token.");
            SearchRequest search;
            switch (operation)
            {
                case "SearchByMassAsync":
                    var mass = double.Parse(arg("mass"), CultureInfo.InvariantCulture);
                    var range = double.Parse(arg("range"), CultureInfo.InvariantCulture);
                    var dbs = request.Element(cs + "dbs").Elements().Select(e => e.Value).ToList();
                    var unknown = dbs.Where(d => !compounds.Any(c => c.DataSources.Contains(d))).ToList();
                    search = new SearchRequest
                    {
                        Failure = unknown.Any() ? "Unknown data source: " + string.Join(", ", unknown) : null,
                        Ids = compounds.Where(c => Math.Abs(c.Mass - mass) <= range && (dbs.Count == 0 || c.DataSources.Any(dbs.Contains)))
                            .Select(c => c.Csid).ToArray(),
                    };
                    var rid = Guid.NewGuid().ToString();
                    requests[rid] = search;
                    return rid;
                case "GetAsyncSearchStatusAndCount":
                    requests.TryGetValue(arg("rid"), out search);
                    var status = search == null ? "Unknown" : search.Failure != null ? "Failed"
                        : Interlocked.Increment(ref search.Polls) == 1 ? "Processing" : "ResultReady";
                    return new object[]
                    {
                        new XElement(cs + "Count", status == "ResultReady" ? search.Ids.Length : 0),
                        new XElement(cs + "Status", status),
                        new XElement(cs + "Progress", status == "ResultReady" ? 1 : 0),
                        new XElement(cs + "Message", search == null ? "Unknown request id" : search.Failure ?? ""),
                        new XElement(cs + "Elapsed", search == null ? 0 : (DateTime.UtcNow - search.Created).TotalSeconds),
                    };
                case "GetAsyncSearchResult":
                    if (!requests.TryGetValue(arg("rid"), out search) || search.Failure != null) throw new ArgumentException("No results for request " + arg("rid"));
                    return search.Ids.Select(id => new XElement(cs + "int", id));
                case "GetExtendedMolCompoundInfoArray":
                    var csids = request.Element(cs + "CSIDs").Elements().Select(e => (int)e).ToList();
                    return compounds.Where(c => csids.Contains(c.Csid)).Select(c => new XElement(cs + "ExtendedMolCompoundInfo",
                        new XElement(cs + "CSID", c.Csid),
                        new XElement(cs + "MOL2d", c.Molfile),
                        new XElement(cs + "DataSourceCount", c.DataSources.Length),
                        new XElement(cs + "MF", Regex.Replace(c.Formula, "([0-9]+)", "_{$1}")),
                        new XElement(cs + "MonoisotopicMass", c.Mass),
                        new XElement(cs + "CommonName", c.Name)));
                default:
                    throw new ArgumentException("The stand-in does not answer " + operation);
            }
        }

        private static string Envelope(XElement body)
        {
            return new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap), new XElement(soap + "Body", body)).ToString(SaveOptions.DisableFormatting);
        }

        private static void Respond(HttpListenerContext context, int status, string contentType, string body)
        {
            var bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private class SearchRequest
        {
            public readonly DateTime Created = DateTime.UtcNow;
            public int[] Ids;
            public string Failure;
            public int Polls;
        }

        private class Compound
        {
            public int Csid;
            public string Name, Formula, Molfile;
            public string[] DataSources;
            public double Mass;

            public static Compound Parse(string record)
            {
                record = record.TrimStart('\r', '\n');
                var fields = Regex.Matches(record, @"^> *<(\w+)>\r?\n(.*?)\r?$", RegexOptions.Multiline).Cast<Match>()
                    .ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
                var formula = fields["FORMULA"];
                return new Compound
                {
                    Csid = int.Parse(fields["CSID"]),
                    Name = fields["NAME"],
                    Formula = formula,
                    Molfile = record.Substring(0, record.IndexOf("M  END") + 6) + "\n",
                    DataSources = fields["DATA_SOURCES"].Split(';'),
                    Mass = Regex.Matches(formula, "([A-Z][a-z]?)([0-9]*)").Cast<Match>()
                        .Sum(m => monoisotopicMasses[m.Groups[1].Value] * (m.Groups[2].Value == "" ? 1 : int.Parse(m.Groups[2].Value))),
                };
            }
        }
    }
}
