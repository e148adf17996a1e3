/*
 * Describes a bond between two atoms, with molfile stereo and type codes, a strength and an
 * implicit flag.
 */
namespace Pritelio.Zalvitro.Interfaces
{
    public interface IStructuredBondModel
    {
        IStructuredAtomModel Source { get; }

        IStructuredAtomModel Destination { get; }

        BondStereo Stereo { get; }

        BondType Type { get; }

        double Strength { get; }

        bool IsImplicit { get; }
    }
}
