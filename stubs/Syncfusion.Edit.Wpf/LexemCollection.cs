// Stand-in for Syncfusion's LexemCollection (paid licence, not used): the lexems (keywords, comments,
// strings) an EditControl language colours.
using System;
using System.Collections.Generic;

namespace Syncfusion.Windows.Edit
{
    public class LexemCollection : List<Lexem>
    {
    }

    /// <summary>
    /// A piece of text coloured with the format named FormatName. With no EndText it is a keyword:
    /// StartText as a whole word, in any case. Otherwise it runs from StartText to EndText, or to the
    /// end of the line (as a comment does).
    /// </summary>
    public class Lexem
    {
        public string StartText { get; set; }

        public string EndText { get; set; }

        public string FormatName { get; set; }

        /// <summary>
        /// Returns where this lexem ends when it starts at index start of the line, or -1.
        /// </summary>
        internal int Match(string line, int start)
        {
            if (string.IsNullOrEmpty(StartText) || string.Compare(line, start, StartText, 0, StartText.Length, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return -1;
            }
            int end = start + StartText.Length;
            if (string.IsNullOrEmpty(EndText))
            {
                bool wordStart = start == 0 || !char.IsLetterOrDigit(line[start - 1]);
                bool wordEnd = end == line.Length || !char.IsLetterOrDigit(line[end]);
                return wordStart && wordEnd ? end : -1;
            }
            int close = line.IndexOf(EndText, end, StringComparison.Ordinal);
            return close < 0 ? line.Length : close + EndText.Length;
        }
    }
}
