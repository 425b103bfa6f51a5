/*
 * Declares two attached properties that link the left mouse button's preview press and release
 * routed events to ICommand values on any element. Each property comes from EventBehaviorFactory,
 * which receives the routed event, the property name and the owning type. The static Get/Set pairs
 * follow the WPF naming pattern that lets XAML set these properties as attached properties.
 */
namespace TeltaTro.Behaviors
{
    using TeltaTro.Types.Behaviour;
    using System.Windows;
    using System.Windows.Input;

    /// <summary>
    /// Radial Slider Behaviours
    /// </summary>
    public static class RadialSliderBehavior
    {
        /// <summary>
        /// Used to invoke commands associated with PreviewMouseLeftButtonDown.
        /// </summary>
        public static readonly DependencyProperty PreviewMouseLeftButtonDownCommand =
            EventBehaviorFactory.CreateCommandExecutionEventBehavior(
                UIElement.PreviewMouseLeftButtonDownEvent,
                "PreviewMouseLeftButtonDownCommand",
                typeof(RadialSliderBehavior));

        /// <summary>
        /// <see cref="PreviewMouseLeftButtonDownCommand"/>
        /// </summary>
        public static void SetPreviewMouseLeftButtonDownCommand(DependencyObject o, ICommand value)
        {
            // Stores the command on the element itself, so each element keeps its own command.
            o.SetValue(PreviewMouseLeftButtonDownCommand, value);
        }

        /// <summary>
        /// <see cref="PreviewMouseLeftButtonDownCommand"/>
        /// </summary>
        public static ICommand GetPreviewMouseLeftButtonDownCommand(DependencyObject o)
        {
            // The as cast returns null rather than throwing when nothing is set or the stored
            // value is not an ICommand.
            return o.GetValue(PreviewMouseLeftButtonDownCommand) as ICommand;
        }

        /// <summary>
        /// Used to invoke commands associated with PreviewMouseLeftButtonUp.
        /// </summary>
        public static readonly DependencyProperty PreviewMouseLeftButtonUpCommand =
            EventBehaviorFactory.CreateCommandExecutionEventBehavior(
                UIElement.PreviewMouseLeftButtonUpEvent,
                "PreviewMouseLeftButtonUpCommand",
                typeof(RadialSliderBehavior));

        /// <summary>
        /// <see cref="PreviewMouseLeftButtonUpCommand"/>
        /// </summary>
        public static void SetPreviewMouseLeftButtonUpCommand(DependencyObject o, ICommand value)
        {
            // Works like the press setter but stores the release command under its own property.
            o.SetValue(PreviewMouseLeftButtonUpCommand, value);
        }

        /// <summary>
        /// <see cref="PreviewMouseLeftButtonUpCommand"/>
        /// </summary>
        public static ICommand GetPreviewMouseLeftButtonUpCommand(DependencyObject o)
        {
            // Returns null when no release command has been set.
            return o.GetValue(PreviewMouseLeftButtonUpCommand) as ICommand;
        }
    }
}
