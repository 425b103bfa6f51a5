// Stand-in for Syncfusion's ColorGroupItem (paid licence, not used): one colour swatch of a
// ColorPickerPalette; a click on it sets the palette's Color. Its look is in Themes/Generic.xaml.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Syncfusion.Windows.Tools.Controls
{
    public class ColorGroupItem : Control
    {
        public static readonly DependencyProperty ColorProperty =
            DependencyProperty.Register("Color", typeof(Brush), typeof(ColorGroupItem));

        static ColorGroupItem()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ColorGroupItem), new FrameworkPropertyMetadata(typeof(ColorGroupItem)));
        }

        public Brush Color
        {
            get { return (Brush)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            var palette = ItemsControl.ItemsControlFromItemContainer(this) as ColorPickerPalette;
            var brush = Color as SolidColorBrush;
            if (palette != null && brush != null)
            {
                palette.Color = brush.Color;
            }
        }
    }
}
