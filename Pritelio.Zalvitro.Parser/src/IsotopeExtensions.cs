/*
 * Rescales isotope abundances so that the largest one equals the given base-peak value. Normalize
 * copies the sequence into a new list, while NormalizeInPlace overwrites each entry of the given
 * list.
 */
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;

namespace Pritelio.Zalvitro.Parser
{
    public static class IsotopeExtensions
    {
        [NotNull]
        public static List<Isotope> Normalize([NotNull] this IEnumerable<Isotope> isotopes, double basePeakAbundance)
        {
            List<Isotope> list = isotopes.ToList();
            NormalizeInPlace(list, basePeakAbundance);
            return list;
        }

        public static void NormalizeInPlace([NotNull]this IList<Isotope> isotopeList, double basePeakAbundance)
        {
            // With a maximum abundance of 50 and a base peak of 100 the ratio is 2. LINQ Max
            // throws InvalidOperationException on an empty list.
            double ratio = basePeakAbundance / isotopeList.Max(i => i.Abundance);
            for (var index = 0; index < isotopeList.Count; ++index)
            {
                isotopeList[index] = isotopeList[index].NormalizeAbundace(ratio);
            }
        }
    }
}
