/*
 * Parses one bond line of a molfile bond block and links it to previously converted atoms. The
 * four 3-character columns are source atom, destination atom, type and stereo, making the
 * 12-character minimum; 21 is the expected length. ToBond validates the 1-based atom numbers,
 * builds the bond model and registers it on both end atoms.
 */
using System;
using System.Collections.Generic;
using Pritelio.Zalvitro.Interfaces;

namespace Pritelio.Zalvitro.Parser
{
    public class MolfileBond
    {
        public readonly int SourceAtom;
        public readonly int DestinationAtom;
        public BondType Type { get; private set; }
        public BondStereo Stereo { get; private set; }

        /// <summary>
        /// Kept for the line number in ToBond's errors, because those arise after the line reader
        /// is gone.
        /// </summary>
        private readonly int lineNo;

        private MolfileBond(List<Warning> warnings, string input, int lineNo)
        {
            this.lineNo = lineNo;
            var reader = new FixedLengthLineReader(input);
            reader.CheckLength(warnings, "Bonds block", 12, 21, lineNo);
            SourceAtom = reader.ReadInt(3, "the number of the first atom in the bond");
            DestinationAtom = reader.ReadInt(3, "the number of the second atom in the bond");
            // Numbers are cast without checking, so a value outside BondType or BondStereo still
            // becomes an enum value.
            Type = (BondType)reader.ReadInt(3, "a number indicating the type of bond (see FAQ)");
            Stereo = (BondStereo)reader.ReadInt(3, "a number indicating the bond's stereo value (see FAQ)");
        }

        public static MolfileBond Parse(List<Warning> warnings, string input, int lineNo) 
        {
            return new MolfileBond(warnings, input, lineNo);
        }

        public IStructuredBondModel ToBond(IList<IStructuredAtomModel> atoms)
        {
            // Atom numbers are 1-based, so the range is 1 to atoms.Count. The error's column
            // offset and width (0,3 or 3,3) point at the failing field.
            if (SourceAtom < 1 || SourceAtom > atoms.Count)
                throw new CompoundException(string.Format("Source atom number must be between 1 and {0}.", atoms.Count), 0, 3)
                {Line = lineNo};
            if (DestinationAtom < 1 || DestinationAtom > atoms.Count)
                throw new CompoundException(string.Format("Destination atom number must be between 1 and {0}.", 
                    atoms.Count), 3, 3)
                { Line = lineNo };
            var model = new StructuredBondModel
            {
                Source = atoms[SourceAtom - 1],
                Destination = atoms[DestinationAtom - 1],
                Stereo = Stereo,
                Type = Type
            };
            // The same model is added to each end atom's Bonds list, so both atoms see the bond.
            model.Source.Bonds.Add(model);
            model.Destination.Bonds.Add(model);
            return model;
        }
    }
}
