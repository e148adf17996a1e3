/*
 * Scores a compound search result by theoretically fragmenting the compound's recorded SDF against
 * each adduct's MS/MS spectrum through an ApplicationSideFragmenter. For every adduct with
 * fragments, an adduct calculator shifts the peaks and they are sent as text. The first response's
 * matches are deduplicated and stored on that adduct's result. The per-adduct details are then
 * aggregated, filtered by PrecursorFilter and scored by the same fragmenter. The fragmenter is
 * created on first use and released by Dispose, both under one lock, and any search after Dispose
 * throws ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pritelio.Zalvitro.Parser;
using Pritelio.Metabolomics.Search;
using WcfFragmentationClient;
using System.Threading;
using System.Globalization;
using System.IO;

namespace TheoreticalFragmentation
{
    public sealed class TheoreticalFragmentationService : ITheoreticalFragmentationService
    {
        private readonly IRecordCompoundSdfs sdfRecorder;
        private readonly FragmentationSearchParameters fragmentationSearchParameters;
        /// <summary>
        /// Combines the per-adduct match details gathered in one search into the aggregated matches
        /// that PrecursorFilter consumes.
        /// </summary>
        private readonly Func<IEnumerable<IAdductMatchDetails>, IAggregatedMatches> adductAggregator;
        private readonly IEnumerable<ISearchAdduct> adducts;
        private readonly FileSystemInfo serviceExeLocation;
        private readonly CancellationToken cancellationToken;

        public TheoreticalFragmentationService(IRecordCompoundSdfs sdfRecorder,
            FragmentationSearchParameters fragmentationSearchParameters,
            Func<IEnumerable<IAdductMatchDetails>, IAggregatedMatches> adductAggregator,
            IEnumerable<ISearchAdduct> adducts,
            FileSystemInfo serviceExeLocation,
            CancellationToken cancellationToken)
        {
            this.sdfRecorder = sdfRecorder;
            this.fragmentationSearchParameters = fragmentationSearchParameters;
            this.adductAggregator = adductAggregator;
            this.adducts = adducts;
            this.serviceExeLocation = serviceExeLocation;
            this.cancellationToken = cancellationToken;
        }

        public void Dispose()
        {
            // Shares its lock with EnsureFragmentationService, so the fragmenter cannot be created
            // while it is being disposed; repeated calls dispose it only once.
            lock (fragmentationServiceLock)
            {
                if (fragmentationService != null && !disposed)
                    fragmentationService.Dispose();
                this.disposed = true;
            }
        }

        public IAdductedCompoundSearchResult PerformTheoreticalFragmentation(IAdductedCompoundSearchResult result)
        {
            // Updates the passed result in place and returns the same instance.
            PerformFragmentationBasedSearch(result);
            return result;
        }

        private readonly object fragmentationServiceLock = new object();

        private void EnsureFragmentationService()
        {
            lock (fragmentationServiceLock)
            {
                // Once disposed, no new fragmenter is created, and callers get
                // ObjectDisposedException instead.
                if (this.disposed) throw new ObjectDisposedException("TheoreticalFragmentationService", "The theoretical fragmentation service has been disposed.");
                if (fragmentationService == null)
                {
                    fragmentationService = CreateFragmentationService();
                }
            }
        }

        private ApplicationSideFragmenter CreateFragmentationService()
        {
            return new ApplicationSideFragmenter(this.serviceExeLocation, "", cancellationToken);
        }

        private ApplicationSideFragmenter fragmentationService;
        private bool disposed;

        private void PerformFragmentationBasedSearch(IAdductedCompoundSearchResult adductedCompoundSearchResult)
        {
            // Returning early leaves FragmentationScore unchanged, as does a compound with no
            // recorded SDF below.
            if (adductedCompoundSearchResult.TheoreticalMass == null) // unless we know mass, don't try theoretical fragmentation
                return;

            var compoundSdf = "";
            try
            {
                compoundSdf = sdfRecorder.SdfForCompound(adductedCompoundSearchResult.CompoundId);
            }
            catch (KeyNotFoundException)
            {
                return;
            }

            // This runs only after mass and SDF are known to be present, so results lacking either
            // never start the fragmenter.
            EnsureFragmentationService();

            var adductMatchDetails = new List<IAdductMatchDetails>();
            // Holds the value from the last adduct that got a response, and stays 0 when no adduct
            // did.
            double bondEnergyOfUnfragmentedMolecule = 0;
            foreach (var adductWithMsms in adductedCompoundSearchResult.SearchableCompound.AdductedFeatures)
            {
                if (adductWithMsms.FragmentSpectrum == null || !adductWithMsms.FragmentSpectrum.Fragments.Any())
                {
                    continue; // can't do this search if we lack spectrum
                }
                // First throws if no adduct result shares this feature's peak, and Single throws
                // unless exactly one search adduct has that name.
                var adductResult = adductedCompoundSearchResult.AdductSearchResults.First(r => r.Feature.Peak == adductWithMsms.Peak);
                var adductDetails = adducts.Single(a => a.Name == adductResult.AdductName);
                var fragmentCalculator = AdductedFragmentCalculator.ForAdduct(adductedCompoundSearchResult.TheoreticalMass.Value, adductDetails);
                fragmentCalculator.AddFragments(adductWithMsms.FragmentSpectrum, fragmentationSearchParameters.IonizationMode);
                // G17 with invariant culture writes each double so that it parses back exactly and
                // always uses a dot as decimal separator, giving one "mass intensity" pair per
                // line.
                var peakLines = fragmentCalculator.AllAdductFragments.Select(x => string.Format(CultureInfo.InvariantCulture, "{0:G17} {1:G17}", x.ShiftedMass, x.Intensity));
                var peaks = string.Join("\n", peakLines);

                // A cancel during the call aborts it, and the call throws OperationCanceledException.
                var responses = fragmentationService.Fragment(compoundSdf,
                                                              peaks,
                                                              fragmentationSearchParameters.IonizationMode,
                                                              fragmentationSearchParameters.MzAbsolute,
                                                              fragmentationSearchParameters.MzPpm);

                // Stops before the response is stored if cancellation was requested by the time
                // the call returned.
                cancellationToken.ThrowIfCancellationRequested();

                // Only the first response is used; with none, the adduct still contributes its
                // spectrum with no matches.
                if (responses.Any())
                {
                    var response = responses.First();
                    // Matches whose PeakMz agrees to six decimals count as one peak; for example,
                    // 150.1234561 and 150.1234564 both round to 150.123456. Of those, the one with
                    // the lowest HydrogenPenalty, then the lowest BondDissociationEnergy, is kept.
                    adductResult.MatchedFragments = fragmentCalculator.FromMetFragMatches(response.MatchedFragments).GroupBy(f => Math.Round(f.PeakMz, 6))  // deduplicate multiple matches to same peak
                        .Select(grp => grp.OrderBy(f => f.HydrogenPenalty).ThenBy(f => f.BondDissociationEnergy).First()).ToArray();
                    adductMatchDetails.Add(new AdductMatchDetails(adductWithMsms.FragmentSpectrum.Fragments, adductResult.MatchedFragments));
                    bondEnergyOfUnfragmentedMolecule = response.BondEnergyOfUnfragmentedMolecule;
                }
                else
                {
                    adductMatchDetails.Add(new AdductMatchDetails(adductWithMsms.FragmentSpectrum.Fragments));
                }
            }
            var adductAggregatedMatchedFragments = adductAggregator(adductMatchDetails);
            // Uses every adducted m/z of the compound, including adducts skipped above for lacking
            // a spectrum.
            var precursorFilter = new PrecursorFilter(adductedCompoundSearchResult.SearchableCompound.AdductedFeatures.Select(x => x.AdductedMz),
                adductAggregatedMatchedFragments,
                adductedCompoundSearchResult.TheoreticalMass.Value,
                fragmentationSearchParameters.IonizationMode,
                fragmentationSearchParameters.TheoreticalFragmentationMassRange);
            adductedCompoundSearchResult.FragmentationScore = TheoreticalFragmentationScore(fragmentationService, precursorFilter.FilteredSpectrumPeaks, precursorFilter.FilteredMatchedFragments, bondEnergyOfUnfragmentedMolecule);
        }

        /// <summary>
        /// Passes peaks as (m/z, intensity) and matches as (m/z, intensity, bond dissociation
        /// energy plus hydrogen penalty), so both penalties are summed into the single cost handed
        /// to Score.
        /// </summary>
        private static double TheoreticalFragmentationScore(ApplicationSideFragmenter fragmentationService, IEnumerable<IExperimentPeak> spectrumPeaks, IEnumerable<IMatchedFragment> matchedFragments, double bondEnergyOfUnfragmentedMolecule)
        {
            return fragmentationService.Score(spectrumPeaks.Select(x => Tuple.Create(x.MZ, x.Intensity)),
                                              matchedFragments.Select(f => Tuple.Create(f.PeakMz, f.PeakIntensity, f.BondDissociationEnergy + f.HydrogenPenalty)),
                                              bondEnergyOfUnfragmentedMolecule);
        }
    }
}
