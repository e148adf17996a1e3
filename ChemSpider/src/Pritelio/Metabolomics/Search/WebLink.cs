using System.Collections.Generic;
using System.Diagnostics;

namespace Pritelio.Metabolomics.Search
{
    /// <summary>
    /// Opens the plug-in's named web pages in the browser.
    /// </summary>
    public static class WebLink
    {
        // example.com holds the place of the tagging FAQ's address.
        private static readonly IDictionary<string, string> links = new Dictionary<string, string>
            {
                { "ChemSpider", "http://www.chemspider.com/" },
                { "TaggingFaq", "http://www.example.com/faq/tagging" },
            };

        public static void Open<TPlugin>(string linkKey)
        {
            Process.Start(links[linkKey]);
        }
    }
}
