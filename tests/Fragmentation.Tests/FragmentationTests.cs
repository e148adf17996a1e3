/*
 * Tests how measured MS/MS fragment peaks become candidate neutral-fragment masses for an adduct,
 * and how peaks near a precursor are dropped. ForAdduct fixes the neutral mass and the adduct.
 * AddFragments takes a scan and an ion-mode sign and fills AllAdductFragments, each entry with a
 * shifted mass, a label and a delta. FindFragmentAdductInformation maps a shifted mass back to its
 * fragment. The private classes implement the search interfaces with only the data these tests
 * need.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Pritelio.Metabolomics.Search;
using TheoreticalFragmentation;
using Xunit;

namespace Fragmentation.Tests
{
    public class FragmentationTests
    {
        /// <summary>
        /// Neutral mass of the test compound in Da, used as M.
        /// </summary>
        const double Glucose = 180.063388;
        /// <summary>
        /// Electron mass in Da, added to or removed from each peak depending on the ion mode.
        /// </summary>
        const double Electron = 0.0005486;

        [Fact]
        public void AddFragmentsInPositiveModeShiftsByElectronAndByAdductAboveIt()
        {
            var calculator = AdductedFragmentCalculator.ForAdduct(Glucose, new Adduct("M+Na", 22.989218, 1));
            // An ion mode of 1 means positive mode.
            calculator.AddFragments(new Scan(Tuple.Create(185.0, 100.0), Tuple.Create(15.0, 10.0), Tuple.Create(400.0, 5.0)), 1);

            var fragments = calculator.AllAdductFragments.OrderBy(f => f.ShiftedMass).ToArray();
            // Every peak gives an -e fragment at its mass plus an electron. Peaks above the Na
            // shift also give a +Na fragment at mz − 22.989218: 185 → 162.010782 and 400 →
            // 377.010782. The 15 peak lies below the shift, so it gives no +Na fragment.
            Assert.Equal(new[] { 15.0005486, 162.010782, 185.0005486, 377.010782, 400.0005486 }, fragments.Select(f => Math.Round(f.ShiftedMass, 7)));
            Assert.Equal(new[] { "-e", "+Na", "-e", "+Na", "-e" }, fragments.Select(f => f.Label));   // no multimer past M for M+Na
            // The delta of a +Na fragment is the adduct's shift.
            Assert.Equal(22.989218, fragments[1].DeltaMass, 9);

            // the shifted mass sent to the service as text comes back as the peak mass and finds the fragment again
            var echoed = double.Parse(fragments[1].ShiftedMass.ToString("G17", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            // Lookup is by shifted mass, and the G17 text round trip gives back the exact same
            // double.
            Assert.Same(fragments[1], calculator.FindFragmentAdductInformation(echoed));
            // A mass that no fragment has throws KeyNotFoundException.
            Assert.Throws<KeyNotFoundException>(() => calculator.FindFragmentAdductInformation(200.0));
        }

        [Fact]
        public void AddFragmentsInNegativeModeAndForAMultimer()
        {
            var negative = AdductedFragmentCalculator.ForAdduct(Glucose, new Adduct("M-H", -1.007276, 1));
            // An ion mode of −1 means negative mode.
            negative.AddFragments(new Scan(Tuple.Create(179.0561, 100.0)), -1);
            var fragments = negative.AllAdductFragments.OrderBy(f => f.ShiftedMass).ToArray();
            // In negative mode the electron fragment becomes +e at mz − electron, and -H lies at
            // mz + 1.007276, so 179.0561 + 1.007276 = 180.063376.
            Assert.Equal(new[] { Math.Round(179.0561 - Electron, 7), 180.063376 }, fragments.Select(f => Math.Round(f.ShiftedMass, 7)));
            Assert.Equal(new[] { "+e", "-H" }, fragments.Select(f => f.Label));

            var dimer = AdductedFragmentCalculator.ForAdduct(Glucose, new Adduct("2M+Na", 22.989218, 2));
            // For 2M+Na, both the 300 peak (intensity 100) and the 200 peak (intensity 50) first
            // lose the Na shift.
            dimer.AddFragments(new Scan(Tuple.Create(300.0, 100.0), Tuple.Create(200.0, 50.0)), 1);
            var sodium = dimer.AllAdductFragments.Where(f => f.Label.StartsWith("+Na")).OrderBy(f => f.Intensity).ToArray();
            Assert.Equal("+Na", sodium[0].Label);                       // 177.01: below M, not a multimer
            Assert.Equal("+Na+M", sodium[1].Label);                     // 277.01: one M taken off
            // 300 − 22.989218 = 277.010782 lies above M, so one M is taken off as well, giving
            // 96.947394 with a delta of 203.052606.
            Assert.Equal(300.0 - 22.989218 - Glucose, sodium[1].ShiftedMass, 6);
            Assert.Equal(22.989218 + Glucose, sodium[1].DeltaMass, 6);
        }

        [Fact]
        public void PrecursorFilterRemovesPeaksAndFragmentsMatchingAPrecursor()
        {
            // Sets up a fragment search at 5 ppm; the filter uses its theoretical fragmentation
            // mass range.
            var range = new FragmentationSearchParameters(true, FragmentationSearchParameters.MzAbsoluteForMzPpmInTheoreticalFragmentation(5), 5, 1, false, null).TheoreticalFragmentationMassRange;
            var kept = new MatchedFragment("C6H11O5", 163.06, 163.06, 1, 30, 1, 0, "-H2O");
            var peaks = new[]
            {
                new Peak(181.0735, null),                                                       // the M+H precursor
                new Peak(180.0630, null),                                                       // the neutral mass less an electron
                new Peak(150.0, new MatchedFragment("X", 150.0, 181.0700, 1, 10, 1, 0, "")),    // a fragment at the precursor
                new Peak(163.06, kept),
                new Peak(181.09, null),                                                         // outside the range
            };

            // Uses a precursor at m/z 181.070665 with charge 1, and M as the neutral mass.
            var filter = new PrecursorFilter(new[] { 181.070665 }, new Matches(peaks), Glucose, 1, range);

            // 181.0735 is 0.0028 from the precursor and is removed, while 181.09 is 0.019 away and
            // is kept. The 150 peak is dropped because its matched fragment carries a mass of
            // 181.0700, next to the precursor.
            Assert.Equal(new[] { 163.06, 181.09 }, filter.FilteredSpectrumPeaks.Select(p => p.MZ));
            // Only the matched fragment of a kept peak survives.
            Assert.Same(kept, filter.FilteredMatchedFragments.Single());
        }

        private class Adduct : ISearchAdduct, IAdduct
        {
            public Adduct(string name, double massShift, int massMultiplier) { Name = name; MassShift = massShift; MassMultiplier = massMultiplier; }
            IAdduct ISearchAdduct.Adduct => this;
            public string Name { get; }
            public int Charge => 1;
            /// <summary>
            /// Removes the shift, then divides by the multiplier; for 2M+Na this gives one
            /// monomer's mass.
            /// </summary>
            public double NeutralMass(double mz) => (mz - MassShift) / MassMultiplier;
            public double MassShift { get; }
            public int MassMultiplier { get; }
        }

        private class Scan : ISearchableMsmsScan
        {
            public Scan(params Tuple<double, double>[] fragments) { Fragments = fragments; }
            public IEnumerable<Tuple<double, double>> Fragments { get; }
        }

        private class Peak : IExperimentPeak
        {
            public Peak(double mz, IMatchedFragment fragment) { MZ = mz; FragmentMatch = fragment; }
            public double MZ { get; }
            public double Intensity => 1;
            public IMatchedFragment FragmentMatch { get; }
        }

        private class Matches : IAggregatedMatches
        {
            public Matches(IEnumerable<IExperimentPeak> peaks) { ExperimentPeaks = peaks; }
            public IEnumerable<IExperimentPeak> ExperimentPeaks { get; }
            public IEnumerable<IMsmsFragmentMatch> DatabasePeaks => Enumerable.Empty<IMsmsFragmentMatch>();
        }
    }
}
