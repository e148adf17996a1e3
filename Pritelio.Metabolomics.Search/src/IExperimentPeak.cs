/*
 * One observed peak, linked to the theoretical fragment it matched.
 */
namespace Pritelio.Metabolomics.Search
{
  public interface IExperimentPeak
  {
    double MZ { get; }

    double Intensity { get; }

    IMatchedFragment FragmentMatch { get; }
  }
}
