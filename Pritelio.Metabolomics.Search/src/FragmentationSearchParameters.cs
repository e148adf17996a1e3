namespace Pritelio.Metabolomics.Search
{
  /// <summary>
  /// The tolerances and ionisation mode of a theoretical fragmentation search.
  /// </summary>
  public class FragmentationSearchParameters
  {
    private readonly double mzAbsolute;
    private readonly double mzPpm;
    private readonly int ionizationMode;
    private readonly IRange theoreticalFragmentationMassRange;

    /// <param name="theoreticalFragmentationMassRange">The range a fragment must fall in to match a precursor; when null, MzAbsolute plus MzPpm of the target.</param>
    public FragmentationSearchParameters(bool enabled, double mzAbsolute, double mzPpm, int ionizationMode, bool flag, IRange theoreticalFragmentationMassRange)
    {
      this.mzAbsolute = mzAbsolute;
      this.mzPpm = mzPpm;
      this.ionizationMode = ionizationMode;
      this.theoreticalFragmentationMassRange = theoreticalFragmentationMassRange ?? new ToleranceRange(target => mzAbsolute + target * mzPpm / 1e6);
    }

    /// <summary>
    /// The absolute m/z tolerance that goes with a ppm tolerance: the ppm taken at m/z 1000.
    /// </summary>
    public static double MzAbsoluteForMzPpmInTheoreticalFragmentation(double mzPpm)
    {
      return mzPpm * 1000 / 1e6;
    }

    public double MzAbsolute { get { return mzAbsolute; } }

    public double MzPpm { get { return mzPpm; } }

    public int IonizationMode { get { return ionizationMode; } }

    public IRange TheoreticalFragmentationMassRange { get { return theoreticalFragmentationMassRange; } }
  }
}
