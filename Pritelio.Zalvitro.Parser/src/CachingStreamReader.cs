/*
 * Wraps a line reader so that each line read is also appended to a growing text cache and kept as
 * the last line. This lets callers recover the raw input read so far, as well as the current line
 * number.
 */
using System.Text;

namespace Pritelio.Zalvitro.Parser
{
    public class CachingStreamReader
    {
        private readonly LineByLineReader lineByLineReader;
        private readonly StringBuilder stringBuilder = new StringBuilder();

        public CachingStreamReader(LineByLineReader lineByLineReader)
        {
            this.lineByLineReader = lineByLineReader;
            // Starts empty so that LastLine is not null before the first read.
            LastLine = string.Empty;
        }
        
        public string ReadLine()
        {
            return CacheLine(lineByLineReader.ReadLine());
        }

        private string CacheLine(string readLine)
        {
            stringBuilder.AppendLine(readLine);
            LastLine = readLine;
            return readLine;
        }

        public int Line { get { return lineByLineReader.Line; } }
        public string Cache {get { return stringBuilder.ToString(); }}
        
        public string LastLine { get; private set; }
    }
}
