/*
 * Keeps an editable ComboBox's text numeric. Each keystroke, paste or deletion is checked by
 * building the text it would produce and passing it to MatchData, which subclasses override to
 * tighten the range. The last committed number is kept as a fallback. It is restored on Escape, on
 * Return with blank text, and on losing focus with empty text. The inner text box is looked up
 * lazily from the template part PART_EditableTextBox; that first lookup also hooks the focus
 * handler and seeds the fallback.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace TeltaTro.Behaviors
{
    public class NumericComboBoxBehavior : Behavior<ComboBox>
    {
        /// <summary>
        /// Lazy because the template may not be applied yet when the behavior attaches; if the part
        /// is not found, the lookup is repeated on the next access.
        /// </summary>
        private TextBox ComboTextBox
        {
            get
            {
                if (_textBox == null)
                    GetTextBox();
                return _textBox;
            }
        }
        private TextBox _textBox;

        /// <summary>
        /// Preview events and the pasting handler let input be rejected before the text box
        /// changes.
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.PreviewTextInput += OnPreviewTextInput;
            AssociatedObject.PreviewKeyDown += OnPreviewKeyDown;
            DataObject.AddPastingHandler(AssociatedObject, OnClipboardPaste);
        }

        private void GetTextBox()
        {
            _textBox = (TextBox)AssociatedObject.Template.FindName("PART_EditableTextBox", AssociatedObject);
            if (_textBox != null)
            {
                _textBox.IsKeyboardFocusedChanged += TextBoxOnIsKeyboardFocusedChanged;
                SetFallbackValue(_textBox.Text);
            }
        }
        /// <summary>
        /// Only string data is checked; it is validated as if it replaced the current selection,
        /// and CancelCommand stops the paste.
        /// </summary>
        private void OnClipboardPaste(object sender, DataObjectPastingEventArgs e)
        {
            string pastedText = e.SourceDataObject.GetData(e.FormatToApply) as string;
            if (!String.IsNullOrEmpty(pastedText))
            {
                if (!Validate(pastedText))
                    e.CancelCommand();
            }
        }

        /// <summary>
        /// Marking the event handled drops the typed characters.
        /// </summary>
        private void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            if (!Validate(e.Text))
                e.Handled = true;
        }

        private void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Return restores the fallback when the text is blank, or makes valid non-blank text
            // the new fallback. Clearing focus then runs the focus-loss handler.
            if (e.Key == Key.Return)
            {
                if (_fallbackValue != null && ComboTextBox.Text.Trim()==string.Empty)
                    ComboTextBox.Text = _fallbackValue.ToString();
                else if (MatchData(ComboTextBox.Text) && ComboTextBox.Text.Trim() != string.Empty)
                    SetFallbackValue(ComboTextBox.Text);

                Keyboard.ClearFocus();
            }
            else if (e.Key == Key.Back || e.Key == Key.Delete)
            {
                // Predicts the text after the deletion and blocks the key if it fails MatchData.
                // For example, with "1234", caret at 2 and no selection, Back gives "1" + "34" =
                // "134", and Delete gives "12" + "4" = "124".
                if (ComboTextBox.Text.Trim().Length > 0)
                {
                    int length = ComboTextBox.SelectionLength > 0 ? ComboTextBox.SelectionLength : 1;
                    string text;
                    if (e.Key == Key.Back)
                    {
                        int startIndex= ComboTextBox.SelectionStart - length;
                        string prefix = ComboTextBox.Text.Substring(0,startIndex>=0?startIndex:0);
                        string suffix = ComboTextBox.Text.Substring(ComboTextBox.SelectionStart , ComboTextBox.Text.Length - ComboTextBox.SelectionStart);
                        text =  prefix + suffix;
                    }
                    else                    
                    {
                        int endIndex = Math.Min(ComboTextBox.SelectionStart + length, ComboTextBox.Text.Length);
                        string prefix = ComboTextBox.Text.Substring(0, ComboTextBox.SelectionStart);
                        string suffix = ComboTextBox.Text.Substring(endIndex,ComboTextBox.Text.Length - endIndex);
                        text = prefix + suffix;
                    }
                    if (!MatchData(text))
                        e.Handled = true;
                }
            }
            else if (e.Key == Key.Escape && _fallbackValue != null)
            {
                ComboTextBox.Text = _fallbackValue.ToString();
                Keyboard.ClearFocus();
            }
            
        }

        /// <summary>
        /// On focus loss, strips leading characters before the first prefix that parses to a
        /// nonzero number. For "007", the prefixes "0" and "00" parse to 0 and "007" parses to 7 at
        /// index 2, leaving "7". A lone "0" is kept, and empty text is replaced by the fallback.
        /// </summary>
        private void TextBoxOnIsKeyboardFocusedChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (ComboTextBox != null && !ComboTextBox.IsKeyboardFocused)
            {
                if (!String.IsNullOrEmpty(ComboTextBox.Text))
                {
                    for (int index = 0; index < ComboTextBox.Text.Length; index++)
                    {
                        long val;
                        Int64.TryParse(ComboTextBox.Text.Substring(0, index + 1), out val);
                        if (val != 0)
                        {
                            if (index > 0)
                                ComboTextBox.Text = ComboTextBox.Text.Substring(index,
                                    ComboTextBox.Text.Length - index);
                            break;
                        }
                    }
                }
                else
                {
                    if (_fallbackValue != null)
                    {
                        ComboTextBox.Text = _fallbackValue.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Text that does not parse, such as an empty string, clears the fallback to null.
        /// </summary>
        private void SetFallbackValue(string text)
        {
            Int64 value;
            if (Int64.TryParse(text, out value))
                _fallbackValue = value;
            else
                _fallbackValue = null;
        }

        private Int64? _fallbackValue;

        /// <summary>
        /// Builds the text as it would read after inserting newContent over the selection. For
        /// example, "12" with SelectionStart 1 and no selection plus "5" gives "152". If the text
        /// box is not found, newContent is checked alone.
        /// </summary>
        private bool Validate(string newContent)
        {
            
            string text = newContent;
            if (ComboTextBox != null)
            {
                if (!String.IsNullOrEmpty(ComboTextBox.Text))
                {
                    string prefix = ComboTextBox.Text.Substring(0, ComboTextBox.SelectionStart);
                    string suffix = ComboTextBox.Text.Substring(ComboTextBox.SelectionStart + ComboTextBox.SelectionLength, ComboTextBox.Text.Length - (ComboTextBox.SelectionStart + ComboTextBox.SelectionLength));
                    text = prefix + newContent + suffix;
                }
                else
                {
                    string prefix = ComboTextBox.Text.Substring(0, ComboTextBox.CaretIndex);
                    string suffix = ComboTextBox.Text.Substring(ComboTextBox.CaretIndex, ComboTextBox.Text.Length - ComboTextBox.CaretIndex);
                    text = prefix + newContent + suffix;
                }
            }

            return MatchData(text);
        }

        /// <summary>
        /// The regex also matches the empty string, which parses to 0 and is accepted. All-digit
        /// values above Int32.MaxValue, such as "2147483648", are rejected.
        /// </summary>
        protected virtual bool MatchData(string data)
        {
            Regex regexMathNumbers = new Regex(@"^(\d*)$");
            if (regexMathNumbers.IsMatch(data))
            {
                long value;
                Int64.TryParse(data, out value);
                if (value > Int32.MaxValue)
                    return false;
                return true;
            }
            return false;
        }
    }
}
