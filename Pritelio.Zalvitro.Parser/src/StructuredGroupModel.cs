/*
 * Holds one structural group: its type, a polygon of boundary points, its member atoms and a
 * subscript label. Shift moves only the boundary, in place.
 */
using System.Collections.Generic;
using System.Windows;
using Pritelio.Zalvitro.Interfaces;

namespace Pritelio.Zalvitro.Parser
{
    public class StructuredGroupModel : IStructuredGroupModel
    {
        public StructuredGroupType Type { get; private set; }

        public IList<Point> Boundary { get; private set; }

        public IList<IStructuredAtomModel> Atoms { get; private set; }

        public string Subscript { get; private set; }

        public StructuredGroupModel(
            StructuredGroupType type,
            IList<Point> boundary,
            IList<IStructuredAtomModel> atoms,
            string subscript)
        {
            Type = type;
            Boundary = boundary;
            Atoms = atoms;
            Subscript = subscript;
        }

        /// <summary>
        /// Each point is replaced rather than edited, because Point is a struct and changing a copy
        /// read from the indexer would be lost; member atoms are not moved here, since
        /// StructuredCompound shifts them separately.
        /// </summary>
        public void Shift(double x, double y)
        {
            for (var i = 0; i < Boundary.Count; i++)
            {
                Boundary[i] = new Point(Boundary[i].X + x, Boundary[i].Y + y);
            }
        }
    }
}
