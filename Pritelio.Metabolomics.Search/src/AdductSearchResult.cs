/*
 * Holds one feature matched as a named adduct, together with the neutral mass measured for it,
 * which may be null. The fragment and MS/MS match lists start empty rather than null and can be
 * replaced.
 */
using System.Collections.Generic;
using System.Linq;

namespace Pritelio.Metabolomics.Search
{
  public class AdductSearchResult : IAdductSearchResult
  {
    private readonly ISearchableFeature feature;
    private readonly double? measuredNeutralMass;
    private readonly string adductName;

    public AdductSearchResult(ISearchableFeature feature, double? measuredNeutralMass, string adductName)
    {
      this.feature = feature;
      this.measuredNeutralMass = measuredNeutralMass;
      this.adductName = adductName;
      // Empty sequences let readers enumerate without a null check until a caller sets real
      // matches.
      MatchedFragments = Enumerable.Empty<IMatchedFragment>();
      MatchedMsms = Enumerable.Empty<IMsmsFragmentMatch>();
    }

    public ISearchableFeature Feature { get { return feature; } }

    public double? MeasuredNeutralMass { get { return measuredNeutralMass; } }

    public string AdductName { get { return adductName; } }

    public IEnumerable<IMatchedFragment> MatchedFragments { get; set; }

    public IEnumerable<IMsmsFragmentMatch> MatchedMsms { get; set; }
  }
}
