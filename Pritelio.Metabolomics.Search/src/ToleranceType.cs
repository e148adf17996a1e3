/*
 * Defines exactly three tolerance units, each pairing the name stored in profiles with a rule for
 * the half width at a target; FromName maps a stored name back to its instance.
 */
using System;
using System.Linq;

namespace Pritelio.Metabolomics.Search
{
  /// <summary>
  /// The unit of a tolerance; its name is what the profile XML stores.
  /// </summary>
  public sealed class ToleranceType
  {
    public static readonly ToleranceType Da = new ToleranceType("Da", (value, target) => value);

    /// <summary>
    /// E.g. 10 ppm at 400 gives 400 × 10 / 1e6 = 0.004.
    /// </summary>
    public static readonly ToleranceType Ppm = new ToleranceType("ppm", (value, target) => target * value / 1e6);

    /// <summary>
    /// E.g. 1 % at 200 gives 2.
    /// </summary>
    public static readonly ToleranceType Percent = new ToleranceType("%", (value, target) => target * value / 100);

    private readonly string name;
    private readonly Func<double, double, double> halfWidth;

    /// <summary>
    /// Private, so the three static fields are the only instances.
    /// </summary>
    private ToleranceType(string name, Func<double, double, double> halfWidth)
    {
      this.name = name;
      this.halfWidth = halfWidth;
    }

    public static ToleranceType FromName(string name)
    {
      // Names match exactly and case-sensitively, so "PPM" throws.
      var type = new[] { Da, Ppm, Percent }.FirstOrDefault(t => t.name == name);
      if (type == null) throw new ArgumentException("Unknown tolerance type: " + name, "name");
      return type;
    }

    internal double HalfWidth(double value, double target)
    {
      return halfWidth(value, target);
    }

    public override string ToString()
    {
      return name;
    }
  }
}
