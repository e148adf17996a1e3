/*
 * Collects one structured group from fixed-width text: a type code, bracket corner points, a
 * subscript and member atom indices. Each is read by its own method from a FixedLengthLineReader
 * already positioned at the field, and ToGroup then turns them into an IStructuredGroupModel.
 * ReadLine and ReadAtoms append, so repeated lines for the same group accumulate, and ToGroup
 * resolves the stored indices against the atom list passed to it.
 */
namespace Pritelio.Zalvitro.Parser
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;

    using Pritelio.Zalvitro.Interfaces;

    public class Sgroup
    {
        public string Type { get; private set; } // 3 string max

        public IList<Point> Points { get; private set; }

        public string Subscript { get; private set; } // No limit on length

        public Point SubscriptPoint { get; set; }

        /// <summary>
        /// Zero-based atom indices, converted by ReadAtoms from the one-based numbers in the text.
        /// </summary>
        private readonly List<int> groupAtoms = new List<int>();

        public Sgroup()
        {
            this.Points = new List<Point>();
            this.Subscript = string.Empty;
        }

        internal void ReadType(FixedLengthLineReader reader)
        {
            // Skips one separator character before the three-character type field.
            reader.ReadString(1);
            this.Type = reader.ReadString(3);
        }

        internal void ReadLine(FixedLengthLineReader reader, int count)
        {
            // Each line must carry exactly two points; the error marks the three characters just
            // before the reader's current position.
            if (count != 4)
            {
                throw new CompoundException(
                    string.Format(
                        "Sgroup line definition invalid: Expected 4 values, but got {0}{2}(Original line: '{1}').",
                        count,
                        reader.Input,
                        Environment.NewLine),
                    reader.Position - 3,
                    3);
            }

            // Appends the start point and then the end point, each read as X then Y in
            // 10-character fields; Y is negated, flipping the vertical axis.
            this.Points.Add(
                new Point(
                    reader.ReadDouble(10, "the Sgroup's bracket starting X coordinate"), 
                    -reader.ReadDouble(10, "the Sgroup's bracket starting Y coordinate")));

            this.Points.Add(
                new Point(
                    reader.ReadDouble(10, "the Sgroup's bracket ending X coordinate"),
                    -reader.ReadDouble(10, "the Sgroup's bracket ending Y coordinate")));
        }

        internal void ReadSubscript(FixedLengthLineReader reader)
        {
            reader.ReadString(1);
            this.Subscript = reader.ReadToEnd();
        }

        internal void ReadAtoms(FixedLengthLineReader reader, int count, int lineNo, int numAtoms)
        {
            for (var ignoredIndex = 0; ignoredIndex < count; ignoredIndex++)
            {
                var atom = reader.ReadInt(4, "the index of an atom in this Sgroup");
                // Example: with numAtoms 5, the value 5 is stored as 4, while 0 or 6 throws with
                // the line number attached.
                if (atom < 1 || atom > numAtoms)
                {
                    throw new CompoundException(
                        string.Format("Atom number must be between 1 and {0}.", numAtoms),
                        reader.Position - 4,
                        4)
                    {
                        Line = lineNo
                    };
                }

                this.groupAtoms.Add(atom - 1);
            }
        }

        public delegate void SgroupReader(FixedLengthLineReader reader);

        public IStructuredGroupModel ToGroup(IList<IStructuredAtomModel> atoms)
        {
            var type = StructuredGroupType.Default;
            // Only SRU maps to Polymer; any other type, including null, stays Default.
            switch (Type)
            {
                case "SRU":
                    type = StructuredGroupType.Polymer;
                    break;
            }

            // Each stored index must be valid in atoms, so the list should hold the same atoms
            // that numAtoms counted when the group was read.
            List<IStructuredAtomModel> atomList = this.groupAtoms.Select(atom => atoms[atom]).ToList();

            List<Point> polygon = this.Points.Select(pt => new Point(pt.X, pt.Y)).ToList();

            return new StructuredGroupModel(type, polygon, atomList, this.Subscript);
        }
    }
}
