namespace TeltaTro.Behaviors
{
    using System.Windows;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using TeltaTro.Types.Behaviour;

    /// <summary>
    /// Slider Control Behaviors
    /// </summary>
    public static class SliderBehavior
    {
        /// <summary>
        /// Used to invoke commands association with Slider value change
        /// </summary>
        public static readonly DependencyProperty ValueChangedCommand =
            EventBehaviorFactory.CreateCommandExecutionEventBehavior(
                RangeBase.ValueChangedEvent,
                "ValueChangedCommand",
                typeof(SliderBehavior));

        /// <summary>
        /// <see cref="ValueChangedCommand"/>
        /// </summary>
        public static void SetValueChangedCommand(DependencyObject o, ICommand value)
        {
            // ValueChangedEvent is a routed event of RangeBase, so the command also fires for
            // value changes raised by any RangeBase below this element.
            o.SetValue(ValueChangedCommand, value);
        }

        /// <summary>
        /// <see cref="ValueChangedCommand"/>
        /// </summary>
        public static ICommand GetValueChangedCommand(DependencyObject o)
        {
            // Returns null when no command is attached; the "as" cast never throws.
            return o.GetValue(ValueChangedCommand) as ICommand;
        }

        /// <summary>
        /// Used to invoke commands association with Slider value changes Started
        /// </summary>
        public static readonly DependencyProperty DragStartedCommand =
            EventBehaviorFactory.CreateCommandExecutionEventBehavior(
                Thumb.DragStartedEvent,
                "DragStartedCommand",
                typeof(SliderBehavior));

        /// <summary>
        /// <see cref="DragStartedCommand"/>
        /// </summary>
        public static void SetDragStartedCommand(DependencyObject o, ICommand value)
        {
            // Thumb.DragStartedEvent bubbles from the slider's thumb, so this fires only for a
            // thumb drag, not for clicks on the track.
            o.SetValue(DragStartedCommand, value);
        }

        /// <summary>
        /// <see cref="DragStartedCommand"/>
        /// </summary>
        public static ICommand GetDragStartedCommand(DependencyObject o)
        {
            // Returns null when no drag-start command is attached.
            return o.GetValue(DragStartedCommand) as ICommand;
        }

        /// <summary>
        /// Used to invoke commands association with Slider value changes Completed
        /// </summary>
        public static readonly DependencyProperty DragCompletedCommand =
            EventBehaviorFactory.CreateCommandExecutionEventBehavior(
                Thumb.DragCompletedEvent,
                "DragCompletedCommand",
                typeof(SliderBehavior));

        /// <summary>
        /// <see cref="DragCompletedCommand"/>
        /// </summary>
        public static void SetDragCompletedCommand(DependencyObject o, ICommand value)
        {
            // Pair with DragStartedCommand to bracket one drag; ValueChangedCommand still fires
            // for every value step in between.
            o.SetValue(DragCompletedCommand, value);
        }

        /// <summary>
        /// <see cref="DragCompletedCommand"/>
        /// </summary>
        public static ICommand GetDragCompletedCommand(DependencyObject o)
        {
            // Returns null when no drag-complete command is attached.
            return o.GetValue(DragCompletedCommand) as ICommand;
        }
    }
}
