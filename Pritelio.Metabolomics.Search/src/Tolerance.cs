/*
 * Pairs a tolerance value with its unit and an enabled flag, and turns them into a window around a
 * target mass.
 */
using System.Globalization;

namespace Pritelio.Metabolomics.Search
{
  public class Tolerance
  {
    private readonly bool enabled;
    private readonly double value;
    private readonly ToleranceType type;

    public Tolerance(bool enabled, double value, ToleranceType type)
    {
      this.enabled = enabled;
      this.value = value;
      this.type = type;
    }

    public bool Enabled { get { return enabled; } }

    public double Value { get { return value; } }

    public ToleranceType Type { get { return type; } }

    /// <summary>
    /// The window of this tolerance around a target mass.
    /// </summary>
    public IRange Range
    {
      // Builds a new range on each read; e.g. 5 ppm at 500 gives a half width of 0.0025. Enabled
      // is not consulted.
      get { return new ToleranceRange(target => type.HalfWidth(value, target)); }
    }

    public override string ToString()
    {
      return string.Format(CultureInfo.CurrentCulture, "{0} {1}", value, type);
    }
  }
}
