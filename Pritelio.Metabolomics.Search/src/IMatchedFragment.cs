/*
 * One theoretical fragment paired with an observed peak. It carries both m/z values, the charge,
 * the peak intensity, the bond dissociation energy, the hydrogen penalty and the fragment's atom,
 * bond and group structure.
 */
using System.Collections.Generic;
using Pritelio.Zalvitro.Interfaces;

namespace Pritelio.Metabolomics.Search
{
  public interface IMatchedFragment
  {
    string Formula { get; }

    double PeakMz { get; }

    double FragmentMz { get; }

    int Charge { get; }

    double PeakIntensity { get; }

    double BondDissociationEnergy { get; }

    double HydrogenPenalty { get; }

    string NeutralChange { get; }

    IList<IStructuredAtomModel> Atoms { get; }

    IList<IStructuredBondModel> Bonds { get; }

    IList<IStructuredGroupModel> Groups { get; }
  }
}
