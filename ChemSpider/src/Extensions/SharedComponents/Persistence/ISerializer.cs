using System.Collections.Generic;
using System.Xml.Linq;

namespace Extensions.SharedComponents.Persistence
{
    public interface ISerializer<T>
    {
        XElement Serialize(T item);

        T Deserialize(XElement element);

        /// <summary>
        /// The items to use when nothing has been saved yet.
        /// </summary>
        IEnumerable<T> GetDefault();
    }
}
