/*
 * Declares loading and saving a whole collection of items together.
 */
using System.Collections.Generic;

namespace Extensions.SharedComponents.Persistence
{
    public interface IPersister<T>
    {
        IEnumerable<T> Load();

        void Save(IEnumerable<T> items);
    }
}
