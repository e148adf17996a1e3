/*
 * Parses one atom line of a molfile atom block from fixed columns and converts it into a
 * structured atom model. The columns are X, Y and Z (10 characters each), the symbol (4), the mass
 * difference (2) and the charge key (3). These total 39 characters, which is the minimum length
 * CheckLength enforces, with 69 as the expected length.
 */
using System.Collections.Generic;
using Pritelio.Zalvitro.Interfaces;

namespace Pritelio.Zalvitro.Parser
{
    public class MolfileAtom
    {
        public string Atom { get; internal set; }
        public readonly double X;
        public readonly double Y;
        public readonly double Z;
        public int Charge { get; set; }
        public int Radical { get; set; }
        public int MassDifference { get; set; }
        /// <summary>
        /// Not set by parsing; it stays null unless assigned afterwards.
        /// </summary>
        public string Alias { get; set; }

        private MolfileAtom(List<Warning> warnings, string input, int lineNo)
        {
            var reader = new FixedLengthLineReader(input);
            reader.CheckLength(warnings, "Atom block", 39, 69, lineNo);
            X = reader.ReadDouble(10, "the atom's X coordinate");
            Y = reader.ReadDouble(10, "the atom's Y coordinate");
            Z = reader.ReadDouble(10, "the atom's Z coordinate");
            Atom = reader.ReadString(4);
            MassDifference = reader.ReadInt(2, "the atom's mass difference from that in the Periodic Table");
            int chargeKey = reader.ReadInt(3, "the atom's charge key (see FAQ)");
            // Key 0 means neutral and key 4 means a radical with value 2. Any other key gives
            // Charge = 4 - key, so key 3 is +1 and key 5 is -1. Radical keeps its default of 0 on
            // this path.
            switch (chargeKey)
            {
                case 0:
                    Charge = Radical = 0;
                    break;
                case 4:
                    Charge = 0;
                    Radical = 2;
                    break;
                default:
                    Charge = 4 - chargeKey;
                    break;
            }     
    }

        public static MolfileAtom Parse(List<Warning> warnings, string input, int lineNo)
        {
            return new MolfileAtom(warnings, input, lineNo);
        }

        public IStructuredAtomModel ToAtom(int index)
        {
            // The file coordinates are kept as Original values, while Y is negated for the display
            // coordinates.
            return new StructuredAtomModel(index)
            {
                OriginalX = X,
                OriginalY = Y,
                OriginalZ = Z,
                X = X,
                Y = -Y,
                Z = Z,
                Symbol = Atom,
                Alias = Alias,
                Charge = Charge,
                Radical = Radical,
                MassDifference = MassDifference
            };
        }
    }
}
