using System.Threading;

namespace Extensions.SharedComponents
{
    /// <summary>
    /// Counts the compounds and masses a search has finished, from any thread.
    /// </summary>
    public class SearchProgressTracker
    {
        private int compoundsSearched;
        private int massesSearched;

        public int CompoundsSearched
        {
            get { return compoundsSearched; }
        }

        public int MassesSearched
        {
            get { return massesSearched; }
        }

        public void CompoundSearched()
        {
            Interlocked.Increment(ref compoundsSearched);
        }

        public void MassSearched()
        {
            Interlocked.Increment(ref massesSearched);
        }
    }
}
