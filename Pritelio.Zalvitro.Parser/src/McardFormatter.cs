/*
 * Formats records whose name line parses as an MCard id and description: the id picks one of two
 * database tokens for the record's URL, the retention time comes from the RETENTION_TIME_MINS data
 * item, and any other name is formatted by the default formatter.
 */
using System;
using System.Collections.Generic;
using Pritelio.Zalvitro.Interfaces;

namespace Pritelio.Zalvitro.Parser
{
    public class McardFormatter : ISdfFormatter
    {
        public SdfInfo Format(string name, IDictionary<string, string> data, IList<IStructuredAtomModel> atoms, IList<IStructuredBondModel> bonds)
        {
            Tuple<string, string> idAndDescription;
            if (!MCardFormat.TryGetCompoundIdAndDescription(name, out idAndDescription))
                return SdfFormatters.DefaultFormatter.Format(name, data, atoms, bonds);

            string id = idAndDescription.Item1;
            string description = idAndDescription.Item2;
            // Ids starting with HMDB in any letter case map to hmdb; all others map to rmdb.
            string dbName = id.StartsWith("HMDB", StringComparison.InvariantCultureIgnoreCase) ? "hmdb" : "rmdb";
            string url = $"http://vendor.example/redirect/outbound?p={dbName}&param={id}";
            // Formula and NeutralMass are left null for these records.
            return new SdfInfo()
            {
                Id = new CompoundIdentifier(id, "Compound Id"),
                Description = description,
                RetentionTime = StandardSdfFormatter.ParseRetentionTime(StandardSdfFormatter.Scan(data, new[] { "RETENTION_TIME_MINS" })),
                Url = url
            };
        }

        public string FormatterName => "Mcard";

        public override string ToString()
        {
            return FormatterName;
        }
    }
}
