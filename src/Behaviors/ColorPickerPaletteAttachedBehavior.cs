/*
 * Attached properties that let a Syncfusion ColorPickerPalette run a command each time its color
 * changes, passing an attached parameter to it. Setting the command on a palette subscribes to its
 * ColorChanged event, and clearing it unsubscribes. The handler reads the command and parameter
 * back from the palette when the event fires. RectangleFill and SelectedMethod are plain attached
 * values with defaults and no change callbacks.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using TeltaTro.Commands;
using TeltaTro.MiPro.Dialogs;
using Syncfusion.Windows.Tools.Controls;

namespace TeltaTro.Behaviors
{
    public static class ColorPickerPaletteAttachedBehavior
    {
        /// <summary>
        /// <see cref="DependencyProperty"/> for the <see cref="ICommand"/>  
        /// </summary>
        public static DependencyProperty ColorChangedCommandProperty =
            DependencyProperty.RegisterAttached("ColorChangedCommand", typeof(ThemeCommandBase), typeof(ColorPickerPaletteAttachedBehavior),
                new FrameworkPropertyMetadata(ColorChangedChanged));
        /// <summary>
        /// Storing a command here runs ColorChangedChanged, which is what hooks the palette's
        /// ColorChanged event.
        /// </summary>
        public static void SetColorChangedCommand(DependencyObject target, ICommand value)
        {
            target.SetValue(ColorChangedCommandProperty, value);
        }

        public static ICommand GetColorChangedCommand(DependencyObject target)
        {
            return (ICommand)target.GetValue(ColorChangedCommandProperty);
        }

        /// <summary>
        /// Subscribes only on a null-to-command change and unsubscribes only on a command-to-null
        /// change, so swapping one command for another keeps exactly one handler. Targets that are
        /// not a ColorPickerPalette are ignored.
        /// </summary>
        private static void ColorChangedChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            var element = target as ColorPickerPalette;
            if (element != null)
            {
                if ((e.NewValue != null) && (e.OldValue == null))
                {
                    element.ColorChanged += Element_ColorChanged;
                }
                else if ((e.NewValue == null) && (e.OldValue != null))
                {
                    element.ColorChanged -= Element_ColorChanged;
                }
            }
        }

        /// <summary>
        /// The command is read from the palette when the event fires, so a replaced command takes
        /// effect without resubscribing. It is cast to ThemeDotDensityCommand, so the attached
        /// command must be of that type.
        /// </summary>
        private static void Element_ColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = d as ColorPickerPalette;
            if (element != null)
            {
                var command = (ThemeDotDensityCommand)element.GetValue(ColorChangedCommandProperty);
                if (command != null)
                {
                    // Read at execution time, so the parameter passed is whatever is attached at
                    // the moment the color changes.
                    var commandParameter = element.GetValue(CommandParameterProperty);
                    command.Execute(commandParameter);
                }
            }
        }

        /// <summary>
        ///   <see cref="DependencyProperty"/> for the command parameter which is <see cref="ColorChangedCommandProperty"/>
        /// </summary>
        public static DependencyProperty CommandParameterProperty =
            DependencyProperty.RegisterAttached("CommandParameter", typeof(object), typeof(ColorPickerPaletteAttachedBehavior), new FrameworkPropertyMetadata(CommandParameterChanged));
        public static void SetCommandParameter(DependencyObject target, object value)
        {
            target.SetValue(CommandParameterProperty, value);
        }

        public static object GetCommandParameter(DependencyObject target)
        {
            return target.GetValue(CommandParameterProperty);
        }

        private static void CommandParameterChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            var element = target as UIElement;
            if (element != null)
            {
                if ((e.NewValue != null) && (e.OldValue == null))
                {
                    element.SetValue(CommandParameterProperty, e.NewValue);
                }
                else if ((e.NewValue == null) && (e.OldValue != null))
                {
                    element.SetValue(CommandParameterProperty, e.NewValue);
                }
            }
        }

        /// <summary>
        /// Defaults to a transparent SolidColorBrush shared by every element that has no value set;
        /// there is no change callback.
        /// </summary>
        public static readonly DependencyProperty RectangleFillProperty =
            DependencyProperty.RegisterAttached("RectangleFill", typeof(Brush), typeof(ColorPickerPaletteAttachedBehavior), new UIPropertyMetadata(new SolidColorBrush(Colors.Transparent)));
        public static Brush GetRectangleFill(UIElement obj) { return (Brush)obj.GetValue(RectangleFillProperty); }
        public static void SetRectangleFill(UIElement obj, Brush value) { obj.SetValue(RectangleFillProperty, value); }

        /// <summary>
        /// Defaults to ThemeDotDensityMethod.ByNominal and has no change callback.
        /// </summary>
        public static readonly DependencyProperty SelectedMethodProperty =
            DependencyProperty.RegisterAttached("SelectedMethod", typeof(ThemeDotDensityMethod), typeof(ColorPickerPaletteAttachedBehavior), new UIPropertyMetadata(ThemeDotDensityMethod.ByNominal));
        public static ThemeDotDensityMethod GetSelectedMethod(UIElement obj) { return (ThemeDotDensityMethod)obj.GetValue(SelectedMethodProperty); }
        public static void SetSelectedMethod(UIElement obj, ThemeDotDensityMethod value) { obj.SetValue(SelectedMethodProperty, value); }
    }
}
