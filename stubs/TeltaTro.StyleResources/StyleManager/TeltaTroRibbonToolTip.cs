// Stand-in for the host program's style assembly: its ribbon tooltip (a bold description above a
// text, and an optional help hint) and the extension that sets it on an element.
using System.Windows;
using System.Windows.Controls;

namespace TeltaTro.Windows.StyleManager
{
    public class TeltaTroRibbonToolTip : ToolTip
    {
        private readonly TextBlock _description = new TextBlock { FontWeight = FontWeights.Bold };
        private readonly TextBlock _text = new TextBlock { TextWrapping = TextWrapping.Wrap, MaxWidth = 300 };
        private readonly TextBlock _help = new TextBlock { Text = "Press F1 for help.", FontStyle = FontStyles.Italic };

        public TeltaTroRibbonToolTip()
        {
            Content = new StackPanel { Children = { _description, _text, _help } };
        }

        public string ToolTipDescription
        {
            get { return _description.Text; }
            set { _description.Text = value; }
        }

        public string ToolTipText
        {
            get { return _text.Text; }
            set { _text.Text = value; }
        }

        public bool ShowHelpText
        {
            get { return _help.Visibility == Visibility.Visible; }
            set { _help.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }
    }

    public static class ScreenTipExtensions
    {
        /// <summary>
        /// Shows the tooltip on the element.
        /// </summary>
        public static void SetScreenTip(this FrameworkElement element, TeltaTroRibbonToolTip toolTip)
        {
            element.ToolTip = toolTip;
        }
    }
}
