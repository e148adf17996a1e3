/*
 * Holds one adduct's experiment peaks together with either its matched theoretical fragments or
 * its database spectrum matches. Each public constructor takes the experiment peaks and at most
 * one of the other two sequences. It fills in the missing sequence with an empty one before
 * passing all three to the private constructor. So a property returns null only if the caller
 * passed null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pritelio.Metabolomics.Search
{
  public class AdductMatchDetails : IAdductMatchDetails
  {
    private readonly IEnumerable<Tuple<double, double>> experimentPeaks;
    private readonly IEnumerable<IMsmsFragmentMatch> databasePeaks;
    private readonly IEnumerable<IMatchedFragment> theoreticalFragments;

    public AdductMatchDetails(IEnumerable<Tuple<double, double>> experimentPeaks): this(experimentPeaks, Enumerable.Empty<IMsmsFragmentMatch>(), Enumerable.Empty<IMatchedFragment>()) { }

    /// <summary>
    /// This overload and the next take the same number of arguments and differ only in the element
    /// type of the second sequence, so a bare null second argument makes the call ambiguous.
    /// </summary>
    public AdductMatchDetails(IEnumerable<Tuple<double, double>> experimentPeaks, IEnumerable<IMatchedFragment> matchedTheoreticalFragments) : this(experimentPeaks, Enumerable.Empty<IMsmsFragmentMatch>(), matchedTheoreticalFragments) { }

    public AdductMatchDetails(IEnumerable<Tuple<double, double>> experimentPeaks, IEnumerable<IMsmsFragmentMatch> databasePeaks) : this(experimentPeaks, databasePeaks, Enumerable.Empty<IMatchedFragment>()) { }

    private AdductMatchDetails(IEnumerable<Tuple<double, double>> experimentPeaks, IEnumerable<IMsmsFragmentMatch> databasePeaks, IEnumerable<IMatchedFragment> theoreticalFragments)
    {
      // The sequences are stored as given and never enumerated here, so a deferred query runs
      // again each time a property is enumerated.
      this.experimentPeaks = experimentPeaks;
      this.databasePeaks = databasePeaks;
      this.theoreticalFragments = theoreticalFragments;
    }

    public IEnumerable<Tuple<double, double>> ExperimentPeaks { get { return experimentPeaks; } }

    public IEnumerable<IMatchedFragment> TheoreticalFragments { get { return theoreticalFragments; } }

    public IEnumerable<IMsmsFragmentMatch> DatabasePeaks { get { return databasePeaks; } }
  }
}
