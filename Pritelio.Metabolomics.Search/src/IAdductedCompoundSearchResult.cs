/*
 * Describes one candidate compound found by a search: its identity, theoretical mass, formula,
 * score, retention time, cross sections, per-adduct results, isotope fit, and its structure as
 * atoms, bonds and groups.
 */
using System;
using System.Collections.Generic;
using Pritelio.Zalvitro.Interfaces;

namespace Pritelio.Metabolomics.Search
{
  public interface IAdductedCompoundSearchResult
  {
    ISearchableAdductedCompound SearchableCompound { get; }

    string CompoundId { get; }

    string IdFieldName { get; }

    double? TheoreticalMass { get; }

    string Description { get; }

    string Formula { get; }

    string Url { get; }

    double? Score { get; }

    TimeSpan? TheoreticalRetentionTime { get; }

    /// <summary>
    /// Gives the theoretical cross section for one chosen adduct result, whereas BestTheoreticalCcs
    /// takes no argument.
    /// </summary>
    double? TheoreticalCcs(IAdductSearchResult adduct);

    double? BestTheoreticalCcs { get; }

    double? BestActualCcs { get; }

    IEnumerable<IAdductSearchResult> AdductSearchResults { get; }

    IIsotopeDistribution TheoreticalIsotopeDistribution { get;}

    double? IsotopeFitScore { get; }

    IList<IStructuredAtomModel> Atoms { get; }

    IList<IStructuredBondModel> Bonds { get; }

    IList<IStructuredGroupModel> Groups { get; }

    /// <summary>
    /// This is the only settable member.
    /// </summary>
    double FragmentationScore { get; set; }
  }
}
