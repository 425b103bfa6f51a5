// Stand-in for Syncfusion's EditControl (paid licence, not used): a multi-line text editor holding
// one paragraph per line, coloured by its CustomLanguage when that language's ApplyColoring is on.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Syncfusion.Windows.Edit
{
    public class EditControl : RichTextBox
    {
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(EditControl),
                new FrameworkPropertyMetadata(string.Empty, (d, e) => ((EditControl)d).OnTextPropertyChanged(), (d, v) => v ?? string.Empty));

        private ProceduralLanguageBase _customLanguage;
        private bool _syncing;

        public EditControl()
        {
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            Render();
        }

        /// <summary>
        /// The whole text; never null. Editing in the control separates lines by CR LF and ends a last
        /// line that holds text with one, so text appended later starts on a line of its own.
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public string SelectedText
        {
            get { return Selection.Text; }
        }

        /// <summary>
        /// The lines of the text, in order.
        /// </summary>
        public IList<EditLine> Lines
        {
            get { return SplitLines(Text).Select(l => new EditLine(l)).ToList(); }
        }

        /// <summary>
        /// One-based number of the line holding the caret.
        /// </summary>
        public int LineNumber
        {
            get { return Document.Blocks.ToList().IndexOf(CaretPosition.Paragraph) + 1; }
        }

        /// <summary>
        /// The language that colours the text; setting it recolours the text.
        /// </summary>
        public ProceduralLanguageBase CustomLanguage
        {
            get { return _customLanguage; }
            set
            {
                _customLanguage = value;
                Render();
            }
        }

        public void SaveFile(string fileName)
        {
            File.WriteAllText(fileName, Text);
        }

        public void ClearAllText()
        {
            SetCurrentValue(TextProperty, string.Empty);
        }

        /// <summary>
        /// Rebuilds the document from Text, one paragraph per line.
        /// </summary>
        internal void Render()
        {
            _syncing = true;
            BeginChange();
            Document.Blocks.Clear();
            foreach (var line in SplitLines(Text))
            {
                var paragraph = new Paragraph(new Run(line)) { Margin = new Thickness(0) };
                Document.Blocks.Add(paragraph);
                Colour(paragraph);
            }
            EndChange();
            _syncing = false;
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (_syncing)
            {
                return;
            }
            _syncing = true;
            var text = new TextRange(Document.ContentStart, Document.ContentEnd).Text;
            SetCurrentValue(TextProperty, text == "\r\n" || text.EndsWith("\r\n\r\n") ? text.Substring(0, text.Length - 2) : text);
            if (Colouring)
            {
                // Recolour every line, then put the caret back at its column.
                var caretParagraph = CaretPosition.Paragraph;
                var column = caretParagraph == null ? 0 : new TextRange(caretParagraph.ContentStart, CaretPosition).Text.Length;
                BeginChange();
                foreach (var paragraph in Document.Blocks.OfType<Paragraph>())
                {
                    Colour(paragraph);
                }
                EndChange();
                if (caretParagraph != null)
                {
                    foreach (var run in caretParagraph.Inlines.OfType<Run>())
                    {
                        if (column <= run.Text.Length)
                        {
                            CaretPosition = run.ContentStart.GetPositionAtOffset(column);
                            break;
                        }
                        column -= run.Text.Length;
                    }
                }
            }
            _syncing = false;
        }

        private bool Colouring
        {
            get { return _customLanguage != null && _customLanguage.ApplyColoring; }
        }

        private void OnTextPropertyChanged()
        {
            if (!_syncing)
            {
                Render();
            }
        }

        private void Colour(Paragraph paragraph)
        {
            if (!Colouring)
            {
                return;
            }
            var line = new TextRange(paragraph.ContentStart, paragraph.ContentEnd).Text;
            paragraph.Inlines.Clear();
            foreach (var part in _customLanguage.Split(line))
            {
                var run = new Run(part.Text);
                if (part.Brush != null)
                {
                    run.Foreground = part.Brush;
                }
                paragraph.Inlines.Add(run);
            }
        }

        private static string[] SplitLines(string text)
        {
            return (text ?? string.Empty).Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
        }
    }

    /// <summary>
    /// One line of an <see cref="EditControl"/>.
    /// </summary>
    public class EditLine
    {
        public EditLine(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }
}
