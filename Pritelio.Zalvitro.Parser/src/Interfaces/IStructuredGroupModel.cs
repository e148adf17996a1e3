/*
 * Describes a structured group: its type, a boundary of WPF points, its member atoms and a
 * subscript.
 */
using System.Collections.Generic;
using System.Windows;

namespace Pritelio.Zalvitro.Interfaces
{
    public interface IStructuredGroupModel
    {
        StructuredGroupType Type { get; }

        IList<Point> Boundary { get; }

        IList<IStructuredAtomModel> Atoms { get; }

        string Subscript { get; }
    }
}
