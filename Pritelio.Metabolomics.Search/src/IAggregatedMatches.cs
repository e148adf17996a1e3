/*
 * The combined peaks and database matches returned by the engine's AdductAggregator.
 */
using System.Collections.Generic;

namespace Pritelio.Metabolomics.Search
{
  public interface IAggregatedMatches
  {
    IEnumerable<IExperimentPeak> ExperimentPeaks { get; }

    IEnumerable<IMsmsFragmentMatch> DatabasePeaks { get; }
  }
}
