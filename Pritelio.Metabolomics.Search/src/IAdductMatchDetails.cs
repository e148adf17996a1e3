/*
 * A read-only view of one adduct's experiment peaks and its theoretical and database fragment
 * matches.
 */
using System;
using System.Collections.Generic;

namespace Pritelio.Metabolomics.Search
{
  public interface IAdductMatchDetails
  {
    IEnumerable<Tuple<double, double>> ExperimentPeaks { get; }

    IEnumerable<IMatchedFragment> TheoreticalFragments { get; }

    IEnumerable<IMsmsFragmentMatch> DatabasePeaks { get; }
  }
}
