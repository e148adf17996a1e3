/*
 * A search profile given as ordered description and details entries, plus the keys marked as
 * sensitive.
 */
using System.Collections.Specialized;
using System.Collections.Generic;

namespace Pritelio.Metabolomics.Search
{
  public interface IMetabolomicsSearchDescription
  {
    OrderedDictionary Description { get; }

    OrderedDictionary Details { get; }

    IEnumerable<string> SensitiveKeys { get; }
  }
}
