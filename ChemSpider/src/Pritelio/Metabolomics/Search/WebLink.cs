using System.Collections.Generic;
using System.Diagnostics;

namespace Pritelio.Metabolomics.Search
{
    /// <summary>
    /// Opens the plug-in's named web pages in the browser.
    /// </summary>
    public static class WebLink
    {
        // The tagging FAQ's address is not known from the code; example.com holds its place.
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
