/*
 * Declares an asynchronous source of database strings, delivered through an observable.
 */
using System;
using System.Collections.Generic;

namespace ChemSpider
{
    public interface IGetChemSpiderDataSources
    {
        IObservable<IEnumerable<string>> GetDatabases();
    }
}
