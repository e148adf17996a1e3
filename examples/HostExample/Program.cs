// A short example of the host's part: it composes the ChemSpider plug-in through MEF from the
// plug-in's assembly, hands it what the host hands in, shows its search UI and prints the results
// the plug-in imports. WPF: it runs on Windows only.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Windows;
using Pritelio.Metabolomics.Search;
using Forms = System.Windows.Forms;

namespace HostExample
{
    public static class Program
    {
        /// <summary>
        /// WPF windows and the WinForms message box both need a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            var app = new Application();
            var window = new Window { Title = "Host example", Width = 480, Height = 360 };
            // The container is disposed only after app.Run returns, so the composed plug-in lives
            // while its window is open; only the named assembly in the base directory is scanned.
            using (var container = new CompositionContainer(new DirectoryCatalog(AppDomain.CurrentDomain.BaseDirectory, "ChemSpider.dll")))
            {
                // Throws unless exactly one export of this contract is found.
                var plugin = container.GetExportedValue<ICoMetAdductedSearchEngine12>();
                // 2M+H has multiplier 2, so its neutral mass is half of m/z minus the shift.
                var adducts = new[] { new HostAdduct("M+H", 1.007276, 1), new HostAdduct("M+Na", 22.989218, 1), new HostAdduct("2M+H", 1.007276, 2) };
                plugin.IonizationMode = 1;
                plugin.HasDriftTimeData = false;
                // The host window is the plug-in's parent and later holds its UI.
                plugin.Parent = window;
                plugin.GetDongleNumber = () => "0000-0000";
                plugin.PossibleAdducts = adducts;
                // Each compound carries one feature, and its neutral mass is derived from that
                // feature's adduct.
                plugin.SearchableCompounds = new[]
                {
                    // creatine, C4H9N3O2
                    new SearchableCompound(TimeSpan.FromMinutes(2.1), new Feature(adducts[0], 132.0768, new[] { Tuple.Create(90.0550, 100.0), Tuple.Create(114.0662, 20.0) })),
                    // lactic acid (or an isomer), C3H6O3
                    new SearchableCompound(TimeSpan.FromMinutes(1.2), new Feature(adducts[1], 113.0209, new Tuple<double, double>[0]))
                };
                plugin.UsageDataRecorder = new UsageDataRecorder();
                plugin.AdductAggregator = Aggregate;
                plugin.ShowExceptionFeedbackMessageBox = (exception, text, caption, buttons, icon, defaultButton) =>
                    Forms.MessageBox.Show(text + Environment.NewLine + exception.Message, caption, buttons, icon, defaultButton);
                // Prints each result on one line, with its adduct names joined by commas.
                plugin.SearchResultsImported = results =>
                {
                    foreach (var result in results)
                    {
                        Console.WriteLine("{0} {1} {2} {3} score {4} fragmentation {5}", result.CompoundId, result.Description, result.Formula,
                            string.Join(",", result.AdductSearchResults.Select(a => a.AdductName)), result.Score, result.FragmentationScore);
                    }
                };
                Console.WriteLine("Plug-in: " + plugin.Name);
                // The plug-in's UI becomes the window content before Run, which blocks until the
                // window closes.
                window.Content = plugin.SearchUi;
                app.Run(window);
            }
        }

        /// <summary>
        /// Merges all adducts' match details: experiment peaks are de-duplicated by equal m/z and
        /// intensity, each paired with the first theoretical fragment at exactly that m/z or with
        /// null, and database peaks are concatenated unchanged.
        /// </summary>
        private static IAggregatedMatches Aggregate(IEnumerable<IAdductMatchDetails> details)
        {
            // Materialised once, because the details are enumerated three times below.
            var all = details.ToList();
            var fragments = all.SelectMany(d => d.TheoreticalFragments).ToList();
            return new AggregatedMatches
            {
                ExperimentPeaks = all.SelectMany(d => d.ExperimentPeaks).Distinct()
                    .Select(p => (IExperimentPeak)new ExperimentPeak { MZ = p.Item1, Intensity = p.Item2, FragmentMatch = fragments.FirstOrDefault(f => f.PeakMz == p.Item1) })
                    .ToList(),
                DatabasePeaks = all.SelectMany(d => d.DatabasePeaks).ToList()
            };
        }
    }

    /// <summary>
    /// One object serves as the host's searchable adduct and, through Adduct, as its IAdduct.
    /// </summary>
    internal class HostAdduct : ISearchAdduct, IAdduct
    {
        public HostAdduct(string name, double massShift, int massMultiplier)
        {
            Name = name;
            MassShift = massShift;
            MassMultiplier = massMultiplier;
        }

        public IAdduct Adduct => this;
        public string Name { get; }
        public int Charge => 1;
        public double MassShift { get; }
        public int MassMultiplier { get; }
        /// <summary>
        /// E.g. M+Na at 113.0209 gives 113.0209 − 22.989218 = 90.031682; 2M+H at 181.07 gives
        /// (181.07 − 1.007276) / 2 = 90.031362.
        /// </summary>
        public double NeutralMass(double mz) => (mz * Charge - MassShift) / MassMultiplier;
    }

    internal class SearchableCompound : ISearchableAdductedCompound
    {
        private readonly Feature feature;

        public SearchableCompound(TimeSpan retentionTime, Feature feature)
        {
            RetentionTime = retentionTime;
            this.feature = feature;
        }

        public object Compound => this;
        /// <summary>
        /// Never null here, so MassesToSearch uses it whenever the feature's adduct name is found
        /// among the adducts it is given; e.g. M+H at 132.0768 gives 131.069524.
        /// </summary>
        public double? NeutralMass => feature.Adduct.NeutralMass(feature.AdductedMz);
        public bool IncludeInSearch => true;
        public IEnumerable<ISearchableFeature> AdductedFeatures => new[] { feature };
        public TimeSpan RetentionTime { get; }
        /// <summary>
        /// Returns null for every feature.
        /// </summary>
        public double? Ccs(ISearchableFeature f) => null;
        public IIsotopeDistribution IsotopeDistribution => feature.IsotopeDistribution;
    }

    /// <summary>
    /// One object serves as the feature, its MS/MS scan and its isotope distribution; the
    /// properties that return this join them.
    /// </summary>
    internal class Feature : ISearchableFeature, ISearchableMsmsScan, IIsotopeDistribution
    {
        public Feature(HostAdduct adduct, double mz, IEnumerable<Tuple<double, double>> fragments)
        {
            Adduct = adduct;
            AdductedMz = mz;
            Fragments = fragments;
        }

        public HostAdduct Adduct { get; }
        public object Peak => this;
        public string AdductName => Adduct.Name;
        public double AdductedMz { get; }
        public int Charge => 1;
        public double? Ccs => null;
        public ISearchableMsmsScan FragmentSpectrum => this;
        public IIsotopeDistribution IsotopeDistribution => this;
        public IEnumerable<Tuple<double, double>> Fragments { get; }
        /// <summary>
        /// Every feature reports the same three normalised intensities.
        /// </summary>
        public IEnumerable<double> NormalisedIntensities => new[] { 1.0, 0.1, 0.01 };
        public double BasePeakIntensity => 1e5;
    }

    internal class UsageDataRecorder : IRecordPluginUsageData
    {
        public void RecordAction(IRecordPluginUserAction userAction)
        {
            // Null attributes print nothing; each attribute prints as name="value".
            Console.WriteLine("Usage: {0} {1} {2}", userAction.Name, userAction.TimeTaken,
                string.Join(" ", (userAction.Attributes ?? Enumerable.Empty<System.Xml.Linq.XAttribute>()).Select(a => a.ToString())));
        }
    }

    internal class AggregatedMatches : IAggregatedMatches
    {
        public IEnumerable<IExperimentPeak> ExperimentPeaks { get; set; }
        public IEnumerable<IMsmsFragmentMatch> DatabasePeaks { get; set; }
    }

    internal class ExperimentPeak : IExperimentPeak
    {
        public double MZ { get; set; }
        public double Intensity { get; set; }
        public IMatchedFragment FragmentMatch { get; set; }
    }
}
