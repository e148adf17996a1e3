using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Pritelio.Metabolomics.Search
{
  /// <summary>
  /// A neutral mass to search for, with the adduct results of the features it explains.
  /// </summary>
  public class MassToSearch
  {
    private readonly double mass;
    private readonly IEnumerable<AdductSearchResult> adductResults;

    public MassToSearch(double mass, IEnumerable<AdductSearchResult> adductResults)
    {
      this.mass = mass;
      this.adductResults = adductResults;
    }

    public double Mass { get { return mass; } }

    public IEnumerable<AdductSearchResult> AdductResults { get { return adductResults; } }
  }

  public class MassesToSearchCalculator
  {
    /// <summary>
    /// The compound's neutral mass where the host gives one, else the distinct neutral masses of its
    /// adducted features; each mass carries the adduct results of all the compound's features.
    /// </summary>
    public IEnumerable<MassToSearch> MassesToSearch(ISearchableAdductedCompound compound, ReadOnlyCollection<ISearchAdduct> adducts)
    {
      var adductResults = compound.AdductedFeatures
        .Select(feature => new { feature, adduct = adducts.FirstOrDefault(a => a.Name == feature.AdductName) })
        .Where(x => x.adduct != null)
        .Select(x => new AdductSearchResult(x.feature, x.adduct.NeutralMass(x.feature.AdductedMz), x.adduct.Name))
        .ToArray();
      var masses = compound.NeutralMass.HasValue && adductResults.Any()
        ? new[] { compound.NeutralMass.Value }
        : adductResults.GroupBy(r => Math.Round(r.MeasuredNeutralMass.Value, 6)).Select(g => g.First().MeasuredNeutralMass.Value);
      return masses.Select(mass => new MassToSearch(mass, adductResults)).ToArray();
    }
  }
}
