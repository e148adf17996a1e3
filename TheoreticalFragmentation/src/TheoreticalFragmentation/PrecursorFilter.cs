using System.Collections.Generic;
using System.Linq;
using Pritelio.Metabolomics.Search;

namespace TheoreticalFragmentation
{
    /// <summary>
    ///  Seperates matched precursors from identified peaks and matched fragments
    /// </summary>
    public class PrecursorFilter
    {
        private readonly IEnumerable<IExperimentPeak> filteredSpectrumPeaks;

        private readonly IEnumerable<IMatchedFragment> filteredMatchedFragments;

        public PrecursorFilter(IEnumerable<double> adductedPrecusorMzs, IAggregatedMatches aggregatedMatches, double neutralMass, int ionizationMode, IRange range)
        {
            var precursorMzs = adductedPrecusorMzs.Concat(new[] { neutralMass + AdductedFragmentCalculator.ElectronLossOrGainShift(ionizationMode) }).ToArray();

            var unfilteredSet = aggregatedMatches.ExperimentPeaks
                                       .Where(x => !MatchesAnyPrecursorMz(precursorMzs, x.MZ, range))
                                       .Where(x => x.FragmentMatch == null ||
                                                   !MatchesAnyPrecursorMz(precursorMzs, x.FragmentMatch.FragmentMz, range)).ToArray();

            this.filteredSpectrumPeaks = unfilteredSet;
            this.filteredMatchedFragments = unfilteredSet.Where(x => x.FragmentMatch != null)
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

        static bool MatchesAnyPrecursorMz(IEnumerable<double> precursorMzs, double mzToCompare, IRange range)
        {
            return precursorMzs.Any(precursorMz => range.WithinRange(mzToCompare, precursorMz));
        }
    }
}
