/*
 * A named user action with an optional duration and extra XML attributes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Pritelio.Metabolomics.Search
{
  public interface IRecordPluginUserAction
  {
    string Name { get; }

    TimeSpan? TimeTaken { get; }

    IEnumerable<XAttribute> Attributes { get; }
  }
}
