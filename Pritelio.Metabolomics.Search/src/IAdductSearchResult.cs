/*
 * The result for one adduct of a feature. The two match lists have setters, so they can be
 * replaced after the result exists.
 */
using System.Collections.Generic;

namespace Pritelio.Metabolomics.Search
{
  public interface IAdductSearchResult
  {
    ISearchableFeature Feature { get; }

    double? MeasuredNeutralMass { get; }

    string AdductName { get; }

    IEnumerable<IMatchedFragment> MatchedFragments { get; set; }

    IEnumerable<IMsmsFragmentMatch> MatchedMsms { get; set; }
  }
}
