/*
 * Describes a window that depends on a target: its bounds and a containment test.
 */
namespace Pritelio.Metabolomics.Search
{
  public interface IRange
  {
    double Minimum(double target);

    double Maximum(double target);

    bool WithinRange(double value, double target);
  }
}
