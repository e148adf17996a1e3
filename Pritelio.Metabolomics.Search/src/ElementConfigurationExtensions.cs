using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Pritelio.Metabolomics.Search
{
  public static class ElementConfigurationExtensions
  {
    public static string ToSearchDescription(this IEnumerable<ElementConfiguration> elements, string separator, bool hillOrder)
    {
      return elements.ToTruncatedSearchDescription(separator, hillOrder, ": ", int.MaxValue);
    }

    /// <summary>
    /// Renders the ranges as "C: 0–100 H: 0–150 …", ending with "…" past <paramref name="maxElements"/> elements.
    /// In Hill order carbon and hydrogen come first, then the other elements alphabetically.
    /// </summary>
    public static string ToTruncatedSearchDescription(this IEnumerable<ElementConfiguration> elements, string separator = " ", bool hillOrder = true, string countSeparator = ": ", int maxElements = 8)
    {
      var ordered = hillOrder
        ? elements.OrderBy(e => e.Symbol == "C" ? 0 : e.Symbol == "H" ? 1 : 2).ThenBy(e => e.Symbol, System.StringComparer.Ordinal)
        : elements;
      var ranges = ordered.Select(e => string.Format(CultureInfo.CurrentCulture, "{0}{1}{2}\u2013{3}", e.Symbol, countSeparator, e.MinimumCount, e.MaximumCount)).ToArray();
      var description = string.Join(separator, ranges.Take(maxElements));
      return ranges.Length > maxElements ? description + separator + "\u2026" : description;
    }
  }
}
