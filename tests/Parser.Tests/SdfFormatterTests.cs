/*
 * Checks how SDF formatters turn a record's name and data fields into an SdfInfo. The checks cover
 * which field becomes the id, what becomes the description, formula and retention time, and the
 * link built from the id. Format is the shared helper: it builds the field dictionary from
 * alternating key and value arguments and passes empty atom and bond lists.
 */
using System;
using System.Collections.Generic;
using Pritelio.Zalvitro.Interfaces;
using Pritelio.Zalvitro.Parser;
using Xunit;

namespace Parser.Tests
{
    public class SdfFormatterTests
    {
        private static SdfInfo Format(ISdfFormatter formatter, string name, params string[] data)
        {
            var fields = new Dictionary<string, string>();
            // data holds key, value pairs, so its length must be even; a repeated key keeps the
            // last value.
            for (var i = 0; i < data.Length; i += 2)
                fields[data[i]] = data[i + 1];
            return formatter.Format(name, fields, new IStructuredAtomModel[0], new IStructuredBondModel[0]);
        }

        [Fact]
        public void StandardFormattersChooseIdDescriptionAndUrlFromTheFields()
        {
            // The id comes from the id field, whose name is kept in FieldName, and NAME gives the
            // description.
            var auto = Format(SdfFormatters.DefaultFormatter, "mol", "HMDB_ID", "HMDB0000001", "NAME", "1-Methylhistidine");
            Assert.Equal("HMDB0000001", auto.Id.Value);
            Assert.Equal("HMDB_ID", auto.Id.FieldName);
            Assert.Equal("1-Methylhistidine", auto.Description);
            // The link carries the lowercased source of the id field and the id itself.
            Assert.Equal("http://redirect.example/redirect/outbound?p=hmdb&param=HMDB0000001", auto.Url);

            // A blank id field is passed over in favour of a later id field with a value.
            var blankFirstId = Format(SdfFormatters.DefaultFormatter, "mol", "PUBCHEM_COMPOUND_CID", "", "KEGG", "C00132");
            Assert.Equal("C00132", blankFirstId.Id.Value);
            Assert.Equal("http://redirect.example/redirect/outbound?p=kegg&param=C00132", blankFirstId.Url);   // the link's source is the id's key

            var kegg = Format(StandardSdfFormatter.CreateKegg(), "water", "KEGG", "C00001", "FORMULA", "H2O");
            Assert.Equal("C00001", kegg.Id.Value);
            // This formatter takes the description from the record name and the formula from
            // FORMULA.
            Assert.Equal("water", kegg.Description);
            Assert.Equal("H2O", kegg.Formula);
            Assert.Equal("http://redirect.example/redirect/outbound?p=kegg&param=C00001", kegg.Url);
        }

        [Fact]
        public void McardFormatterReadsTheFirstLineElseFallsBack()
        {
            // The name line holds the id followed by the description; RETENTION_TIME_MINS is read
            // as minutes, so 2.5 gives 2 minutes 30 seconds.
            var mcard = Format(new McardFormatter(), "Beginning of SDF File of HMDB00001 1-Methylhistidine", "RETENTION_TIME_MINS", "2.5");
            Assert.Equal("HMDB00001", mcard.Id.Value);
            Assert.Equal("1-Methylhistidine", mcard.Description);
            Assert.Equal(TimeSpan.FromMinutes(2.5), mcard.RetentionTime);
            // This link is built on a different host from the one the standard formatters use.
            Assert.Equal("http://vendor.example/redirect/outbound?p=hmdb&param=HMDB00001", mcard.Url);

            // A name line without that shape falls back to the id taken from the fields.
            Assert.Equal("C00001", Format(new McardFormatter(), "water", "KEGG", "C00001").Id.Value);
        }
    }
}
