namespace Pritelio.Metabolomics.Search
{
  public interface ISearchAdduct
  {
    object Adduct { get; }

    string Name { get; }

    int Charge { get; }

    double NeutralMass(double mz);
  }
}
