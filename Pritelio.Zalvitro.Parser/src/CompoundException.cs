/*
 * Represents a parse error that carries a message and its location. One constructor takes a column
 * and span within a line, and the other wraps another exception at a given line. Message adds the
 * line number as a prefix, while ShortMessage returns the bare text.
 */
using System;
using JetBrains.Annotations;
using Pritelio.Zalvitro.Interfaces;

namespace Pritelio.Zalvitro.Parser
{
    [Serializable]
    public class CompoundException : Exception, IParsingMessage
    {
        private readonly string message;
        private readonly int column;
        private readonly int length;
        public CompoundException([NotNull] string message, int column, int length) : base(message)
        {
            this.message = message;
            this.column = column;
            this.length = length;
            // Line starts at 0 here, and callers can set it later through the public setter.
            Line = 0;
        }

        /// <summary>
        /// Column and length stay zero with this constructor.
        /// </summary>
        public CompoundException([NotNull] Exception innerException, int line) : base(innerException.Message, innerException)
        {
            Line = line;
            message = innerException.Message;  
        }

        public override string Message
        {
            get { return string.Format("Line {0}: {1}", Line, message); }
        }
        public Severity Severity { get { return Severity.Error; } }
        public string CompoundId { get; set; }
        public string ShortMessage { get { return message; } }
        public int Column { get { return column; } }
        public int Length { get { return length; } }
        public int Line { get; set; }
    }
}
