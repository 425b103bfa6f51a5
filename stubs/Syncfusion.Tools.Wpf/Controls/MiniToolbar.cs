// Stand-in for Syncfusion's MiniToolbar (paid licence, not used): a popup at the mouse pointer
// over its PlacementTarget holding its Items, shown while IsOpen.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Syncfusion.Windows.Tools.Controls
{
    public class MiniToolbar : ItemsControl
    {
        public static readonly DependencyProperty IsOpenProperty =
            DependencyProperty.Register("IsOpen", typeof(bool), typeof(MiniToolbar),
                new PropertyMetadata(false, OnIsOpenChanged));

        private Popup _popup;

        public MiniToolbar()
        {
            Background = Brushes.White;
            BorderBrush = Brushes.Gray;
            BorderThickness = new Thickness(1);
            Padding = new Thickness(2);
        }

        public bool IsOpen
        {
            get { return (bool)GetValue(IsOpenProperty); }
            set { SetValue(IsOpenProperty, value); }
        }

        /// <summary>
        /// The element the toolbar opens over; the toolbar's commands and events route on from it.
        /// </summary>
        public UIElement PlacementTarget { get; set; }

        private static void OnIsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var bar = (MiniToolbar)d;
            if (bar._popup == null)
            {
                bar._popup = new Popup { Child = bar, StaysOpen = false, Placement = PlacementMode.MousePoint };
                bar._popup.Closed += (s, a) => bar.IsOpen = false;
            }
            bar._popup.PlacementTarget = bar.PlacementTarget;
            bar._popup.IsOpen = (bool)e.NewValue;
        }
    }
}
