/*
 * Drops spectrum peaks that sit at a precursor m/z, judged either by the peak's own m/z or by its
 * matched fragment's m/z, and exposes the surviving peaks and their fragment matches. The
 * precursor list is the given adducted m/z values plus the neutral mass shifted by the electron
 * mass for the ionization mode. The supplied range decides what counts as a match.
 */
using System.Collections.Generic;
using System.Linq;
using Pritelio.Metabolomics.Search;

namespace TheoreticalFragmentation
{
    /// <summary>
    ///  Separates matched precursors from identified peaks and matched fragments
    /// </summary>
    public class PrecursorFilter
    {
        private readonly IEnumerable<IExperimentPeak> filteredSpectrumPeaks;

        private readonly IEnumerable<IMatchedFragment> filteredMatchedFragments;

        public PrecursorFilter(IEnumerable<double> adductedPrecursorMzs, IAggregatedMatches aggregatedMatches, double neutralMass, int ionizationMode, IRange range)
        {
            // For example, neutral mass 180 in mode 1 adds 180.0005486. The array is built once
            // and then checked against every peak.
            var precursorMzs = adductedPrecursorMzs.Concat(new[] { neutralMass + AdductedFragmentCalculator.ElectronLossOrGainShift(ionizationMode) }).ToArray();

            // A peak with no fragment match is kept when its own m/z misses every precursor.
            var filteredPeaks = aggregatedMatches.ExperimentPeaks
                                       .Where(x => !MatchesAnyPrecursorMz(precursorMzs, x.MZ, range))
                                       .Where(x => x.FragmentMatch == null ||
                                                   !MatchesAnyPrecursorMz(precursorMzs, x.FragmentMatch.FragmentMz, range)).ToArray();

            this.filteredSpectrumPeaks = filteredPeaks;
            // A lazy projection over the fixed filtered array, so each enumeration yields the same
            // fragments.
            this.filteredMatchedFragments = filteredPeaks.Where(x => x.FragmentMatch != null)
                                               .Select(x => x.FragmentMatch);
        }

        public IEnumerable<IExperimentPeak> FilteredSpectrumPeaks
        {
            get { return this.filteredSpectrumPeaks; }
        }

        public IEnumerable<IMatchedFragment> FilteredMatchedFragments
        {
            get { return this.filteredMatchedFragments; }
        }

        /// <summary>
        /// Returns true at the first precursor within range. The list is never empty, because the
        /// neutral entry is always appended.
        /// </summary>
        static bool MatchesAnyPrecursorMz(IEnumerable<double> precursorMzs, double mzToCompare, IRange range)
        {
            return precursorMzs.Any(precursorMz => range.WithinRange(mzToCompare, precursorMz));
        }
    }
}
