// Stand-in for MetFragNET's scorer (MetFragNET.Scoring.Scorer).
using System;
using System.Collections.Generic;
using System.Linq;

namespace MetFragNET.Scoring
{
    public class Scorer
    {
        /// <summary>
        /// The share of the spectrum's intensity that the matched fragments explain, each peak
        /// (m/z, intensity) counted once with its cheapest fragment (m/z, intensity, energy) and
        /// weighed down by the share of the compound's bond energy that fragment had to break.
        /// </summary>
        public double Score(List<Tuple<double, double>> peaks, IEnumerable<Tuple<double, double, double>> matchedFragments,
            double compoundTotalBondEnergy)
        {
            var totalIntensity = peaks.Sum(p => p.Item2);
            if (totalIntensity <= 0)
                return 0;
            var explained = matchedFragments.GroupBy(f => f.Item1).Sum(g =>
            {
                var energy = g.Min(f => f.Item3);
                var weight = compoundTotalBondEnergy > 0 ? Math.Max(0, 1 - energy / compoundTotalBondEnergy) : 1;
                return g.First().Item2 * weight;
            });
            return explained / totalIntensity;
        }
    }
}
