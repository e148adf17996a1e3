/*
 * Contract for running theoretical fragmentation on an adducted compound search result;
 * implementers are disposable.
 */
using System;
using Pritelio.Metabolomics.Search;

namespace TheoreticalFragmentation
{
    public interface ITheoreticalFragmentationService : IDisposable
    {
        IAdductedCompoundSearchResult PerformTheoreticalFragmentation(IAdductedCompoundSearchResult result);
    }
}
