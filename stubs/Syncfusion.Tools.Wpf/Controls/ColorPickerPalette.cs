// Stand-in for Syncfusion's ColorPickerPalette (paid licence, not used): a grid of colour swatches;
// picking one sets Color, and every change of Color raises ColorChanged.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Syncfusion.Windows.Tools.Controls
{
    public class ColorPickerPalette : ItemsControl
    {
        public static readonly DependencyProperty ColorProperty =
            DependencyProperty.Register("Color", typeof(Color), typeof(ColorPickerPalette),
                new PropertyMetadata(OnColorChanged));

        /// <summary>
        /// This stub offers only these 24 fixed swatches, eight per row, unlike Syncfusion's
        /// palette, which also has theme and standard colour panels and a more-colours dialog.
        /// </summary>
        private static readonly Color[] _colors =
        {
            Colors.Black, Colors.Gray, Colors.Maroon, Colors.Red, Colors.Orange, Colors.Yellow, Colors.Green, Colors.Lime,
            Colors.White, Colors.Silver, Colors.Brown, Colors.Pink, Colors.Olive, Colors.Teal, Colors.Cyan, Colors.Blue,
            Colors.Navy, Colors.Purple, Colors.Magenta, Colors.Gold, Colors.SkyBlue, Colors.LightGreen, Colors.Beige, Colors.Transparent
        };

        /// <summary>
        /// Raised when Color changes.
        /// </summary>
        public event PropertyChangedCallback ColorChanged;

        public ColorPickerPalette()
        {
            var grid = new FrameworkElementFactory(typeof(UniformGrid));
            grid.SetValue(UniformGrid.ColumnsProperty, 8);
            ItemsPanel = new ItemsPanelTemplate(grid);
            foreach (var color in _colors)
            {
                Items.Add(new ColorGroupItem { Color = new SolidColorBrush(color) });
            }
        }

        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        private static void OnColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ColorPickerPalette)d).ColorChanged?.Invoke(d, e);
        }
    }
}
