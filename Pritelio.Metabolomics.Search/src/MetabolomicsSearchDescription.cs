/*
 * Holds a search description as two ordered key-value tables plus a list of keys marked sensitive;
 * the constructor keeps the given references, and the properties return them as they are.
 */
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Pritelio.Metabolomics.Search
{
  public class MetabolomicsSearchDescription : IMetabolomicsSearchDescription
  {
    private readonly OrderedDictionary description;
    private readonly OrderedDictionary details;
    /// <summary>
    /// Not checked against either table's keys; null is kept as given.
    /// </summary>
    private readonly IEnumerable<string> sensitiveKeys;

    public MetabolomicsSearchDescription(OrderedDictionary description, OrderedDictionary details, IEnumerable<string> sensitiveKeys)
    {
      this.description = description;
      this.details = details;
      this.sensitiveKeys = sensitiveKeys;
    }

    public OrderedDictionary Description { get { return description; } }

    public OrderedDictionary Details { get { return details; } }

    public IEnumerable<string> SensitiveKeys { get { return sensitiveKeys; } }
  }
}
