/*
 * Wraps a StreamReader, counting lines read and reporting progress as the fraction of the
 * underlying stream consumed.
 */
using System;
using System.IO;
using JetBrains.Annotations;

namespace Pritelio.Zalvitro.Parser
{
    public class LineByLineReader : IDisposable
    {
        private readonly StreamReader reader;

        /// <summary>
        /// Incremented on every ReadLine call, including the final call that returns null at the
        /// end of the stream.
        /// </summary>
        public int Line { get; private set; }

        /// <summary>
        /// StreamReader reads ahead in blocks, so this ratio runs ahead of the lines actually
        /// returned. It needs a stream that supports Length.
        /// </summary>
        public double Progress => ((double) reader.BaseStream.Position)/((double) reader.BaseStream.Length);

        public LineByLineReader([NotNull] string file)
        {
            reader = new StreamReader(file);
            Line = 0;
        }

        public LineByLineReader([NotNull] Stream stream)
        {
            reader = new StreamReader(stream);
            Line = 0;
        }

        public string ReadLine()
        {
            ++Line;
            return reader.ReadLine();
        }

        public bool EndOfStream => reader.EndOfStream;

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Disposing the StreamReader also closes the stream it wraps, including a stream
            // passed in by the caller.
            reader.Dispose();
        }
    }
}
