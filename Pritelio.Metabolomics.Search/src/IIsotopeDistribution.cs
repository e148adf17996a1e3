/*
 * An isotope pattern given as normalised intensities plus a base peak intensity.
 */
using System.Collections.Generic;

namespace Pritelio.Metabolomics.Search
{
  public interface IIsotopeDistribution
  {
    IEnumerable<double> NormalisedIntensities { get; }

    double BasePeakIntensity { get; }
  }
}
