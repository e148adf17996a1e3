namespace Pritelio.Zalvitro.Parser
{
    /// <summary>
    /// The parser's message strings.
    /// </summary>
    internal static class Resources
    {
        /// <summary>{0}: line type, {1}: minimum length, {2}: actual length.</summary>
        internal static string LineTooShort => "{0} line is too short: at least {1} characters are needed, but it has {2}";

        /// <summary>{0}: line type, {1}: expected length, {2}: actual length.</summary>
        internal static string LineLengthUnexpected => "{0} line should have {1} characters, but it has {2}";
    }
}
