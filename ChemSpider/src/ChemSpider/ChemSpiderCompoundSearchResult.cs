/*
 * Adapts one ChemSpider extended record to the host's search-result interface, tied to the mass
 * search job that found it. The formula is converted once in the constructor. The theoretical
 * isotope distribution and the parsed 2D structure are each built on first read and then cached by
 * Lazy. Score grades how close the record's monoisotopic mass is to the searched mass, while
 * retention time, CCS values and isotope fit are not supplied and read as null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using ChemSpider.ChemSpiderMassSpecApiService;
using Pritelio.Metabolomics.Search;
using Pritelio.Zalvitro.Interfaces;
using Pritelio.Zalvitro.Parser;

namespace ChemSpider
{
    /// <summary>
    /// A ChemSpider record found for a searched mass, with the adducts that gave that mass.
    /// The isotope distribution and the structure are worked out when first asked for.
    /// </summary>
    public class ChemSpiderCompoundSearchResult : IAdductedCompoundSearchResult
    {
        private const string recordUrlFormat = "http://www.chemspider.com/Chemical-Structure.{0}.html";
        /// <summary>
        /// Peaks kept are M to M+4; any contribution that would land further out is discarded.
        /// </summary>
        private const int isotopePeaks = 5;
        private readonly ChemSpiderMassSearchJob job;
        private readonly ExtendedMolCompoundInfo info;
        private readonly string formula;
        private readonly AdductSearchResult[] adductSearchResults;
        private readonly Lazy<IIsotopeDistribution> isotopeDistribution;
        private readonly Lazy<StructuredCompound> structure;

        public ChemSpiderCompoundSearchResult(ChemSpiderMassSearchJob job, ExtendedMolCompoundInfo info)
        {
            this.job = job;
            this.info = info;
            // This converted string feeds both Formula and the isotope calculation. That
            // calculation's regex reads only element symbols and their counts.
            formula = ChemSpiderFormulaParser.ConvertToStandardFormula(info.MF);
            // Each result has adduct results of its own: the fragmentation score sets their matched fragments.
            adductSearchResults = job.Adducts.Select(adduct => new AdductSearchResult(adduct.Feature, adduct.MeasuredNeutralMass, adduct.AdductName)).ToArray();
            isotopeDistribution = new Lazy<IIsotopeDistribution>(() => CalculateIsotopeDistribution(formula));
            // The MOL text is closed with $$$$ so that SdfReader sees one complete record.
            // FirstOrDefault leaves null when nothing is read, and Atoms, Bonds and Groups then
            // return null.
            structure = new Lazy<StructuredCompound>(() => new SdfReader().ReadText(info.MOL2d.TrimEnd() + "\n$$$$\n").FirstOrDefault());
        }

        public ISearchableAdductedCompound SearchableCompound
        {
            get { return job.Compound; }
        }

        public string CompoundId
        {
            get { return info.CSID.ToString(CultureInfo.InvariantCulture); }
        }

        public string IdFieldName
        {
            get { return "CSID"; }
        }

        public double? TheoreticalMass
        {
            get { return info.MonoisotopicMass; }
        }

        public string Description
        {
            get { return info.CommonName; }
        }

        public string Formula
        {
            get { return formula; }
        }

        public string Url
        {
            get { return string.Format(CultureInfo.InvariantCulture, recordUrlFormat, info.CSID); }
        }

        /// <summary>
        /// 100 for an exact mass, falling to 0 at the edge of the mass tolerance.
        /// </summary>
        public double? Score
        {
            // Example: job mass 180.060, record mass 180.063, tolerance 0.005 gives 100 × (1 −
            // 0.003 / 0.005) = 40. A difference larger than the tolerance gives a negative value,
            // which is clamped to 0.
            get { return Math.Max(0, 100 * (1 - Math.Abs(job.Mass - info.MonoisotopicMass) / job.MassTolerance)); }
        }

        public TimeSpan? TheoreticalRetentionTime
        {
            get { return null; }
        }

        public double? TheoreticalCcs(IAdductSearchResult adduct)
        {
            return null;
        }

        public double? BestTheoreticalCcs
        {
            get { return null; }
        }

        public double? BestActualCcs
        {
            get { return null; }
        }

        public IEnumerable<IAdductSearchResult> AdductSearchResults
        {
            get { return adductSearchResults; }
        }

        public IIsotopeDistribution TheoreticalIsotopeDistribution
        {
            get { return isotopeDistribution.Value; }
        }

        public double? IsotopeFitScore
        {
            get { return null; }
        }

        public IList<IStructuredAtomModel> Atoms
        {
            get { return structure.Value == null ? null : structure.Value.Atoms; }
        }

        public IList<IStructuredBondModel> Bonds
        {
            get { return structure.Value == null ? null : structure.Value.Bonds; }
        }

        public IList<IStructuredGroupModel> Groups
        {
            get { return structure.Value == null ? null : structure.Value.Groups; }
        }

        public double FragmentationScore { get; set; }

        /// <summary>
        /// The first isotope peaks of the formula, one per extra neutron, relative to the largest.
        /// </summary>
        private static IIsotopeDistribution CalculateIsotopeDistribution(string formula)
        {
            // Starts as a single peak of weight 1, and each atom is then convolved in one at a
            // time. An empty formula leaves the distribution at [1].
            var abundances = new double[] { 1 };
            // Each match is an element symbol (a capital letter and an optional lowercase one)
            // followed by an optional count. A missing count means one atom, so CH4 gives C × 1
            // and H × 4.
            foreach (Match match in Regex.Matches(formula, @"([A-Z][a-z]?)([0-9]*)"))
            {
                var count = match.Groups[2].Value == "" ? 1 : int.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture);
                var isotopes = Element.FromSymbol(match.Groups[1].Value).Isotopes.ToList();
                // The convolution repeats once per atom, so the cost grows with the atom count
                // times the peaks times the isotopes.
                for (int i = 0; i < count; i++)
                {
                    var next = new double[isotopePeaks];
                    // The Length bound matters only for the first atom, when the array still has
                    // one entry; every later array has exactly isotopePeaks entries.
                    for (int peak = 0; peak < isotopePeaks && peak < abundances.Length; peak++)
                    {
                        foreach (var isotope in isotopes.Where(iso => peak + iso.ExtraNeutronCount < isotopePeaks))
                        {
                            // Each existing peak spreads into peak + ExtraNeutronCount for every
                            // isotope, weighted by that isotope's abundance. For the first carbon
                            // with isotopes of 0 and 1 extra neutron, [1] becomes [a0, a1, 0, 0,
                            // 0].
                            next[peak + isotope.ExtraNeutronCount] += abundances[peak] * isotope.Abundance;
                        }
                    }
                    abundances = next;
                }
            }
            return new IsotopeDistribution(abundances);
        }

        private class IsotopeDistribution : IIsotopeDistribution
        {
            private readonly double basePeakIntensity;
            private readonly double[] normalisedIntensities;

            public IsotopeDistribution(double[] intensities)
            {
                // The raw maximum is kept as BasePeakIntensity, and every intensity is divided by
                // it so the tallest peak becomes 1.
                basePeakIntensity = intensities.Max();
                normalisedIntensities = intensities.Select(intensity => intensity / basePeakIntensity).ToArray();
            }

            public IEnumerable<double> NormalisedIntensities
            {
                get { return normalisedIntensities; }
            }

            public double BasePeakIntensity
            {
                get { return basePeakIntensity; }
            }
        }
    }
}
