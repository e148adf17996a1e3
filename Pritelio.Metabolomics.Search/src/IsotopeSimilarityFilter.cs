using System;
using System.Linq;

namespace Pritelio.Metabolomics.Search
{
  /// <summary>
  /// Accepts a measured isotope distribution whose similarity (cosine of the normalised intensities, in percent)
  /// to the theoretical one reaches the minimum.
  /// </summary>
  public class IsotopeSimilarityFilter
  {
    private readonly double minimumSimilarityPercent;

    public IsotopeSimilarityFilter(double minimumSimilarityPercent)
    {
      this.minimumSimilarityPercent = minimumSimilarityPercent;
    }

    public bool Matches(IIsotopeDistribution theoretical, IIsotopeDistribution measured)
    {
      if (theoretical == null || measured == null) return true; // nothing to compare

      var t = theoretical.NormalisedIntensities.ToArray();
      var m = measured.NormalisedIntensities.ToArray();
      var dot = t.Zip(m, (a, b) => a * b).Sum();
      var similarity = 100 * dot / Math.Sqrt(t.Sum(a => a * a) * m.Sum(b => b * b));
      return similarity >= minimumSimilarityPercent;
    }
  }
}
