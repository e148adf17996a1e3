using System;

namespace Pritelio.Metabolomics.Search
{
  /// <summary>
  /// A window around a target whose half width is computed from the target.
  /// </summary>
  public class ToleranceRange : IRange
  {
    private readonly Func<double, double> halfWidth;

    public ToleranceRange(Func<double, double> halfWidth)
    {
      this.halfWidth = halfWidth;
    }

    public double Minimum(double target)
    {
      return target - halfWidth(target);
    }

    public double Maximum(double target)
    {
      return target + halfWidth(target);
    }

    public bool WithinRange(double value, double target)
    {
      return value >= Minimum(target) && value <= Maximum(target);
    }
  }
}
