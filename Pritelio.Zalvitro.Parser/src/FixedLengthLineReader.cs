/*
 * Reads fields from one fixed-width text line by consuming characters from the front of a working
 * copy. It keeps the untouched text in Input and the count of consumed characters in Position.
 * Each read or skip removes its characters, so the order of calls must follow the column order of
 * the line. The numeric readers trim the field, return a default for a blank field, and report a
 * failed parse as a CompoundException that carries the field's start offset and width.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows;

namespace Pritelio.Zalvitro.Parser
{
    public class FixedLengthLineReader
    {
        private StringBuilder line;
        public readonly string Input;
        /// <summary>
        /// Count of characters consumed so far, used as the column offset in parse errors.
        /// </summary>
        private int position = 0;

        public FixedLengthLineReader(string input)
        {
            Input = input;
            line = new StringBuilder(input);
        }

        /// <summary>
        /// Takes the next length characters and trims them. StringBuilder.ToString(0, length)
        /// throws ArgumentOutOfRangeException if fewer than length characters remain, so callers
        /// should run CheckLength first.
        /// </summary>
        public string ReadString(int length)
        {
            string result = line.ToString(0, length).Trim();
            line = line.Remove(0, length);
            position += length;
            return result;
        }

        public FixedLengthLineReader Skip(int length)
        {
            line = line.Remove(0, length);
            position += length;
            return this;
        }

        /// <summary>
        /// Consumes everything left; on an empty remainder it returns an empty string.
        /// </summary>
        public string ReadToEnd()
        {
            return ReadString(line.Length);
        }

        public string Current => line.ToString();

        public delegate bool TryParser<T>(string input, out T value);

        private T ReadWithParser<T>(int length, string expectedFileContent, T defaultValue, TryParser<T> parser)
        {
            // Captured before ReadString advances the offset, so an error points at the start of
            // the failing field rather than past it.
            var position = this.position;
            string input = ReadString(length);
            // The text is already trimmed, so an all-space field counts as blank and yields
            // defaultValue instead of an error.
            if (input.Equals(String.Empty))
                return defaultValue;
            T value;
            if (!parser(input, out value))
                throw new CompoundException(
                    string.Format("Expected {0}, but the text was '{1}' instead.", expectedFileContent, input), position, length);
            return value;
        }

        public int ReadInt(int length, string expectedFileContent, int defaultValue = 0)
        {
            return ReadWithParser(length, expectedFileContent, defaultValue, int.TryParse);
        }

        /// <summary>
        /// Accepts a leading sign and a "." decimal point only, with no exponent or thousands
        /// separators. The invariant culture keeps "." as the separator whatever the machine locale
        /// is.
        /// </summary>
        private static bool TryParseDouble(string input, out double output)
        {
            return double.TryParse(input,
                System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowLeadingSign |
                System.Globalization.NumberStyles.AllowDecimalPoint,
                System.Globalization.CultureInfo.InvariantCulture, out output);
        }

        public double ReadDouble(int length, string expectedFileContent, int defaultValue = 0)
        {
            return ReadWithParser<double>(length, expectedFileContent, defaultValue, TryParseDouble);
        }

        public void CheckLength(List<Warning> warnings, string lineType, int minimum, int expected, int lineNo)
        {
            // A null or empty line means the whole line is missing, which is reported as a file
            // format error rather than as a length problem.
            if (String.IsNullOrEmpty(Input))
            {
                throw new FileFormatException(string.Format("Compound did not have expected line: {0}.", lineType));
            }

            // A line shorter than minimum cannot supply every required field, so it is an error
            // spanning the whole line.
            if (Input.Length < minimum)
            {
                throw new CompoundException(string.Format(Resources.LineTooShort, lineType, minimum, Input.Length), 
                    0, Input.Length);
            }
            // An expected length of zero turns the length warnings off. A short line is flagged
            // across its whole length.
            if (expected != 0 && Input.Length < expected)
            {
                warnings.Add(new Warning(lineNo, 0, Input.Length,
                    string.Format(Resources.LineLengthUnexpected, lineType, 
                    expected, Input.Length)));
            }
            else if (expected != 0 && Input.Length > expected)
            {
                // A long line is flagged only over its extra characters: with expected 69, a
                // 75-character line gives a warning at column 69 with width 6.
                warnings.Add(new Warning(lineNo, 
                    expected, Input.Length - expected, string.Format(Resources.LineLengthUnexpected, lineType, 
                    expected, Input.Length)));
            }
        }

        public int Position => position;
    }
}
