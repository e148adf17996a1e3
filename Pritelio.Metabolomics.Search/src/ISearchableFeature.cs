/*
 * One adducted feature to search, with its adduct name, m/z, charge, optional cross section,
 * fragment spectrum and isotope pattern.
 */
namespace Pritelio.Metabolomics.Search
{
  public interface ISearchableFeature
  {
    object Peak { get; }

    string AdductName { get; }

    double AdductedMz { get; }

    int Charge { get; }

    double? Ccs { get; }

    ISearchableMsmsScan FragmentSpectrum { get; }

    IIsotopeDistribution IsotopeDistribution { get; }
  }
}
