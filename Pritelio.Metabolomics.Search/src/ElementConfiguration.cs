/*
 * Holds one element's allowed count range, checked on construction. It converts to and from an
 * Element XML element with symbol, minimum and maximum attributes.
 */
using System;
using System.Xml;
using System.Xml.Linq;

namespace Pritelio.Metabolomics.Search
{
  /// <summary>
  /// The range of counts allowed for one element in an elemental composition filter.
  /// </summary>
  public class ElementConfiguration
  {
    private readonly string symbol;
    private readonly int minimumCount;
    private readonly int maximumCount;

    public ElementConfiguration(string symbol, int minimumCount, int maximumCount)
    {
      if (string.IsNullOrEmpty(symbol)) throw new ArgumentException("An element symbol is required.", "symbol");
      if (minimumCount < 0) throw new ArgumentOutOfRangeException("minimumCount");
      // After these checks 0 <= minimum <= maximum holds, so ("C", 0, 0) is allowed and ("C", 3,
      // 2) throws.
      if (maximumCount < minimumCount) throw new ArgumentOutOfRangeException("maximumCount");

      this.symbol = symbol;
      this.minimumCount = minimumCount;
      this.maximumCount = maximumCount;
    }

    public string Symbol { get { return symbol; } }

    public int MinimumCount { get { return minimumCount; } }

    public int MaximumCount { get { return maximumCount; } }

    public XElement ToXElement()
    {
      // The ints become attribute text through XmlConvert's culture-independent format, which
      // FromXElement reads back.
      return new XElement("Element",
                          new XAttribute("symbol", symbol),
                          new XAttribute("minimum", minimumCount),
                          new XAttribute("maximum", maximumCount));
    }

    public static ElementConfiguration FromXElement(XElement element)
    {
      // A missing attribute makes Attribute return null, so .Value throws NullReferenceException.
      // Non-numeric text throws from XmlConvert, and an out-of-range pair throws from the
      // constructor.
      return new ElementConfiguration(element.Attribute("symbol").Value,
                                      XmlConvert.ToInt32(element.Attribute("minimum").Value),
                                      XmlConvert.ToInt32(element.Attribute("maximum").Value));
    }
  }
}
