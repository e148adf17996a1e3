/*
 * A compound offered to the search. It has a neutral mass, a retention time, an isotope pattern,
 * adducted features with per-feature cross sections, and a flag that controls whether it is
 * searched.
 */
using System;
using System.Collections.Generic;

namespace Pritelio.Metabolomics.Search
{
  public interface ISearchableAdductedCompound
  {
    object Compound { get; }

    double? NeutralMass { get; }

    bool IncludeInSearch { get; }

    IEnumerable<ISearchableFeature> AdductedFeatures { get; }

    TimeSpan RetentionTime { get; }

    double? Ccs(ISearchableFeature feature);

    IIsotopeDistribution IsotopeDistribution { get; }
  }
}
