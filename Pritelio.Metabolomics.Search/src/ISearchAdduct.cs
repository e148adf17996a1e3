/*
 * A named, charged adduct that converts an m/z value into a neutral mass.
 */
namespace Pritelio.Metabolomics.Search
{
  public interface ISearchAdduct
  {
    IAdduct Adduct { get; }

    string Name { get; }

    int Charge { get; }

    double NeutralMass(double mz);
  }
}
