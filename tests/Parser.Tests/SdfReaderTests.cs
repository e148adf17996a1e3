/*
 * Feeds five broken records through SdfReader and checks that each is reported while reading goes
 * on to the next record. Each report carries the record's title as CompoundId, plus a 1-based
 * line, a zero-based column and a length measured in the whole text. A molfile bond whose
 * destination atom is missing is checked separately.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pritelio.Zalvitro.Interfaces;
using Pritelio.Zalvitro.Parser;
using Xunit;

namespace Parser.Tests
{
    // Element's statics are WPF Colors, which Mono lacks: these records all fail before atoms are built.
    public class SdfReaderTests
    {
        private static readonly string Sdf = string.Join("\n",
            "r1", "", "", "  0", "$$$$",
            "r2", "", "", "  1  0  0  0  0  0", "    0.0000    0.0000", "M  END", "$$$$",
            "r3", "", "", "  0  1  0  0  0  0  0  0  0  0999 V2000", "  1  2  1  0  0  0  0  0", "M  END", "> <ID>", "x3", "", "$$$$",
            "r4", "", "", "  0  0  0     0  0            999 V3000", "M  END", "$$$$",
            "r5", "", "", "");

        [Fact]
        public void ReportsEachBadRecordWithLineAndColumnAndReadsOn()
        {
            var reader = new SdfReader();
            // No record can be read, so ReadText returns nothing.
            Assert.Empty(reader.ReadText(Sdf));

            Assert.Equal(new[] { "r1", "r2", "r3", "r4", "r5" }, reader.Errors.Select(e => e.CompoundId));
            Assert.Equal(
                new[] { Tuple.Create(4, 0, 3), Tuple.Create(10, 0, 20), Tuple.Create(17, 0, 3), Tuple.Create(26, 34, 5), Tuple.Create(32, 0, 0) },
                reader.Errors.Select(e => Tuple.Create(e.Line, e.Column, e.Length)));
            Assert.StartsWith("Counts line is too short", reader.Errors[0].ShortMessage);
            Assert.StartsWith("Atom block line is too short", reader.Errors[1].ShortMessage);
            // r3 declares no atoms, so the bond's source atom 1 is out of range.
            Assert.Equal("Source atom number must be between 1 and 0.", reader.Errors[2].ShortMessage);
            Assert.Contains("V3000", reader.Errors[3].ShortMessage);
            Assert.Contains("Counts", reader.Errors[4].ShortMessage);

            Assert.Equal(
                new[] { Tuple.Create(9, 0, 18), Tuple.Create(17, 21, 3) },
                reader.Warnings.Select(w => Tuple.Create(w.Line, w.Column, w.Length)));
        }

        [Fact]
        public void BondToAMissingDestinationAtomMarksItsField()
        {
            var bond = MolfileBond.Parse(new List<Warning>(), "  1  2  1  0", 7);
            var error = Assert.Throws<CompoundException>(() => bond.ToBond(new IStructuredAtomModel[1]));
            // With only one atom, destination atom 2 is missing; the mark covers the second
            // 3-character field, at column 3.
            Assert.Equal(Tuple.Create(7, 3, 3), Tuple.Create(error.Line, error.Column, error.Length));
        }
    }
}
