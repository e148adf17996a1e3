using System.Collections.Generic;

namespace Pritelio.Zalvitro.Parser
{
    public static class SdfFormatters
    {
        public static ISdfFormatter DefaultFormatter { get; } = StandardSdfFormatter.CreateDefault();

        /// <summary>
        /// The formatters one can choose from, the default first.
        /// </summary>
        public static IList<ISdfFormatter> All { get; } = new[]
        {
            DefaultFormatter,
            StandardSdfFormatter.CreatePubChemCompound(),
            StandardSdfFormatter.CreatePubChemSubstance(),
            StandardSdfFormatter.CreateLipidMaps(),
            StandardSdfFormatter.CreateHmdb(),
            StandardSdfFormatter.CreateDrugBank(),
            StandardSdfFormatter.CreateKegg(),
            StandardSdfFormatter.CreateRcsb(),
            StandardSdfFormatter.CreateChemDb(),
            StandardSdfFormatter.CreateChemBank(),
            StandardSdfFormatter.CreateCas(),
            StandardSdfFormatter.CreateChEBI(),
            new McardFormatter()
        };
    }
}
