/*
 * Unit tests for the search value types. They cover tolerance ranges and type names, element
 * ranges and their XML form, the elemental composition filter, the neutral masses derived from a
 * compound's adducted features, adduct description parsing with its atom check, and the isotope
 * similarity threshold. The private classes implement the search interfaces with fixed values, so
 * each case sets only the data it checks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Pritelio.Metabolomics.Search;
using Pritelio.Zalvitro.Interfaces;
using Xunit;

namespace Search.Tests
{
    public class SearchTypesTests
    {
        [Fact]
        public void ToleranceRangeInPpmAndDa()
        {
            var ppm = new Tolerance(true, 5, ToleranceType.Ppm).Range;
            // 5 ppm of 200 is 0.001, so the range runs from 199.999 to 200.001; 200.0009 is inside
            // and 200.0011 is outside.
            Assert.Equal(199.999, ppm.Minimum(200), 9);
            Assert.Equal(200.001, ppm.Maximum(200), 9);
            Assert.True(ppm.WithinRange(200.0009, 200));
            Assert.False(ppm.WithinRange(200.0011, 200));

            var da = new Tolerance(true, 0.01, ToleranceType.Da).Range;
            // An absolute 0.01 Da on each side of 1000.
            Assert.Equal(999.99, da.Minimum(1000), 9);
            Assert.Equal(1000.01, da.Maximum(1000), 9);
            Assert.True(da.WithinRange(999.995, 1000));
            Assert.False(da.WithinRange(1000.02, 1000));
        }

        [Fact]
        public void ToleranceTypeNamesRoundTripThroughFromName()
        {
            foreach (var type in new[] { ToleranceType.Da, ToleranceType.Ppm, ToleranceType.Percent })
                Assert.Same(type, ToleranceType.FromName(type.ToString()));
            // An unknown name throws ArgumentException.
            Assert.Throws<ArgumentException>(() => ToleranceType.FromName("mmu"));
        }

        [Fact]
        public void ElementConfigurationXmlRoundTripAndInvalidRanges()
        {
            var element = new ElementConfiguration("Cl", 1, 4).ToXElement();
            Assert.Equal("Element", element.Name.LocalName);
            var read = ElementConfiguration.FromXElement(element);
            // The XML carries the symbol and both counts back unchanged.
            Assert.Equal(new object[] { "Cl", 1, 4 }, new object[] { read.Symbol, read.MinimumCount, read.MaximumCount });

            // An empty symbol, a negative minimum and a minimum above the maximum are each
            // rejected.
            Assert.ThrowsAny<ArgumentException>(() => new ElementConfiguration("", 0, 1));
            Assert.ThrowsAny<ArgumentException>(() => new ElementConfiguration("C", -1, 1));
            Assert.ThrowsAny<ArgumentException>(() => new ElementConfiguration("C", 5, 4));
        }

        [Fact]
        public void ElementalCompositionFilterChecksElementsAndCounts()
        {
            var filter = new ElementalCompositionFilter(new[] { new ElementConfiguration("C", 1, 10), new ElementConfiguration("H", 0, 20), new ElementConfiguration("O", 0, 6) });
            Assert.True(filter.Matches("C6H12O6"));
            Assert.False(filter.Matches("C6H12O6S"));   // S is not in the list
            Assert.False(filter.Matches("C12H22O11"));  // C and O above their maximum
            Assert.False(filter.Matches("H2O"));        // C below its minimum
        }

        [Fact]
        public void EachMassToSearchCarriesTheAdductResultsOfAllTheCompoundsFeatures()
        {
            var adducts = new ReadOnlyCollection<ISearchAdduct>(new ISearchAdduct[] { new SearchAdduct("M+H", 1.007276), new SearchAdduct("M+Na", 22.989218) });
            var features = new ISearchableFeature[] { new Feature("M+H", 181.0707), new Feature("M+Na", 203.0526), new Feature("M+K", 219.0) };

            // With no neutral mass given, each feature whose adduct is in the list yields a mass:
            // 181.0707 − 1.007276 = 180.063424 and 203.0526 − 22.989218 = 180.063382. M+K has no
            // listed adduct and yields none.
            var measured = new MassesToSearchCalculator().MassesToSearch(new SearchCompound(null, features), adducts).ToArray();
            Assert.Equal(new[] { 180.063424, 180.063382 }, measured.Select(m => Math.Round(m.Mass, 6)));
            // Each mass carries the results of both matched features, not just the result of its
            // own feature.
            Assert.All(measured, m => Assert.Equal(new[] { "M+H", "M+Na" }, m.AdductResults.Select(r => r.AdductName)));

            // With a neutral mass given, a single mass is searched, carrying the same two feature
            // results.
            var given = new MassesToSearchCalculator().MassesToSearch(new SearchCompound(180.063388, features), adducts).Single();
            Assert.Equal(180.063388, given.Mass);
            Assert.Equal(features.Take(2), given.AdductResults.Select(r => r.Feature));
        }

        [Fact]
        public void AdductMoleculeParsesLossesAndGains()
        {
            var water = AdductMolecule.ParseAdductDescription("M-H2O+H");
            // The leading M is dropped and the losses and gains keep their order; the 2 of 2M is
            // not part of the description.
            Assert.Equal("-H2O+H", water.LossGainDescription);
            Assert.Equal("+Na", AdductMolecule.ParseAdductDescription("2M+Na").LossGainDescription);
            Assert.Equal("+e", AdductMolecule.ParseAdductDescription("M+e").LossGainDescription);
            // A group written before M throws FormatException.
            Assert.Throws<FormatException>(() => AdductMolecule.ParseAdductDescription("H+M"));

            // Net of the gained H, one H and one O must come off: a C with three implicit
            // hydrogens plus an O atom can supply them, while a C with four hydrogens but no O
            // cannot.
            Assert.True(water.CanAdduct(new[] { new Atom("C", 3), new Atom("O", 1) }));   // loses one H and one O
            Assert.False(water.CanAdduct(new[] { new Atom("C", 4) }));
            // An O with no hydrogens cannot give one up for M-H, while M-e needs no atom at all.
            Assert.False(AdductMolecule.ParseAdductDescription("M-H").CanAdduct(new[] { new Atom("O", 0) }));
            Assert.True(AdductMolecule.ParseAdductDescription("M-e").CanAdduct(new[] { new Atom("O", 0) }));
            // With no atoms, the check returns null instead of true or false.
            Assert.Null(water.CanAdduct(new IStructuredAtomModel[0]));
        }

        [Fact]
        public void IsotopeSimilarityFilterAgainstThreshold()
        {
            var filter = new IsotopeSimilarityFilter(95);
            var theoretical = new Isotopes(1, 0.2, 0.05);
            // At a threshold of 95, a measured pattern close to the theoretical one passes, while
            // one with much larger second and third peaks fails.
            Assert.True(filter.Matches(theoretical, new Isotopes(1, 0.25, 0.04)));
            Assert.False(filter.Matches(theoretical, new Isotopes(1, 0.9, 0.5)));
        }

        private class SearchAdduct : ISearchAdduct
        {
            private readonly double shift;
            public SearchAdduct(string name, double shift) { Name = name; this.shift = shift; }
            public IAdduct Adduct => null;
            public string Name { get; }
            public int Charge => 1;
            /// <summary>
            /// Subtracts the shift only, as for a singly charged monomer adduct.
            /// </summary>
            public double NeutralMass(double mz) => mz - shift;
        }

        private class Feature : ISearchableFeature
        {
            public Feature(string adductName, double mz) { AdductName = adductName; AdductedMz = mz; }
            public object Peak => this;
            public string AdductName { get; }
            public double AdductedMz { get; }
            public int Charge => 1;
            public double? Ccs => null;
            public ISearchableMsmsScan FragmentSpectrum => null;
            public IIsotopeDistribution IsotopeDistribution => null;
        }

        private class SearchCompound : ISearchableAdductedCompound
        {
            /// <summary>
            /// A null neutral mass makes MassesToSearch derive the masses from the features.
            /// </summary>
            public SearchCompound(double? neutralMass, params ISearchableFeature[] features) { NeutralMass = neutralMass; AdductedFeatures = features; }
            public object Compound => this;
            public double? NeutralMass { get; }
            public bool IncludeInSearch => true;
            public IEnumerable<ISearchableFeature> AdductedFeatures { get; }
            public TimeSpan RetentionTime => TimeSpan.Zero;
            public double? Ccs(ISearchableFeature feature) => null;
            public IIsotopeDistribution IsotopeDistribution => null;
        }

        private class Isotopes : IIsotopeDistribution
        {
            public Isotopes(params double[] intensities) { NormalisedIntensities = intensities; }
            public IEnumerable<double> NormalisedIntensities { get; }
            public double BasePeakIntensity => 1;
        }

        private class Atom : IStructuredAtomModel
        {
            /// <summary>
            /// Only the symbol and the implicit hydrogen count vary; the atom has no bonds and zero
            /// mass.
            /// </summary>
            public Atom(string symbol, int implicitHydrogen) { Symbol = symbol; ImplicitHydrogen = implicitHydrogen; }
            public string Symbol { get; }
            public bool IsElement => true;
            public int MassDifference => 0;
            public int ImplicitHydrogen { get; }
            public int Charge => 0;
            public IList<IStructuredBondModel> Bonds => new IStructuredBondModel[0];
            public double X => 0;
            public double Y => 0;
            public double Mass => 0;
            public int OriginalIndex => 0;
        }
    }
}
