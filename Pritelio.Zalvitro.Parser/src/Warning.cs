/*
 * Represents a parsing warning located by line, column and length, whose severity is always
 * Warning.
 */
using Pritelio.Zalvitro.Interfaces;

namespace Pritelio.Zalvitro.Parser
{
    public class Warning : IParsingMessage
    {
        private readonly int line;

        public int Line
        {
            get { return line; }
        }

        private readonly int column;

        public int Column
        {
            get { return column; }
        }

        private readonly int length;

        public int Length
        {
            get { return length; }
        }

        private readonly string message;

        public Warning(int line, int column, int length, string message)
        {
            this.line = line;
            this.column = column;
            this.length = length;
            this.message = message;
        }

        public string Message
        {
            get { return string.Format("Line {0}: {1}", line, message); }
        }

        public string ShortMessage
        {
            get { return message; }
        }

        public Severity Severity
        {
            get { return Severity.Warning; }
        }

        /// <summary>
        /// Returns the line-prefixed Message, not the short text.
        /// </summary>
        public override string ToString()
        {
            return Message;
        }
    }
}
