using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace TeltaTro.Controls
{
    /// <summary>
    /// The text box of a <see cref="SearchBoxUserControl"/>. It raises <see cref="SearchEvent"/> as the
    /// text changes (Instant mode) and when Enter is pressed (either mode).
    /// </summary>
    internal class SearchBox : TextBox
    {
        public static readonly RoutedEvent SearchEvent =
            EventManager.RegisterRoutedEvent("Search", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SearchBox));

        public SearchMode SearchMode { get; set; }

        public bool HasText
        {
            get { return !string.IsNullOrEmpty(Text); }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (SearchMode == SearchMode.Instant)
            {
                RaiseEvent(new RoutedEventArgs(SearchEvent));
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Key == Key.Enter)
            {
                RaiseEvent(new RoutedEventArgs(SearchEvent));
                e.Handled = true;
            }
        }
    }
}
