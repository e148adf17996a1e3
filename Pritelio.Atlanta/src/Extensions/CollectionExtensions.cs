/*
 * Small helpers for sequences and collections: a test for null or empty, and adding or removing
 * several items one at a time through ICollection.
 */
using System.Collections.Generic;
using System.Linq;

namespace Pritelio.Atlanta.Extensions
{
    public static class CollectionExtensions
    {
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> source)
        {
            // A null source counts as empty instead of throwing; Any reads at most one element.
            return source == null || !source.Any();
        }

        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                collection.Add(item);
            }
        }

        public static void RemoveAll<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                // Each Remove drops at most one occurrence and ignores items that are not present.
                collection.Remove(item);
            }
        }
    }
}
