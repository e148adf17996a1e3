/*
 * Reads SD text record by record: the name line, the counts line, the atom and bond blocks, the
 * property block up to M  END, then data items up to $$$$, and builds a compound whose id and
 * metadata come from a formatter. A record that throws is added to Errors with its name and line,
 * and reading resumes after the next $$$$, so one bad record does not stop the rest. Warnings and
 * Errors grow across every read on one instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Pritelio.Zalvitro.Interfaces;

namespace Pritelio.Zalvitro.Parser
{
    /// <summary>
    /// Reads V2000 molfiles and SD files record by record into structured compounds,
    /// collecting the warnings and errors of every record.
    /// </summary>
    public class SdfReader
    {
        /// <summary>
        /// Takes the field name between the first &lt; and &gt; of a header line; e.g. "&gt;
        /// &lt;NAME&gt; (1)" gives NAME.
        /// </summary>
        private static readonly Regex dataHeader = new Regex(@"^>.*?<(.+?)>");

        private readonly ISdfFormatter formatter;
        private readonly IRecordCompoundSdfs recorder;

        public SdfReader(ISdfFormatter formatter = null, IRecordCompoundSdfs recorder = null)
        {
            this.formatter = formatter ?? SdfFormatters.DefaultFormatter;
            this.recorder = recorder ?? new NullSdfRecorder();
        }

        public List<Warning> Warnings { get; } = new List<Warning>();

        public List<CompoundException> Errors { get; } = new List<CompoundException>();

        /// <summary>
        /// Reads SDF text (not a file name).
        /// </summary>
        public IList<StructuredCompound> ReadText(string sdf)
        {
            using (var lines = new LineByLineReader(new MemoryStream(Encoding.UTF8.GetBytes(sdf))))
            {
                return Read(lines, formatter);
            }
        }

        /// <summary>
        /// Reads an SD file; an MCard file name picks the <see cref="McardFormatter"/>.
        /// </summary>
        public IList<StructuredCompound> ReadFile(string file)
        {
            // Only the file name, not its folder, is matched; a match replaces the constructor's
            // formatter for this file.
            var fileFormatter = MCardFormat.FilenamePattern.IsMatch(Path.GetFileName(file)) ? new McardFormatter() : formatter;
            using (var lines = new LineByLineReader(file))
            {
                return Read(lines, fileFormatter);
            }
        }

        private IList<StructuredCompound> Read(LineByLineReader lines, ISdfFormatter fileFormatter)
        {
            var compounds = new List<StructuredCompound>();
            while (!lines.EndOfStream)
            {
                var reader = new CachingStreamReader(lines);
                // Declared before the try so the error can carry the name line, or null if reading
                // that line failed.
                string name = null;
                try
                {
                    name = reader.ReadLine();
                    compounds.Add(ReadRecord(reader, name, fileFormatter));
                }
                catch (Exception e)
                {
                    var error = e as CompoundException ?? new CompoundException(e, reader.Line);
                    if (error.Line == 0)
                        error.Line = reader.Line;
                    error.CompoundId = name;
                    Errors.Add(error);
                    // Skips to the record terminator; if the failure came on the $$$$ line or at
                    // end of input, nothing more is read.
                    while (reader.LastLine != null && !reader.LastLine.StartsWith("$$$$"))
                        reader.ReadLine();
                }
            }
            return compounds;
        }

        private StructuredCompound ReadRecord(CachingStreamReader reader, string name, ISdfFormatter recordFormatter)
        {
            reader.ReadLine();
            reader.ReadLine();
            var countsText = reader.ReadLine();
            // The counts line is parsed before the V3000 check, so its warnings may stay even when
            // the record then fails.
            var counts = new CountsLine(Warnings, countsText, reader.Line);
            if (countsText.Length >= 39 && countsText.Substring(34, 5) == "V3000")
                throw new CompoundException("V3000 molfiles are not supported.", 34, 5);

            var molAtoms = new List<MolfileAtom>();
            for (var i = 0; i < counts.AtomCount; i++)
                molAtoms.Add(MolfileAtom.Parse(Warnings, reader.ReadLine(), reader.Line));
            var molBonds = new List<MolfileBond>();
            for (var i = 0; i < counts.BondCount; i++)
                molBonds.Add(MolfileBond.Parse(Warnings, reader.ReadLine(), reader.Line));

            // Keyed by Sgroup number, so SAL, SDI and SMT lines can find the group an earlier STY
            // line created.
            var sgroups = new Dictionary<int, Sgroup>();
            var aliases = new AtomAliasReader(molAtoms);
            string line;
            // The loop also stops at end of input, so a missing M  END line is not an error here.
            while ((line = reader.ReadLine()) != null && !line.StartsWith("M  END"))
            {
                if (line.StartsWith("A  "))
                {
                    aliases.Parse(line, reader);
                    continue;
                }
                ReadProperty(line, molAtoms, sgroups, reader.Line);
            }

            var data = new Dictionary<string, string>();
            string field = null;
            // A header line opens a field with an empty value, later lines are joined with
            // newlines, and a blank line closes the field; lines outside a field are dropped. E.g.
            // "> <ID>", "A1", "A2", "" gives ID = "A1" newline "A2".
            while ((line = reader.ReadLine()) != null && !line.StartsWith("$$$$"))
            {
                var header = dataHeader.Match(line);
                if (header.Success)
                    data[field = header.Groups[1].Value] = string.Empty;
                else if (line.Length == 0)
                    field = null;
                else if (field != null)
                    data[field] = data[field].Length == 0 ? line : data[field] + Environment.NewLine + line;
            }

            // Atoms get 1-based numbers like the molfile's, and bonds and groups are built against
            // this list.
            IList<IStructuredAtomModel> atoms = molAtoms.Select((atom, i) => atom.ToAtom(i + 1)).ToList();
            IList<IStructuredBondModel> bonds = molBonds.Select(bond => bond.ToBond(atoms)).ToList();
            // Groups follow the dictionary's enumeration order, which is not guaranteed to match
            // the Sgroup numbers.
            IList<IStructuredGroupModel> groups = sgroups.Values.Select(sgroup => sgroup.ToGroup(atoms)).ToList();

            Tuple<string, string> mcard;
            // A name that parses as MCard switches to the MCard formatter for this record only,
            // even when reading text or another kind of file.
            if (MCardFormat.TryGetCompoundIdAndDescription(name, out mcard))
                recordFormatter = new McardFormatter();
            var info = recordFormatter.Format(name, data, atoms, bonds);
            var compound = StructuredCompound.Create(atoms, bonds, groups);
            // A formatter that leaves Id null makes this line throw, and Read then reports the
            // record as an error.
            compound.CompoundId = info.Id.Value;
            compound.CompoundIdFieldName = info.Id.FieldName;
            compound.Description = compound.OriginalDescription = info.Description;
            compound.LoadedFormula = info.Formula;
            compound.LoadedMass = info.NeutralMass;
            compound.TheoreticalRetentionTime = info.RetentionTime;
            compound.Url = compound.OriginalUrl = info.Url;
            recorder.RecordSdf(compound.CompoundId, reader.Cache);
            return compound;
        }

        /// <summary>
        /// Reads an M  CHG, RAD, ISO, STY, SAL, SDI or SMT line of the property block; other lines are ignored.
        /// </summary>
        private static void ReadProperty(string line, IList<MolfileAtom> molAtoms, IDictionary<int, Sgroup> sgroups, int lineNo)
        {
            // Lines under six characters are used whole, so they match no case and are ignored.
            var code = line.Length < 6 ? line : line.Substring(0, 6);
            var fle = new FixedLengthLineReader(line);
            switch (code)
            {
                case "M  CHG":
                case "M  RAD":
                case "M  ISO":
                    fle.ReadString(6);
                    var count = fle.ReadInt(3, "the number of entries on the line");
                    for (var i = 0; i < count; i++)
                    {
                        // Atom numbers are 1-based; 0, or a number past the atom block, throws and
                        // fails the record.
                        var atom = molAtoms[fle.ReadInt(4, "an atom number") - 1];
                        var value = fle.ReadInt(4, "the atom's value");
                        if (code == "M  CHG")
                            atom.Charge = value;
                        else if (code == "M  RAD")
                            atom.Radical = value;
                        else
                        {
                            var element = Element.FromSymbol(atom.Atom);
                            // ISO holds an absolute mass number, stored as its difference from the
                            // element's AtomicMassNumber; e.g. 13 against 12 gives 1. An unknown
                            // symbol keeps the raw value.
                            atom.MassDifference = value - (element == null ? 0 : element.AtomicMassNumber);
                        }
                    }
                    break;
                case "M  STY":
                    fle.ReadString(6);
                    var types = fle.ReadInt(3, "the number of entries on the line");
                    for (var i = 0; i < types; i++)
                    {
                        var sgroup = new Sgroup();
                        // A repeated Sgroup number replaces the earlier group and whatever was
                        // read into it.
                        sgroups[fle.ReadInt(4, "an Sgroup number")] = sgroup;
                        sgroup.ReadType(fle);
                    }
                    break;
                case "M  SAL":
                case "M  SDI":
                case "M  SMT":
                    fle.ReadString(6);
                    // The group must come from an earlier STY line; an unknown number throws
                    // KeyNotFoundException and fails the record.
                    var group = sgroups[fle.ReadInt(4, "an Sgroup number")];
                    if (code == "M  SMT")
                        group.ReadSubscript(fle);
                    else if (code == "M  SAL")
                        group.ReadAtoms(fle, fle.ReadInt(3, "the number of entries on the line"), lineNo, molAtoms.Count);
                    else
                        group.ReadLine(fle, fle.ReadInt(3, "the number of entries on the line"));
                    break;
            }
        }
    }
}
