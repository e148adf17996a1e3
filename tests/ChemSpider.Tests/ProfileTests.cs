/*
 * Checks three things about search profiles: they survive XML serialization, a persister falls
 * back to defaults when its file is absent and otherwise returns what was saved, and the profile
 * constructor rejects tolerances of the wrong kind. Profile builds one fixed profile per name.
 * Describe flattens every compared property into one pipe-joined string. A single string
 * comparison then covers the name, the tolerances with their enabled flags, the databases, the
 * filter flag, the element ranges and the isotope similarity.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Extensions.SharedComponents.Persistence;
using Pritelio.Metabolomics.Search;
using Xunit;

namespace ChemSpider.Tests
{
    public class ProfileTests
    {
        /// <summary>
        /// Uses fixed, non-default values: mass error 0.01 Da enabled, fragment error 20 ppm
        /// disabled, two databases, the filter on with C 1–40 and N 0–4, and isotope similarity 80
        /// percent enabled; only the name varies.
        /// </summary>
        private static ChemSpiderSearchProfile Profile(string name)
        {
            return new ChemSpiderSearchProfile(name, new Tolerance(true, 0.01, ToleranceType.Da), new Tolerance(false, 20, ToleranceType.Ppm),
                new[] { "HMDB", "ChEBI" }, true, new[] { new ElementConfiguration("C", 1, 40), new ElementConfiguration("N", 0, 4) },
                new Tolerance(true, 80, ToleranceType.Percent));
        }

        /// <summary>
        /// The enabled flags are appended beside each tolerance, so a difference only in Enabled
        /// still shows.
        /// </summary>
        private static string Describe(ChemSpiderSearchProfile p)
        {
            return string.Join("|", p.Name, p.MassError, p.MassError.Enabled, p.FragmentMassError, p.FragmentMassError.Enabled, string.Join(",", p.Databases),
                p.IsElementalCompositionFilterEnabled, string.Join(",", p.ElementalCompositionFilter.Select(e => e.Symbol + e.MinimumCount + "-" + e.MaximumCount)),
                p.IsotopeSimilarity, p.IsotopeSimilarity.Enabled);
        }

        [Fact]
        public void SerializerRoundTripsAProfileAndReadsOneWithoutTheNewerElements()
        {
            var serializer = new ChemSpiderSerializer();
            var profile = Profile("Mine");
            Assert.Equal(Describe(profile), Describe(serializer.Deserialize(serializer.Serialize(profile))));

            // A version 1 document holds only a mass error and databases, so the fragment error,
            // composition filter and isotope similarity must all come from CreateDefault.
            var old = XElement.Parse("<Profile Name='Old' Version='1'><MassError value='3' type='ppm' enabled='true' /><Databases><Database>KEGG</Database></Databases></Profile>");
            var defaults = ChemSpiderSearchProfile.CreateDefault();
            var expected = new ChemSpiderSearchProfile("Old", new Tolerance(true, 3, ToleranceType.Ppm), defaults.FragmentMassError, new[] { "KEGG" },
                defaults.IsElementalCompositionFilterEnabled, defaults.ElementalCompositionFilter, defaults.IsotopeSimilarity);
            Assert.Equal(Describe(expected), Describe(serializer.Deserialize(old)));
        }

        [Fact]
        public void PersisterGivesTheDefaultsWhenTheFileIsMissingAndWhatWasSavedOtherwise()
        {
            // A fresh random file name in the temp folder guarantees that the first Load finds no
            // file.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                var persister = new SearchProfilesPersister<ChemSpiderSearchProfile>(file, new ChemSpiderSerializer());
                // With no file, Load yields a single profile named Default.
                Assert.Equal(new[] { "Default" }, persister.Load().Select(p => p.Name));

                persister.Save(new[] { Profile("First"), Profile("Second") });
                // A second persister on the same path reads from disk, so both the names and their
                // order come from the saved file.
                Assert.Equal(new[] { "First", "Second" }, new SearchProfilesPersister<ChemSpiderSearchProfile>(file, new ChemSpiderSerializer()).Load().Select(p => p.Name));
            }
            finally
            {
                // Runs even when an assertion fails; File.Delete does not throw if the file was
                // never written.
                File.Delete(file);
            }
        }

        [Fact]
        public void ProfileRejectsInvalidTolerances()
        {
            var ppm = new Tolerance(true, 5, ToleranceType.Ppm);
            var percent = new Tolerance(true, 90, ToleranceType.Percent);
            var elements = new[] { new ElementConfiguration("C", 0, 10) };
            Func<Tolerance, Tolerance, Tolerance, ChemSpiderSearchProfile> create = (mass, fragment, isotope) =>
                new ChemSpiderSearchProfile("p", mass, fragment, new[] { "KEGG" }, false, elements, isotope);

            // A ppm mass error, a ppm fragment error and a percent isotope tolerance are accepted.
            Assert.NotNull(create(ppm, ppm, percent));
            // Each following case changes one argument from the accepted set: a disabled mass
            // error, a mass error in percent, a fragment error in Da, and an isotope similarity in
            // ppm each throw ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => create(new Tolerance(false, 5, ToleranceType.Ppm), ppm, percent));
            Assert.Throws<ArgumentOutOfRangeException>(() => create(percent, ppm, percent));
            Assert.Throws<ArgumentOutOfRangeException>(() => create(ppm, new Tolerance(true, 0.01, ToleranceType.Da), percent));
            Assert.Throws<ArgumentOutOfRangeException>(() => create(ppm, ppm, ppm));
        }
    }
}
