/*
 * Parses a counts line by fixed width: after a length check that may add warnings, the first two
 * three-character fields give the atom and bond counts.
 */
using System.Collections.Generic;

namespace Pritelio.Zalvitro.Parser
{
    public class CountsLine
    {
        public CountsLine(List<Warning> warnings, string input, int lineNo)
        {
            var fle = new FixedLengthLineReader(input);
            fle.CheckLength(warnings, "Counts", 6, 39, lineNo);
            AtomCount = fle.ReadInt(3, "the number of atoms");
            BondCount = fle.ReadInt(3, "the number of bonds");
        }

        public readonly int AtomCount;
        public readonly int BondCount;
    }
}
