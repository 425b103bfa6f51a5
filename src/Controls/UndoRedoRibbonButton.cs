/*
 * A ribbon button that, in the small size form, gives its template's "label" text block a minimum
 * width. That width fits both the localized Undo and Redo captions, so switching between them does
 * not resize the button. The label lookup and the text measurement each run once and are then
 * cached. OnApplyTemplate starts the sizing because the label can only be found once a template is
 * applied.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using TeltaTro.StyleResources.Properties;
using Syncfusion.Windows.Tools;
using Syncfusion.Windows.Tools.Controls;

namespace TeltaTro.Controls
{
    public class UndoRedoRibbonButton : RibbonButton
    {
        private TextBlock _smallLabel;
        /// <summary>
        /// Stays null until a small-form label exists to measure with, and MaxTextWidth reports 0
        /// in that case.
        /// </summary>
        private double? _maxTextWidth;

        private TextBlock SmallLabel
        {
            get
            {
                // Only looked up in the small form; in other forms this stays null and
                // SetMinLabelWidth does nothing.
                if (_smallLabel == null && SizeForm == SizeForm.Small)
                {
                    _smallLabel = Template.FindName("label", this) as TextBlock;
                }
                return _smallLabel;
            }
        }

        private double MaxTextWidth
        {
            get 
            {
                //Determine the max text width, this allows the text to animate, but not change width.
                if (SmallLabel != null && !_maxTextWidth.HasValue)
                {
                    // Both captions are measured with the label's own font settings, so the width
                    // matches what the label will actually draw.
                    Typeface typeFace = new Typeface(SmallLabel.FontFamily, SmallLabel.FontStyle, SmallLabel.FontWeight, SmallLabel.FontStretch);

                    var ft1 = new FormattedText(StyleResources.Properties.Resources.UndoButton_Label_Undo,
                        CultureInfo.CurrentCulture,
                        FlowDirection.LeftToRight,
                        typeFace,
                        SmallLabel.FontSize, Brushes.Black);

                    var ft2 = new FormattedText(StyleResources.Properties.Resources.UndoButton_Label_Redo,
                        CultureInfo.CurrentCulture,
                        FlowDirection.LeftToRight,
                        typeFace,
                        SmallLabel.FontSize, Brushes.Black);

                    // Rounded up to a whole unit: widths 28.3 and 26.1 give 29.
                    _maxTextWidth = Math.Ceiling(Math.Max(ft1.Width, ft2.Width));
                }

                if (!_maxTextWidth.HasValue)
                {
                    return 0;
                }
                return _maxTextWidth.Value;
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            SetMinLabelWidth();
        }

        private void SetMinLabelWidth()
        {
            if (SizeForm == SizeForm.Small && SmallLabel != null)
            {
                // Example: a text width of 29 with left and right margins of 4 gives a MinWidth of
                // 37.
                SmallLabel.MinWidth = MaxTextWidth + SmallLabel.Margin.Left + SmallLabel.Margin.Right;
            }
        }
    }
}
