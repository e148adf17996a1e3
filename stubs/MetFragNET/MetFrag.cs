// Stand-in for MetFragNET's fragmenter (MetFragNET.MetFrag), written from the fragmentation
// service's needs: it reads each candidate's V2000 molfile from the SDF text, breaks up to three
// bonds to enumerate fragments and matches their masses to the peaks.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using MetFragNET.Results;
using org.openscience.cdk;
using org.openscience.cdk.interfaces;

namespace MetFragNET
{
    public class MetFrag
    {
        private const int MaxBrokenBonds = 3;

        // Energy (kJ/mol) charged for each hydrogen a fragment has to gain or lose to match a peak.
        private const double HydrogenShiftPenalty = 100;

        private readonly string candidatesSdf;

        public MetFrag(string candidatesSdf)
        {
            this.candidatesSdf = candidatesSdf;
        }

        /// <summary>
        /// One row per candidate no heavier than maxCandidateMass. The peaks are lines of
        /// "mass intensity" with the adduct already taken off; each matched peak keeps the mass it
        /// was given. In positive mode a fragment may gain up to two hydrogens and lose one, in
        /// negative mode the other way round.
        /// </summary>
        public IEnumerable<ResultRow> metFrag(double maxCandidateMass, string peaks, int ionizationMode, double mzAbs,
            double mzPpm, CancellationToken cancellationToken)
        {
            var spectrum = peaks.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(line => line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                .Select(fields => new Peak(double.Parse(fields[0], CultureInfo.InvariantCulture),
                    double.Parse(fields[1], CultureInfo.InvariantCulture)))
                .ToList();
            var rows = new List<ResultRow>();
            foreach (var record in Records(candidatesSdf))
            {
                cancellationToken.ThrowIfCancellationRequested();
                var molecule = new Molecule(record);
                var all = Enumerable.Range(0, molecule.Symbols.Count).ToArray();
                var wholeCounts = molecule.Counts(all, 0);
                if (Molecule.Mass(wholeCounts) > maxCandidateMass)
                    continue;
                var fragments = new Dictionary<string, Tuple<int[], double>>();
                Break(molecule, 0, new List<int>(), fragments);
                var pairs = new List<PeakMolPair>();
                foreach (var peak in spectrum)
                {
                    var tolerance = mzAbs + mzPpm * peak.Mass * 1e-6;
                    var best = new Dictionary<string, PeakMolPair>();
                    foreach (var fragment in fragments.Values)
                    {
                        for (var shift = ionizationMode < 0 ? -2 : -1; shift <= (ionizationMode > 0 ? 2 : 1); shift++)
                        {
                            var counts = molecule.Counts(fragment.Item1, shift);
                            var mass = Molecule.Mass(counts);
                            var penalty = Math.Abs(shift) * HydrogenShiftPenalty;
                            if (counts["H"] < 0 || Math.Abs(mass - peak.Mass) > tolerance)
                                continue;
                            var formula = Hill(counts);
                            PeakMolPair seen;
                            if (best.TryGetValue(formula, out seen) && seen.BondDissociationEnergy + seen.HydrogenPenalty <= fragment.Item2 + penalty)
                                continue;
                            best[formula] = new PeakMolPair(formula, mass, peak, molecule.Container(fragment.Item1), fragment.Item2,
                                penalty, NeutralChange(wholeCounts, counts));
                        }
                    }
                    pairs.AddRange(best.Values);
                }
                rows.Add(new ResultRow(pairs, molecule.TotalBondEnergy));
            }
            return rows;
        }

        private static IEnumerable<List<string>> Records(string sdf)
        {
            var record = new List<string>();
            foreach (var line in sdf.Replace("\r", "").Split('\n'))
            {
                if (!line.StartsWith("$$$$"))
                {
                    record.Add(line);
                    continue;
                }
                if (record.Any(l => l.StartsWith("M  END")))
                    yield return record;
                record = new List<string>();
            }
            if (record.Any(l => l.StartsWith("M  END")))
                yield return record;
        }

        // Each set of up to MaxBrokenBonds bonds, removed, leaves connected parts; each part is a
        // fragment whose energy is that of the bonds joining it to the rest.
        private static void Break(Molecule molecule, int next, List<int> broken, Dictionary<string, Tuple<int[], double>> fragments)
        {
            var parent = Enumerable.Range(0, molecule.Symbols.Count).ToArray();
            Func<int, int> root = null;
            root = i => parent[i] == i ? i : (parent[i] = root(parent[i]));
            for (var b = 0; b < molecule.Bonds.Count; b++)
                if (!broken.Contains(b))
                    parent[root(molecule.Bonds[b].Item1)] = root(molecule.Bonds[b].Item2);
            foreach (var part in Enumerable.Range(0, parent.Length).GroupBy(root))
            {
                var key = string.Join(",", part);
                if (fragments.ContainsKey(key))
                    continue;
                var atoms = new HashSet<int>(part);
                fragments[key] = Tuple.Create(part.ToArray(), molecule.Bonds
                    .Where(bond => atoms.Contains(bond.Item1) != atoms.Contains(bond.Item2)).Sum(bond => Molecule.BondEnergy(
                        molecule.Symbols[bond.Item1], molecule.Symbols[bond.Item2], bond.Item3)));
            }
            if (broken.Count == MaxBrokenBonds)
                return;
            for (var b = next; b < molecule.Bonds.Count; b++)
            {
                broken.Add(b);
                Break(molecule, b + 1, broken, fragments);
                broken.RemoveAt(broken.Count - 1);
            }
        }

        private static string Hill(IDictionary<string, int> counts)
        {
            var first = counts.ContainsKey("C") ? new[] { "C", "H" } : new string[0];
            return string.Concat(first.Concat(counts.Keys.Except(first).OrderBy(e => e, StringComparer.Ordinal))
                .Where(e => counts[e] > 0).Select(e => counts[e] == 1 ? e : e + counts[e]));
        }

        private static string NeutralChange(IDictionary<string, int> whole, IDictionary<string, int> fragment)
        {
            var lost = whole.ToDictionary(e => e.Key, e => e.Value - fragment[e.Key]);
            var gained = lost.ToDictionary(e => e.Key, e => -e.Value);
            return (lost.Values.Any(n => n > 0) ? "-" + Hill(lost) : "") + (gained.Values.Any(n => n > 0) ? "+" + Hill(gained) : "");
        }
    }

    /// <summary>
    /// The heavy atoms and bonds of a V2000 molfile record; hydrogen atoms count towards their
    /// neighbour, whose hydrogens are filled up to its valence.
    /// </summary>
    internal class Molecule
    {
        private static readonly Dictionary<string, double> Masses = new Dictionary<string, double>
        {
            { "H", 1.00782503207 }, { "B", 11.0093054 }, { "C", 12.0 }, { "N", 14.0030740048 }, { "O", 15.99491461956 },
            { "F", 18.99840322 }, { "Na", 22.9897692809 }, { "Si", 27.9769265325 }, { "P", 30.97376163 },
            { "S", 31.972071 }, { "Cl", 34.96885268 }, { "K", 38.96370668 }, { "Br", 78.9183371 },
            { "Se", 79.9165213 }, { "I", 126.904473 },
        };

        private static readonly Dictionary<string, int> Valences = new Dictionary<string, int>
        {
            { "H", 1 }, { "B", 3 }, { "C", 4 }, { "N", 3 }, { "O", 2 }, { "F", 1 }, { "Si", 4 }, { "P", 3 },
            { "S", 2 }, { "Cl", 1 }, { "Br", 1 }, { "Se", 2 }, { "I", 1 },
        };

        // Average bond energies in kJ/mol, keyed by the two symbols in ordinal order.
        private static readonly Dictionary<string, double> Energies = new Dictionary<string, double>
        {
            { "C-H", 411 }, { "H-N", 386 }, { "H-O", 459 }, { "H-S", 363 }, { "H-P", 322 }, { "H-Si", 318 },
            { "B-H", 389 }, { "H-Se", 276 }, { "C-C", 346 }, { "C=C", 602 }, { "C#C", 835 }, { "C-N", 305 },
            { "C=N", 615 }, { "C#N", 887 }, { "C-O", 358 }, { "C=O", 799 }, { "C-S", 272 }, { "C=S", 573 },
            { "C-F", 485 }, { "C-Cl", 327 }, { "Br-C", 285 }, { "C-I", 213 }, { "C-P", 264 }, { "C-Si", 318 },
            { "N-N", 167 }, { "N=N", 418 }, { "N-O", 201 }, { "N=O", 607 }, { "O-O", 142 }, { "O-P", 335 },
            { "O=P", 544 }, { "O-S", 265 }, { "O=S", 522 }, { "S-S", 266 }, { "O-Si", 452 },
        };

        private const double UnknownBondEnergy = 300;

        public readonly List<string> Symbols = new List<string>();
        public readonly List<int> Charges = new List<int>();
        public readonly List<int> Hydrogens = new List<int>();
        public readonly List<double[]> Points = new List<double[]>();
        public readonly List<Tuple<int, int, int>> Bonds = new List<Tuple<int, int, int>>();

        public Molecule(List<string> lines)
        {
            int atomCount = Int(lines[3], 0, 3), bondCount = Int(lines[3], 3, 3);
            var charges = new int[atomCount];
            var bonds = Enumerable.Range(0, bondCount).Select(j => lines[4 + atomCount + j])
                .Select(l => Tuple.Create(Int(l, 0, 3) - 1, Int(l, 3, 3) - 1, Int(l, 6, 3))).ToList();
            for (var i = 0; i < atomCount; i++)
            {
                var code = Int(lines[4 + i], 36, 3);
                charges[i] = code == 0 || code == 4 ? 0 : 4 - code;
            }
            foreach (var line in lines.Skip(4 + atomCount + bondCount).TakeWhile(l => !l.StartsWith("M  END")).Where(l => l.StartsWith("M  CHG")))
                for (var k = 0; k < Int(line, 6, 3); k++)
                    charges[Int(line, 9 + 8 * k, 4) - 1] = Int(line, 13 + 8 * k, 4);

            var index = new int[atomCount];
            var explicitHydrogens = new List<int>();
            for (var i = 0; i < atomCount; i++)
            {
                var line = lines[4 + i];
                var symbol = Field(line, 31, 3);
                var neighbours = bonds.Where(b => b.Item1 == i || b.Item2 == i).ToList();
                index[i] = -1;
                if (symbol == "H" && neighbours.Count == 1 && Field(lines[4 + (neighbours[0].Item1 == i ? neighbours[0].Item2 : neighbours[0].Item1)], 31, 3) != "H")
                    continue;
                index[i] = Symbols.Count;
                Symbols.Add(symbol);
                Charges.Add(charges[i]);
                Points.Add(new[] { Double(line, 0), Double(line, 10), Double(line, 20) });
                explicitHydrogens.Add(0);
            }
            foreach (var bond in bonds)
            {
                if (index[bond.Item1] < 0 || index[bond.Item2] < 0)
                    explicitHydrogens[index[bond.Item1] < 0 ? index[bond.Item2] : index[bond.Item1]]++;
                else
                    Bonds.Add(Tuple.Create(index[bond.Item1], index[bond.Item2], bond.Item3));
            }
            for (var i = 0; i < Symbols.Count; i++)
            {
                int valence;
                Valences.TryGetValue(Symbols[i], out valence);
                valence += Symbols[i] == "C" ? -Math.Abs(Charges[i]) : Charges[i];
                var bondOrders = Bonds.Where(b => b.Item1 == i || b.Item2 == i).Sum(b => b.Item3 == 4 ? 1.5 : b.Item3);
                Hydrogens.Add(Math.Max(explicitHydrogens[i], (int)Math.Floor(valence - bondOrders + 1e-9)));
            }
        }

        public double TotalBondEnergy
        {
            get
            {
                return Bonds.Sum(b => BondEnergy(Symbols[b.Item1], Symbols[b.Item2], b.Item3))
                    + Enumerable.Range(0, Symbols.Count).Sum(i => Hydrogens[i] * BondEnergy(Symbols[i], "H", 1));
            }
        }

        public Dictionary<string, int> Counts(IEnumerable<int> atoms, int hydrogenShift)
        {
            var counts = Symbols.Distinct().Concat(new[] { "H" }).Distinct().ToDictionary(e => e, e => 0);
            foreach (var i in atoms)
            {
                counts[Symbols[i]]++;
                counts["H"] += Hydrogens[i];
            }
            counts["H"] += hydrogenShift;
            return counts;
        }

        public IAtomContainer Container(IEnumerable<int> atoms)
        {
            var container = new AtomContainer();
            var copies = atoms.ToDictionary(i => i, i => (IAtom)new Atom(Symbols[i], Charges[i], Hydrogens[i], Points[i]));
            foreach (var atom in copies.Values)
                container.addAtom(atom);
            foreach (var bond in Bonds.Where(b => copies.ContainsKey(b.Item1) && copies.ContainsKey(b.Item2)))
                container.addBond(new Bond(copies[bond.Item1], copies[bond.Item2], bond.Item3));
            return container;
        }

        public static double Mass(IDictionary<string, int> counts)
        {
            return counts.Sum(e => e.Value * Masses[e.Key]);
        }

        public static double BondEnergy(string symbol1, string symbol2, int order)
        {
            if (order == 4)
                return (BondEnergy(symbol1, symbol2, 1) + BondEnergy(symbol1, symbol2, 2)) / 2;
            var key = string.CompareOrdinal(symbol1, symbol2) <= 0
                ? symbol1 + "-=#"[order - 1] + symbol2
                : symbol2 + "-=#"[order - 1] + symbol1;
            double energy;
            return Energies.TryGetValue(key, out energy) ? energy : UnknownBondEnergy;
        }

        private static string Field(string line, int start, int length)
        {
            return line.Length > start ? line.Substring(start, Math.Min(length, line.Length - start)).Trim() : "";
        }

        private static int Int(string line, int start, int length)
        {
            var field = Field(line, start, length);
            return field.Length == 0 ? 0 : int.Parse(field, CultureInfo.InvariantCulture);
        }

        private static double Double(string line, int start)
        {
            return double.Parse(Field(line, start, 10), CultureInfo.InvariantCulture);
        }
    }
}
