namespace Extensions.SharedComponents
{
    /// <summary>
    /// The progress of a long-running job as a progress window shows it.
    /// </summary>
    public interface IProgress
    {
        bool IsIndeterminate { get; set; }

        double PercentComplete { get; set; }

        string Title { get; set; }
    }
}
