/*
 * A split button whose icon is a patch of the chosen color, driven by an embedded color palette.
 * Nothing is drawn until the control has loaded; from then on, setting SelectedColor or ShowIcon
 * redraws the patch. Picking a palette color stores it, redraws the small and large icons, closes
 * the drop-down and raises SelectedColorChanged. Hovering over palette swatches updates
 * MouseOverColor, and raises MouseOverColorChanged only when the hovered color differs. Changes in
 * the palette's visibility are reported as ColorPaletteOpen or ColorPaletteClosed.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Globalization;

using Syncfusion.Windows.Shared;
using Syncfusion.Windows.Tools.Controls;

namespace TeltaTro.Controls
{
    /// <summary>
    /// Interaction logic for ColorPaletteSplitButton.xaml
    /// </summary>
    public partial class ColorPaletteSplitButton
    {
        /// <summary>
        /// The registration has no change callback, so only the CLR setter below redraws the patch;
        /// a value written through SetValue or a binding is stored without updating the icons.
        /// </summary>
        public static DependencyProperty SelectedColorProperty = DependencyProperty.Register("SelectedColor", typeof(Color), typeof(ColorPaletteSplitButton));

        public event EventHandler SelectedColorChanged;

        public static DependencyProperty MouseOverColorProperty = DependencyProperty.Register("MouseOverColor", typeof(Color), typeof(ColorPaletteSplitButton));

        public event EventHandler MouseOverColorChanged;

        public static DependencyProperty TooltipDescriptionProperty = DependencyProperty.Register("TooltipDescription", typeof(string), typeof(ColorPaletteSplitButton));

        public static DependencyProperty TooltipTextProperty = DependencyProperty.Register("TooltipText", typeof(string), typeof(ColorPaletteSplitButton));

        public static DependencyProperty DisabledTooltipTextProperty = DependencyProperty.Register("DisabledTooltipText", typeof(string), typeof(ColorPaletteSplitButton));

        /// <summary>
        /// Set once in the Loaded handler. Until then UpdateColorPatch returns at once, so an early
        /// SelectedColor or ShowIcon value is only stored and is drawn on load.
        /// </summary>
        private bool _bIsLoaded;

        /// <summary>
        /// Defaults to true, so the lettered icon is drawn unless a caller turns it off.
        /// </summary>
        private bool _showIcon = true;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ColorPaletteSplitButton()
        {
            InitializeComponent();
            Loaded += ColorPaletteSplitButton_Loaded;
        }

        private void ColorPaletteSplitButton_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler detaches itself, so the palette subscription below is made only on the
            // first load and is not repeated if the control is unloaded and loaded again.
            _bIsLoaded = true;
            Loaded -= ColorPaletteSplitButton_Loaded;
            ColorPickerPalette.ColorChanged += ColorPickerPalette_OnColorChanged;
            // The first real draw, now that the flag lets UpdateColorPatch run.
            UpdateColorPatch();
            InitTransparencyIcon();
        }

        /// <summary>
        /// Gets or sets the selected color
        /// </summary>
        public Color SelectedColor
        {
            get { return (Color)GetValue(SelectedColorProperty); }
            set
            {
                SetValue(SelectedColorProperty, value);
                UpdateColorPatch();
            }
        }

        /// <summary>
        /// Gets or sets the MouseOver color
        /// </summary>
        public Color MouseOverColor
        {
            get { return (Color)GetValue(MouseOverColorProperty); }
            set { SetValue(MouseOverColorProperty, value); }
        }

        /// <summary>
        /// Gets and sets the tooltip description of this control
        /// </summary>
        public string TooltipDescription
        {
            get
            {
                return (string)GetValue(TooltipDescriptionProperty);
            }
            set
            {
                SetValue(TooltipDescriptionProperty, value);
            }
        }

        /// <summary>
        /// Gets and sets the tooltip text of this control
        /// </summary>
        public string TooltipText
        {
            get
            {
                return (string)GetValue(TooltipTextProperty);
            }
            set
            {
                SetValue(TooltipTextProperty, value);
            }
        }

        /// <summary>
        /// Gets and sets the tooltip text of this control when it's disabled
        /// </summary>
        public string DisabledTooltipText
        {
            get
            {
                return (string)GetValue(DisabledTooltipTextProperty);
            }
            set
            {
                SetValue(DisabledTooltipTextProperty, value);
            }
        }

        /// <summary>
        /// Gets and sets whether the "A" icon is shown above the color patch; otherwise a plain, smaller patch is shown
        /// </summary>
        public bool ShowIcon
        {
            get
            {
                return _showIcon;
            }
            set
            {
                _showIcon = value;
                UpdateColorPatch();
            }
        }

        private void ColorPickerPalette_OnColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Goes through the property setter, which stores the palette color and redraws the
            // patch.
            SelectedColor = ColorPickerPalette.Color;
            UpdateColorPatch();
            // Closes the drop-down as soon as a color is picked, before listeners hear of the
            // change.
            IsDropDownOpen = false;

            // The delegate is copied to a local so a handler removed between the null check and
            // the call cannot cause a null call.
            EventHandler handler = SelectedColorChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void InitTransparencyIcon()
        {
            var group = new GeometryGroup();
            group.Children.Add(new RectangleGeometry(new Rect(0, 0, 32, 32)));//showBorderAroundTransparentIcon
            var g = new GeometryDrawing { Geometry = group };
            var p = new Pen { Thickness = 1, Brush = new SolidColorBrush(Colors.Black) };
            g.Pen = p;
            var transparentImg = new DrawingImage(g); //showBorderAroundTransparentIcon
            transparentImg.Freeze();
        }


        /// <summary>
        /// Builds one frozen DrawingImage filled with SelectedColor. With ShowIcon it is a letter
        /// over a bar, and without it a plain 16 by 16 square. Fully transparent (A == 0) or pure
        /// white colors also get a 1-pixel black outline so the patch stays visible. For example,
        /// #00FFFFFF has A == 0, so it gets the outline, and since its fill is invisible only that
        /// outline shows.
        /// </summary>
        private void UpdateColorPatch()
        {
            if (!_bIsLoaded)
            {
                return;
            }
            DrawingImage img;
            var group = new GeometryGroup();
            if (ShowIcon)
            {
                //Adding A icon
                var imageText = new FormattedText("A", new CultureInfo("en-us"), FlowDirection.LeftToRight, new Typeface("Calibri"), 20, Brushes.Black);
                // The letter's outline geometry, 20 units high and offset 4 units to the right,
                // joins the group so it is filled with the selected color like the bar.
                var geometry = imageText.BuildGeometry(new Point(4, 0));
                group.Children.Add(geometry);

                // A 20 by 6 bar starting at y = 20, directly below the letter; it carries most of
                // the visible color.
                group.Children.Add(new RectangleGeometry(new Rect(0, 20, 20, 6)));
                var g = new GeometryDrawing { Geometry = group };
                //if selected color is white or transparent, add a border around it
                if (SelectedColor.A == 0 || SelectedColor == Colors.White)
                {//showBorderAroundTransparentIcon
                    var p = new Pen { Thickness = 1, Brush = new SolidColorBrush(Colors.Black) };//showBorderAroundTransparentIcon
                    g.Pen = p;
                }
                g.Brush = new SolidColorBrush(SelectedColor);
                img = new DrawingImage(g);
                // Freezing makes the image unmodifiable, so one instance can back both icons.
                img.Freeze();
            }
            else
            {
                // A plain square patch, smaller than the lettered icon, used when ShowIcon is
                // false.
                group.Children.Add(new RectangleGeometry(new Rect(0, 0, 16, 16)));

                var g = new GeometryDrawing { Geometry = group };

                if (SelectedColor.A == 0 || SelectedColor == Colors.White)
                {//showBorderAroundTransparentIcon
                    var p = new Pen { Thickness = 1, Brush = new SolidColorBrush(Colors.Black) };//showBorderAroundTransparentIcon
                    g.Pen = p;
                }
                g.Brush = new SolidColorBrush(SelectedColor);
                img = new DrawingImage(g);
                img.Freeze();
            }
            // Both sizes share the same image, so the patch looks the same at either button size.
            SmallIcon = img;
            LargeIcon = img;
        }

        private void ColorPickerPalette_OnMouseMove(object sender, MouseEventArgs e)
        {
            // The event's original source is usually an inner visual of a swatch, so the search
            // walks up from it to the enclosing ColorGroupItem; moves outside any swatch find
            // nothing and are ignored.
            var item = VisualUtils.FindAncestor(e.OriginalSource as Visual, typeof(ColorGroupItem));
            if (item != null)
            {
                var colorItem = item as ColorGroupItem;
                if (colorItem != null)
                {
                    // Only swatches painted with a SolidColorBrush report a color; other brush
                    // types are skipped.
                    var brush = colorItem.Color as SolidColorBrush;
                    if (brush != null)
                    {
                        var newColor = brush.Color;
                        // Without this comparison every mouse move within the same swatch would
                        // raise MouseOverColorChanged again.
                        if (MouseOverColor != newColor)
                        {
                            MouseOverColor = newColor;

                            EventHandler handler = MouseOverColorChanged;
                            if (handler != null)
                                handler(this, EventArgs.Empty);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raises ColorPaletteOpen or ColorPaletteClosed
        /// based on the visibility of the palette
        /// </summary>
        private void ColorPickerPalette_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The palette's current visibility decides which event fires, so each show raises
            // ColorPaletteOpen and each hide raises ColorPaletteClosed.
            if (ColorPickerPalette.IsVisible)
            {
                EventHandler handler = ColorPaletteOpen;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }
            else
            {
                EventHandler handler = ColorPaletteClosed;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Close our color palette easier when choose a color from the palette
        /// and stop the SB dropdown from remain open when mouse down occurred
        /// on the other side of the SB
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ColorPickerPalette_OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            //this may be the quickest way to close the color palette
            IsDropDownOpen = false;
        }

        public event EventHandler ColorPaletteOpen;

        public event EventHandler ColorPaletteClosed;
    }
}
