/*
 * Declares a formatter that turns a name, string key-value data, atoms and bonds into an SdfInfo,
 * and exposes a name for the formatter itself.
 */
using System.Collections.Generic;
using Pritelio.Zalvitro.Interfaces;

namespace Pritelio.Zalvitro.Parser
{
    public interface ISdfFormatter
    {
        SdfInfo Format(
            string name,
            IDictionary<string, string> data,
            IList<IStructuredAtomModel> atoms,
            IList<IStructuredBondModel> bonds);

        string FormatterName { get; }
    }
}
