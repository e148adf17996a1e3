using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Pritelio.Metabolomics.Search
{
  /// <summary>
  /// Accepts a formula whose elements are all in the filter, each with a count within its range.
  /// </summary>
  public class ElementalCompositionFilter
  {
    private static readonly Regex elementCount = new Regex(@"([A-Z][a-z]?)(\d*)");

    private readonly IEnumerable<ElementConfiguration> elements;

    public ElementalCompositionFilter(IEnumerable<ElementConfiguration> elements)
    {
      this.elements = elements;
    }

    public bool Matches(string formula)
    {
      var counts = ElementCounts(formula);
      return counts.Keys.All(symbol => elements.Any(e => e.Symbol == symbol))
             && elements.All(e =>
                               {
                                 int count;
                                 counts.TryGetValue(e.Symbol, out count);
                                 return count >= e.MinimumCount && count <= e.MaximumCount;
                               });
    }

    /// <summary>
    /// The count of each element in a formula such as "C6H12O6"; characters other than element symbols and counts are skipped.
    /// </summary>
    internal static IDictionary<string, int> ElementCounts(string formula)
    {
      var counts = new Dictionary<string, int>();
      foreach (Match match in elementCount.Matches(formula))
      {
        int count;
        counts.TryGetValue(match.Groups[1].Value, out count);
        counts[match.Groups[1].Value] = count + (match.Groups[2].Length == 0 ? 1 : int.Parse(match.Groups[2].Value));
      }
      return counts;
    }
  }
}
