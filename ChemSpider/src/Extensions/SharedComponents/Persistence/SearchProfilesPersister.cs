using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Extensions.SharedComponents.Persistence
{
    /// <summary>
    /// Keeps search profiles in an XML file in the user's application data folder; gives the
    /// serializer's defaults while the file does not exist.
    /// </summary>
    public class SearchProfilesPersister<T> : IPersister<T>
    {
        private readonly string path;
        private readonly ISerializer<T> serializer;

        public SearchProfilesPersister(string fileName, ISerializer<T> serializer)
        {
            this.path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Pritelio", fileName);
            this.serializer = serializer;
        }

        public IEnumerable<T> Load()
        {
            if (!File.Exists(path)) return serializer.GetDefault().ToList();

            return XDocument.Load(path).Root.Elements().Select(serializer.Deserialize).ToList();
        }

        public void Save(IEnumerable<T> items)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            new XDocument(new XElement("Profiles", items.Select(serializer.Serialize))).Save(path);
        }
    }
}
