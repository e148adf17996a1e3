/*
 * Turns the data fields of one SD file record into an SdfInfo. For each output value it scans an
 * ordered list of candidate field names and takes the first one with a usable value. Format adds
 * the record name to the field dictionary under {name}, then resolves the identifier, hashing the
 * atoms and bonds when no id field matches. It fills description, formula, mass, retention time
 * and URL from the same kind of scan. GetId records in an instance field whether the id was
 * generated, and GetUrl reads it afterwards, so within one Format call the two must run in that
 * order; static factory methods supply the key lists and URL tokens for each data source.
 */
namespace Pritelio.Zalvitro.Parser
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    using Pritelio.Zalvitro.Interfaces;

    /// <summary>
    /// An easy way of helping with the SD file data parsing that straddles the parser and UI libraries.
    /// </summary>
    public class StandardSdfFormatter : ISdfFormatter
    {
        /// <summary>
        /// The string for formatting the URL redirect.
        /// </summary>
        public const string RedirectUrlFormat = "http://redirect.example/redirect/outbound?p={0}&param={1}";

        /// <summary>
        /// The first of which is chosen.
        /// </summary>
        private readonly string[] idKeys;

        /// <summary>
        /// Each key array is scanned in order, so earlier names take priority; a null array makes
        /// every scan of it return an empty string.
        /// </summary>
        private readonly string[] descriptionKeys;
        private readonly string[] formulaKeys;
        private readonly string[] neutralMassKeys;
        private readonly string[] urlKeys;
        /// <summary>
        /// Set to the same single key for every formatter instead of being passed in.
        /// </summary>
        private readonly string[] retentionTimeKeys;
        /// <summary>
        /// Token put into RedirectUrlFormat when no URL field is present and the id was not
        /// generated; null or empty turns this fallback off.
        /// </summary>
        private readonly string urlFormat;
        private readonly string formatterName;

        /// <summary>
        /// Maps an id field name to a URL token, so the token follows whichever id field matched;
        /// consulted before urlFormat.
        /// </summary>
        private readonly IDictionary<string, string> urlFormatters; 

        /// <summary>
        /// Gets a value indicating whether the current ID was auto-generated.
        /// </summary>
        /// <value><c>true</c> if this instance is a generated id; otherwise, <c>false</c>.</value>
        private bool isGeneratedId;

        public string FormatterName
        {
            get
            {
                return this.formatterName;
            }
        }

        /// <summary>
        /// Private, so instances come only from the static Create methods below, which also
        /// register any per-key URL tokens.
        /// </summary>
        private StandardSdfFormatter(
            string name, 
            string[] idKeys, 
            string[] descriptionKeys, 
            string[] formulaKeys, 
            string[] neutralMassKeys, 
            string[] urlKeys, 
            string urlFormat)
        {
            this.formatterName = name;
            this.urlFormatters = new Dictionary<string, string>();

            this.idKeys = idKeys;
            this.descriptionKeys = descriptionKeys;
            this.formulaKeys = formulaKeys;
            this.neutralMassKeys = neutralMassKeys;
            this.urlKeys = urlKeys;
            this.retentionTimeKeys = new[] { "RETENTION_TIME_MINS" };
            this.urlFormat = urlFormat;
        }

        /// <summary>
        /// Dictionary.Add throws on a key already present, so each id field name can map to only
        /// one token.
        /// </summary>
        private void AddUrlFormatters(string url, params string[] ids)
        {
            foreach (var id in ids)
            {
                this.urlFormatters.Add(id, url);
            }
        }

        /// <summary>
        /// Gets a string that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            return this.FormatterName;
        }

        public SdfInfo Format(
            string name, 
            IDictionary<string, string> data, 
            IList<IStructuredAtomModel> atoms, 
            IList<IStructuredBondModel> bonds)
        {
            // The caller's dictionary is changed, and IDictionary.Add rejects an existing key, so
            // a dictionary that already holds {name} throws here.
            data.Add("{name}", name);

            // Must run before GetUrl, which reads the isGeneratedId flag this call sets.
            var id = this.GetId(data, atoms, bonds);

            // Missing formula or mass fields give empty strings, and a missing or unknown
            // retention time gives null.
            return new SdfInfo
            {
                Id = id, 
                Description = this.GetDescription(data), 
                Formula = Scan(data, this.formulaKeys), 
                NeutralMass = Scan(data, this.neutralMassKeys), 
                RetentionTime = ParseRetentionTime(Scan(data, this.retentionTimeKeys)), 
                Url = this.GetUrl(data, id.Value)
            };
        }

        /// <summary>
        /// Example: the text 1.5 becomes a TimeSpan of 90 seconds; empty input or unknown gives
        /// null.
        /// </summary>
        public static TimeSpan? ParseRetentionTime(string input)
        {
            var minutes = ParseDouble(input);
            if (minutes == null)
            {
                return null;
            }

            return TimeSpan.FromMinutes(minutes.Value);
        }

        public static double? ParseDouble(string input)
        {
            // Compared ignoring case, so UNKNOWN and Unknown also return null.
            if (string.IsNullOrEmpty(input) || input.Equals("unknown", StringComparison.InvariantCultureIgnoreCase))
            {
                return null;
            }

            // Any other text that is not a number in invariant format throws FormatException;
            // NumberStyles.Float accepts a sign, a decimal point, an exponent and surrounding
            // whitespace, but no thousands separators.
            return double.Parse(
                input, 
                NumberStyles.Float, 
                CultureInfo.InvariantCulture);
        }

        private CompoundIdentifier GetId(
            IDictionary<string, string> data, 
            IList<IStructuredAtomModel> atoms, 
            IList<IStructuredBondModel> bonds)
        {
            // Built from the value and field name of the first matching id field, or from two
            // empty strings when none matches.
            var id = new CompoundIdentifier(ScanForFirstKey(data, this.idKeys));
            this.isGeneratedId = false;

            // With no usable id field the id becomes a hash of the structure labelled Compound Id,
            // and the flag stops GetUrl from building a urlFormat link for it.
            if (string.IsNullOrEmpty(id.Value))
            {
                id = new CompoundIdentifier(this.GenerateId(atoms, bonds), "Compound Id");
                this.isGeneratedId = true;
            }

            return id;
        }

        /// <summary>
        /// Falls back to the record name that Format added when no description field has a usable
        /// value.
        /// </summary>
        private string GetDescription(IDictionary<string, string> data)
        {
            var descriptionScanned = ScanForFirstKey(data, this.descriptionKeys).Item1;
            if (string.IsNullOrEmpty(descriptionScanned))
            {
                return data["{name}"];
            }

            return descriptionScanned;
        }

        /// <summary>
        /// An explicit URL field comes first, then a token mapped to the name of the matching id
        /// field, then the formatter's own urlFormat, which is skipped for generated ids. Example:
        /// with the default formatter and data holding only PUBCHEM_SID = 123, the result is
        /// RedirectUrlFormat filled with pubchems and 123.
        /// </summary>
        private string GetUrl(IDictionary<string, string> data, string id)
        {
            var url = Scan(data, this.urlKeys);
            if (string.IsNullOrEmpty(url) && this.urlFormatters.Any())
            {
                // Uses the field name of the first matching id field, not its value, to choose the
                // token.
                string idKey = ScanForFirstKey(data, this.idKeys).Item2;
                if (!string.IsNullOrWhiteSpace(idKey) && this.urlFormatters.ContainsKey(idKey))
                {
                    // The id is escaped with Uri.EscapeDataString, so a colon in it becomes %3A.
                    url = string.Format(RedirectUrlFormat, this.urlFormatters[idKey], Uri.EscapeDataString(id));
                }
            }

            if (string.IsNullOrEmpty(url) && !string.IsNullOrEmpty(this.urlFormat) && !this.isGeneratedId)
            {
                url = string.Format(RedirectUrlFormat, this.urlFormat, Uri.EscapeDataString(id));
            }

            return url;
        }

        /// <summary>
        /// Returns the trimmed value of the first usable key, or an empty string when none is
        /// usable.
        /// </summary>
        public static string Scan(IDictionary<string, string> data, IEnumerable<string> keys)
        {
            return ScanForFirstKey(data, keys).Item1;
        }

        private static Tuple<string, string> ScanForFirstKey(IDictionary<string, string> data, IEnumerable<string> keys)
        {
            // Each pair holds the value first and then the field name; FirstOrDefault stops the
            // lazy scan at the first hit.
            return ScanForAllKeys(data, keys).FirstOrDefault() ?? Tuple.Create(string.Empty, string.Empty);
        }

        private static IEnumerable<Tuple<string, string>> ScanForAllKeys(
            IDictionary<string, string> data, 
            IEnumerable<string> keys)
        {
            if (keys != null)
            {
                // Keys are visited in list order, not dictionary order, which is what gives
                // earlier names priority.
                foreach (var key in keys.Where(data.ContainsKey))
                {
                    if (string.IsNullOrWhiteSpace(data[key]))
                    {
                        continue;
                    }

                    // Ignorable values are compared with the untrimmed value, ignoring case, so
                    // only an exact match such as (none) is dropped; blank values were already
                    // skipped above.
                    if (!ignorableValues.Contains(data[key], StringComparer.InvariantCultureIgnoreCase))
                    {
                        // The value is trimmed only after the checks, and it is returned together
                        // with the key it came from.
                        yield return Tuple.Create(data[key].Trim(), key);
                    }
                }
            }
        }

        private string GenerateId(IList<IStructuredAtomModel> atoms, IList<IStructuredBondModel> bonds)
        {
            var id = MolfileHasher.Hash(MolfileHasher.DescribeMolecule(atoms, bonds));

            // Example: ab+c/d== becomes ab-c@d, and the result is then cut to at most 15
            // characters.
            id = id.Replace('+', '-').Replace('/', '@').Replace("=", string.Empty);

            if (id.Length > 15)
            {
                id = id.Substring(0, 15);
            }

            return id;
        }

        public static string PreferredDescriptionFieldName
        {
            get
            {
                return "DESCRIPTION";
            }
        }

        public static string PreferredUrlFieldName
        {
            get
            {
                return "URL";
            }
        }

        /// <summary>
        /// if the data contains any of these values then the Scan methods will ignore it. Useful for outputting a property panel.
        /// </summary>
        private static readonly string[] ignorableValues = { "Not Available", "(None)", "No Name" };

        /// <summary>
        /// Matches ids from every source in one list. urlFormat is null, so a URL can only come
        /// from a URL field or from the per-key tokens registered below, chosen by which id field
        /// matched.
        /// </summary>
        public static ISdfFormatter CreateDefault()
        {
            var ids = new[]
                          {
                              "PUBCHEM_COMPOUND_CID",
                              "pubchem_compound_id",
                              "PUBCHEM_SID",
                              "PUBCHEM.external_id",
                              "pubchem.external_id",
                              "PUBCHEM_SUBSTANCE_ID",
                              "LM_ID",
                              "PdbId",
                              "DATABASE_ID",
                              "DRUGBANK_ID",
                              "HMDB_ID",
                              "hmdb_id",
                              "HMDB.external_id",
                              "DRUGBANK_ID",
                              "DRUGBANK.external_id",
                              "drugbank.external_id",
                              "KEGG",
                              "CAS",
                              "CASNO",
                              "CAS_RN",
                              "ChEBI ID",
                              "CAT_NO",
                              "MDL_NO",
                              "ID"
                          };

            var descriptions = new[]
            {
                PreferredDescriptionFieldName,
                "COMMON_NAME",
                "DRUGBANK_GENERIC_NAME",
                "LONGNAME",
                "Name",
                "GENERIC_NAME",
                "NAME",
                "HMDB_Name",
                "SYSTEMATIC_NAME",
                "IUPAC_NAME",
                "PUBCHEM_IUPAC_NAME",
                "JCHEM_IUPAC",
                "DRUGBANK_IUPAC_NAME",
                "TRADITIONAL_IUPAC_NAME",
                "iupac",
                "SMILES",
                "ChEBI Name"
            };

            var formulas = new[]
            {
              "Formula",
              "PUBCHEM_MOLECULAR_FORMULA",
              "FORMULA",
              "JCHEM_FORMULA",
              "CHEMICAL_FORMULA",
              "Formula"
            };

            var masses = new[]
            {
              "EXACT_MASS",
              "PUBCHEM_EXACT_MASS",
              "JCHEM_EXACT_MASS",
              "DRUGBANK_EXACT_MASS"
            };

            var urls = new[]
            {
              PreferredUrlFieldName,
              "PUBCHEM_SUBSTANCE_URL",
              "LIPID_MAPS_URL",
              "LIPID_MAPS_CMPD_URL",
              "PUBCHEM_EXT_SUBSTANCE_URL"
            };

            var formatter = new StandardSdfFormatter("Auto-detect", ids, descriptions, formulas, masses, urls, null);
            formatter.AddUrlFormatters("pubchemc", "PUBCHEM_COMPOUND_CID", "PUBCHEM.external_id", "pubchem.external_id", "pubchem_compound_id");
            formatter.AddUrlFormatters("pubchems", "PUBCHEM_SUBSTANCE_ID", "PUBCHEM_SID");
            formatter.AddUrlFormatters("lipidmaps", "LM_ID");
            formatter.AddUrlFormatters("hmdb", "DATABASE_ID", "HMDB.external_id", "HMDB_ID", "hmdb_id");
            formatter.AddUrlFormatters("drugbank", "DRUGBANK_ID", "DRUGBANK.external_id", "drugbank.external_id");
            formatter.AddUrlFormatters("kegg", "KEGG", "KEGG.external_id", "kegg_compound_id");
            formatter.AddUrlFormatters("rcsb", "PdbId");
            formatter.AddUrlFormatters("chembank", "ChembankId");
            formatter.AddUrlFormatters("metlin", "metlin_id");
            formatter.AddUrlFormatters("cas", "CAS", "CAS_RN", "CASNO");
            formatter.AddUrlFormatters("chebi", "ChEBI ID");
            return formatter;
        }

        /// <summary>
        /// Like most factories below, passes one fixed token as urlFormat, so whichever of its id
        /// fields matched, the URL uses that token unless the id was generated.
        /// </summary>
        public static ISdfFormatter CreatePubChemCompound()
        {
            var pubchemCompoundIds = new[] { "PUBCHEM_COMPOUND_CID", "pubchem_compound_id", "PUBCHEM.external_id", "pubchem.external_id" };
            var pubchemCompoundDescriptions = new[] { PreferredDescriptionFieldName, "SYSTEMATIC_NAME", "PUBCHEM_IUPAC_NAME" };
            var pubchemCompoundFormulas = new[] { "PUBCHEM_MOLECULAR_FORMULA" };
            var pubchemCompoundMasses = new[] { "PUBCHEM_EXACT_MASS" };
            var pubchemCompoundUrls = new[] { PreferredUrlFieldName, "PUBCHEM_SUBSTANCE_URL", "PUBCHEM_EXT_SUBSTANCE_URL" };

            return new StandardSdfFormatter("PubChem Compound", pubchemCompoundIds, pubchemCompoundDescriptions, pubchemCompoundFormulas, pubchemCompoundMasses, pubchemCompoundUrls, "pubchemc");
        }

        public static ISdfFormatter CreatePubChemSubstance()
        {
            var pubchemSubstanceIds = new[] { "PUBCHEM_SUBSTANCE_ID", "PUBCHEM_SID" };
            var pubchemSubstanceDescriptions = new[] { PreferredDescriptionFieldName, "PUBCHEM_GENERIC_REGISTRY_NAME" };
            var pubchemSubstanceUrls = new[] { PreferredUrlFieldName, "PUBCHEM_SUBSTANCE_URL", "PUBCHEM_EXT_SUBSTANCE_URL" };
            // Null formula and mass lists make both values empty strings for this source.
            return new StandardSdfFormatter("PubChem Substance", pubchemSubstanceIds, pubchemSubstanceDescriptions, null, null, pubchemSubstanceUrls, "pubchems");
        }

        public static ISdfFormatter CreateLipidMaps()
        {
            var lipidMapsIds = new[] { "LM_ID" };
            var lipidMapsDescriptions = new[] { PreferredDescriptionFieldName, "COMMON_NAME" };
            var lipidMapsFormulas = new[] { "FORMULA" };
            var lipidMapsMasses = new[] { "MASS" };
            var lipidMapsUrls = new[] { PreferredUrlFieldName, "LIPID_MAPS_URL" };
            return new StandardSdfFormatter("Lipid Maps", lipidMapsIds, lipidMapsDescriptions, lipidMapsFormulas, lipidMapsMasses, lipidMapsUrls, "lipidmaps");
        }

        public static ISdfFormatter CreateHmdb()
        {
            var hmdbIds = new[] { "DATABASE_ID", "HMDB_ID", "hmdb_id" };

            var hmdbDescriptions = new[]
                { PreferredDescriptionFieldName, "HMDB_Name", "GENERIC_NAME", "JCHEM_IUPAC", "TRADITIONAL_IUPAC_NAME" };

            var hmdbFormulas = new[] { "JCHEM_FORMULA" };
            var hmdbMasss = new[] { "JCHEM_EXACT_MASS" };
            var hmdbUrls = new[] { PreferredUrlFieldName };
            return new StandardSdfFormatter("HMDB", hmdbIds, hmdbDescriptions, hmdbFormulas, hmdbMasss, hmdbUrls, "hmdb");
        }

        public static ISdfFormatter CreateDrugBank()
        {
            var drugBankIds = new[] { "DRUGBANK_ID", "DRUGBANK.external_id", "drugbank.external_id" };
            var drugBankDescriptions = new[] { PreferredDescriptionFieldName, "GENERIC_NAME", "DRUGBANK_GENERIC_NAME", "DRUGBANK_IUPAC_NAME" };
            var drugBankFormulas = new[] { "CHEMICAL_FORMULA", "DRUGBANK_MOLECULAR_FORMULA" };
            var drugBankMasses = new[] { "EXACT_MASS", "DRUGBANK_EXACT_MASS" };
            var drugBankUrls = new[] { PreferredUrlFieldName };
            return new StandardSdfFormatter("DrugBank", drugBankIds, drugBankDescriptions, drugBankFormulas, drugBankMasses, drugBankUrls, "drugbank");
        }

        public static ISdfFormatter CreateKegg()
        {
            var keggIds = new[] { "KEGG" };
            var keggDescriptions = new[] { PreferredDescriptionFieldName, "NAME" };
            var keggFormulas = new[] { "FORMULA" };
            var keggUrls = new[] { PreferredUrlFieldName };
            return new StandardSdfFormatter("KEGG", keggIds, keggDescriptions, keggFormulas, null, keggUrls, "kegg");
        }

        public static ISdfFormatter CreateRcsb()
        {
            var rcsbIds = new[] { "PdbId" };
            var rcsbDescriptions = new[] { PreferredDescriptionFieldName, "Name" };
            var rcsbFormulas = new[] { "Formula" };
            var rcsbUrls = new[] { PreferredUrlFieldName };
            return new StandardSdfFormatter("RCSB PDB", rcsbIds, rcsbDescriptions, rcsbFormulas, null, rcsbUrls, "rcsb");
        }

        public static ISdfFormatter CreateChemDb()
        {
            // {name} is the entry Format adds, so the record name is the preferred id whenever it
            // is non-blank and not an ignorable value.
            var chemIds = new[] { "{name}", "PUBCHEM.external_id", "DRUGBANK.external_id" };
            var chemDescriptions = new[] { PreferredDescriptionFieldName, "{name}" };
            var chemUrls = new[] { PreferredUrlFieldName };
            return new StandardSdfFormatter("ChemDB", chemIds, chemDescriptions, null, null, chemUrls, "chemdb");
        }

        public static ISdfFormatter CreateChemBank()
        {
            var ids = new[] { "ChembankId" };
            var descriptions = new[] { PreferredDescriptionFieldName };
            var urls = new[] { PreferredUrlFieldName };
            return new StandardSdfFormatter("ChemBank", ids, descriptions, null, null, urls, "chembank");
        }

        public static ISdfFormatter CreateCas()
        {
            var casIds = new[] { "CAS", "CAS_RN", "CASNO" };
            var casDescriptions = new[] { PreferredDescriptionFieldName, "NAME", "SMILES" };
            var casUrls = new[] { PreferredUrlFieldName };
            return new StandardSdfFormatter("CAS", casIds, casDescriptions, null, null, casUrls, "cas");
        }

        public static ISdfFormatter CreateChEBI()
        {
            var chebiIds = new[] { "ChEBI ID" };
            var chebiDescriptions = new[] { PreferredDescriptionFieldName, "ChEBI Name" };
            var chebiUrls = new[] { PreferredUrlFieldName };
            var chebi = new StandardSdfFormatter("ChEBI", chebiIds, chebiDescriptions, null, null, chebiUrls, "chebi");
            // The per-key token and urlFormat are the same here, so both URL steps give the same
            // result for a ChEBI ID field.
            chebi.AddUrlFormatters("chebi", "ChEBI ID");
            return chebi;
        }
    }
}
