/*
 * Describes a parsed atom: symbol, element flag, mass difference, implicit hydrogens, charge,
 * bonds, X/Y coordinates, mass and the index it was read at.
 */
using System.Collections.Generic;

namespace Pritelio.Zalvitro.Interfaces
{
    public interface IStructuredAtomModel
    {
        string Symbol { get; }

        bool IsElement { get; }

        int MassDifference { get; }

        int ImplicitHydrogen { get; }

        int Charge { get; }

        IList<IStructuredBondModel> Bonds { get; }

        double X { get; }

        double Y { get; }

        double Mass { get; }

        int OriginalIndex { get; }
    }
}
