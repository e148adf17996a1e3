/*
 * Holds one recorded plug-in user action: its name, an optional time taken and XML attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Pritelio.Metabolomics.Search
{
  public class RecordPluginUserAction : IRecordPluginUserAction
  {
    private readonly string name;
    private readonly TimeSpan? timeTaken;
    private readonly IEnumerable<XAttribute> attributes;

    public RecordPluginUserAction(string name, TimeSpan? timeTaken = null, IEnumerable<XAttribute> attributes = null)
    {
      this.name = name;
      this.timeTaken = timeTaken;
      // Null becomes an empty sequence and the input is copied to an array, so Attributes never
      // returns null.
      this.attributes = (attributes ?? Enumerable.Empty<XAttribute>()).ToArray();
    }

    /// <summary>
    /// The cast sends the array to the IEnumerable constructor; without it, this constructor would
    /// call itself.
    /// </summary>
    public RecordPluginUserAction(string name, TimeSpan? timeTaken, params XAttribute[] attributes) : this(name, timeTaken, (IEnumerable<XAttribute>)attributes) { }

    public string Name { get { return name; } }

    public TimeSpan? TimeTaken { get { return timeTaken; } }

    public IEnumerable<XAttribute> Attributes { get { return attributes; } }
  }
}
