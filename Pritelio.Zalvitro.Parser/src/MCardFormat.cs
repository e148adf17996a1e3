/*
 * Recognises M-card SDF files by file name and pulls the compound id and description out of the
 * file's first line.
 */
using System;
using System.Text.RegularExpressions;

namespace Pritelio.Zalvitro.Parser
{
    public class MCardFormat
    {
        /// <summary>
        /// Lowercase only and anchored at the start, but not at the end.
        /// </summary>
        public static Regex FilenamePattern = new Regex(@"^mcard_[a-z0-9_]+\.sdf");
        /// <summary>
        /// For "Beginning of SDF File of AB12  text", group 1 is "AB12" and group 2 is "text",
        /// since \s+ absorbs all the spaces.
        /// </summary>
        private static readonly Regex firstLineFormat = new Regex(@"^Beginning of SDF File of ([A-Z0-9]+)\s+(.+)$");

        public static bool TryGetCompoundIdAndDescription(string firstLine, out Tuple<string, string> compoundIdAndDescription)
        {
            var match = firstLineFormat.Match(firstLine);
            if (!match.Success)
            {
                compoundIdAndDescription = null;
                return false;
            }

            compoundIdAndDescription = new Tuple<string, string>(match.Groups[1].Value, match.Groups[2].Value);
            return true;
        }
    }
}
