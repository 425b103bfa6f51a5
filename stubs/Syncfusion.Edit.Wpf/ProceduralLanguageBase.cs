// Stand-in for Syncfusion's ProceduralLanguageBase (paid licence, not used): the language of an
// EditControl, colouring each line by its lexems and formats while ApplyColoring is on.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace Syncfusion.Windows.Edit
{
    public class ProceduralLanguageBase
    {
        private readonly EditControl _control;
        private bool _applyColoring;

        public ProceduralLanguageBase(EditControl control)
        {
            _control = control;
        }

        public string Name { get; set; }

        public string FileExtension { get; set; }

        /// <summary>
        /// The editor offers no completion lists either way.
        /// </summary>
        public bool SupportsIntellisense { get; set; }

        /// <summary>
        /// The editor offers no collapsible blocks either way.
        /// </summary>
        public bool SupportsOutlining { get; set; }

        /// <summary>
        /// Colour of the text that no lexem matches, while colouring is on.
        /// </summary>
        public Brush TextForeground { get; set; }

        public LexemCollection Lexem { get; set; }

        public FormatsCollection Formats { get; set; }

        /// <summary>
        /// Whether the editor colours its text; setting it redraws the editor.
        /// </summary>
        public bool ApplyColoring
        {
            get { return _applyColoring; }
            set
            {
                _applyColoring = value;
                _control?.Render();
            }
        }

        /// <summary>
        /// Cuts a line into parts, each with the brush of the lexem it matches (by the lexem's
        /// format name) or TextForeground. The first lexem that matches at a position wins.
        /// </summary>
        internal IEnumerable<(string Text, Brush Brush)> Split(string line)
        {
            var lexems = Lexem ?? new LexemCollection();
            int plainStart = 0;
            int i = 0;
            while (i < line.Length)
            {
                int end = -1;
                var lexem = lexems.FirstOrDefault(l => (end = l.Match(line, i)) > i);
                if (lexem == null)
                {
                    i++;
                    continue;
                }
                if (i > plainStart)
                {
                    yield return (line.Substring(plainStart, i - plainStart), TextForeground);
                }
                var format = Formats?.FirstOrDefault(f => f.Name == lexem.FormatName);
                yield return (line.Substring(i, end - i), format?.Foreground ?? TextForeground);
                i = plainStart = end;
            }
            if (plainStart < line.Length)
            {
                yield return (line.Substring(plainStart), TextForeground);
            }
        }
    }
}
