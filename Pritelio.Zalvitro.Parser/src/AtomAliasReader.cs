/*
 * Assigns an atom alias from two input lines: the given line holds a 1-based atom number, and the
 * alias is the next line read from the stream.
 */
using System.Collections.Generic;

namespace Pritelio.Zalvitro.Parser
{
    public class AtomAliasReader
    {
        private readonly IList<MolfileAtom> atoms;
        public AtomAliasReader(IList<MolfileAtom> atoms)
        {
            this.atoms = atoms;
        }

        public void Parse(string line, CachingStreamReader streamReader)
        {
            var fle = new FixedLengthLineReader(line);
            // Skips the first three characters, so the atom number is taken from the next three.
            fle.ReadString(3);
            var atomNo = fle.ReadInt(3, "an atom number");
           atoms[atomNo - 1].Alias = streamReader.ReadLine();
        }
    }
}
