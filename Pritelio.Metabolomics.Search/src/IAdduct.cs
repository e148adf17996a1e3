/*
 * Exposes an adduct's mass shift and its integer mass multiplier.
 */
namespace Pritelio.Metabolomics.Search
{
  public interface IAdduct
  {
    double MassShift { get; }

    int MassMultiplier { get; }
  }
}
