/*
 * Converts a ChemSpiderSearchProfile to and from an XML "Profile" element. Serialize writes the
 * name, a fixed version of 4, the mass error, fragment mass error and isotope similarity
 * tolerances, the database list and the elemental composition filter. Deserialize reads these
 * back, using ParseTolerance for each tolerance. It requires Name and MassError, but takes
 * FragmentMassError, ElementalComposition or IsotopeSimilarity from the first profile of
 * GetDefault when that element is absent, so XML lacking those sections still loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using Extensions.SharedComponents.Persistence;
using Pritelio.Metabolomics.Search;

namespace ChemSpider
{
    public class ChemSpiderSerializer : ISerializer<ChemSpiderSearchProfile>
    {
        public XElement Serialize(ChemSpiderSearchProfile profile)
        {
            // Each database string becomes its own Database child, and each filter entry writes
            // itself through ToXElement, which ElementConfiguration.FromXElement reads back in
            // Deserialize.
            return new XElement("Profile",
                                new XAttribute("Name", profile.Name),
                                new XAttribute("Version", 4),
                                new XElement("MassError",
                                             new XAttribute("value", profile.MassError.Value),
                                             new XAttribute("type", profile.MassError.Type),
                                             new XAttribute("enabled", profile.MassError.Enabled)),
                                new XElement("FragmentMassError",
                                             new XAttribute("value", profile.FragmentMassError.Value),
                                             new XAttribute("type", profile.FragmentMassError.Type),
                                             new XAttribute("enabled", profile.FragmentMassError.Enabled)),
                                new XElement("Databases",
                                             profile.Databases.Select(d => new XElement("Database", d))),
                                new XElement("ElementalComposition", 
                                    new XAttribute("enabled", profile.IsElementalCompositionFilterEnabled),
                                    profile.ElementalCompositionFilter.Select(e => e.ToXElement())),
                                new XElement("IsotopeSimilarity",
                                             new XAttribute("value", profile.IsotopeSimilarity.Value),
                                             new XAttribute("type", profile.IsotopeSimilarity.Type),
                                             new XAttribute("enabled", profile.IsotopeSimilarity.Enabled))
                               );
        }

        /// <summary>
        /// All three attributes must be present, since .Value is read on each without a null check.
        /// XmlConvert parses the XML Schema forms: "true" or "1" for enabled, and a
        /// culture-independent number such as "0.5" for value.
        /// </summary>
        static Tolerance ParseTolerance(XElement element)
        {
            return new Tolerance(XmlConvert.ToBoolean(element.Attribute("enabled").Value),
                                 XmlConvert.ToDouble(element.Attribute("value").Value),
                                 ToleranceType.FromName(element.Attribute("type").Value));
        }

        public ChemSpiderSearchProfile Deserialize(XElement element)
        {
            string name = element.Attribute("Name").Value;
            Tolerance massError = ParseTolerance(element.XPathSelectElement("MassError"));
            // A missing Databases element yields an empty array rather than an error.
            string[] databases = element.XPathSelectElements("Databases/Database")
                                               .Select(x => x.Value)
                                               .ToArray();
            
            var fragmentMassErrorElement = element.XPathSelectElement("FragmentMassError");
            // GetDefault creates a new default profile on each call, so each fallback here and
            // below builds a separate default instance.
            Tolerance fragmentMassError = fragmentMassErrorElement == null ? GetDefault().First().FragmentMassError : ParseTolerance(fragmentMassErrorElement);

            // The enabled flag and the element list always come from the same source, either both
            // from the default profile or both from the XML.
            bool isElementalCompositionEnabled;
            IList<ElementConfiguration> elementalComposition;
            var elementalCompositionElement = element.XPathSelectElement("ElementalComposition");
            if (elementalCompositionElement == null)
            {
                var defaultProfile = GetDefault().First();
                isElementalCompositionEnabled = defaultProfile.IsElementalCompositionFilterEnabled;
                elementalComposition = defaultProfile.ElementalCompositionFilter;
            }
            else
            {
                isElementalCompositionEnabled = XmlConvert.ToBoolean(elementalCompositionElement.Attribute("enabled").Value);
                // Only direct children named Element are read. An ElementalComposition element
                // with no children gives an empty filter whose enabled flag still comes from its
                // attribute.
                elementalComposition = elementalCompositionElement.Elements("Element")
                                                                  .Select(ElementConfiguration.FromXElement)
                                                                  .ToArray();
            }

            var isotopeSimilarityElement = element.XPathSelectElement("IsotopeSimilarity");
            Tolerance isotopeSimilarity = isotopeSimilarityElement == null ? GetDefault().First().IsotopeSimilarity : ParseTolerance(isotopeSimilarityElement);

            return new ChemSpiderSearchProfile(name, massError, fragmentMassError, databases, isElementalCompositionEnabled, elementalComposition, isotopeSimilarity);
        }

        public IEnumerable<ChemSpiderSearchProfile> GetDefault() 
        { 
            // This is an iterator, so CreateDefault runs only when the sequence is enumerated, and
            // again for every new enumeration.
            yield return ChemSpiderSearchProfile.CreateDefault();
        }
    }
}
