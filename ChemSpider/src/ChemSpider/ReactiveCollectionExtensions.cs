/*
 * Turns a reactive collection's count changes into a stream that reports the current empty or
 * non-empty state on subscription and afterwards only when that state flips.
 */
using System;
using System.Reactive.Linq;
using ReactiveUI;

namespace ChemSpider
{
    public static class ReactiveCollectionExtensions
    {
        public static IObservable<bool> HasItems<T>(this ReactiveCollection<T> collection)
        {
            return
                collection
                    .CollectionCountChanged
                    .StartWith(collection.Count)
                    .Select(x => x > 0)
                    .DistinctUntilChanged();
        }
    }
}
