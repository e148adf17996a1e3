/*
 * A database peak and an experiment peak side by side, flagged as matched or not.
 */
namespace Pritelio.Metabolomics.Search
{
  public interface IMsmsFragmentMatch
  {
    double DatabaseMz { get; }

    double DatabaseIntensity { get; }

    double ExperimentMz { get; }

    double ExperimentIntensity { get; }

    bool IsMatched { get; }
  }
}
