/*
 * A fragment spectrum, exposed only as a sequence of pairs of double values.
 */
using System;
using System.Collections.Generic;

namespace Pritelio.Metabolomics.Search
{
  public interface ISearchableMsmsScan
  {
    IEnumerable<Tuple<double, double>> Fragments { get; }
  }
}
