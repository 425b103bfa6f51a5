namespace TeltaTro.Behaviors
{
    using System.Windows;
    using System.Windows.Input;
    using TeltaTro.Types.Behaviour;

    /// <summary>
    /// Class for UIElement Behavior
    /// </summary>
    public static class UIElementBehaviour
    {
        /// <summary>
        /// Used to invoke LostFocus commands association with UIElement value change
        /// </summary>
        public static readonly DependencyProperty LostFocusCommand =
            EventBehaviorFactory.CreateCommandExecutionEventBehavior(
                UIElement.LostFocusEvent,
                "LostFocusCommand",
                typeof(UIElementBehaviour));

        /// <summary>
        /// Setter for LostFocusCommand
        /// <see cref="LostFocusCommand"/>
        /// </summary>
        public static void SetLostFocusCommand(DependencyObject o, ICommand value)
        {
            // LostFocus is a bubbling routed event, so the command also fires when a child element
            // loses logical focus.
            o.SetValue(LostFocusCommand, value);
        }

        /// <summary>
        /// Getter for LostFocusCommand
        /// <see cref="LostFocusCommand"/>
        /// </summary>
        public static ICommand GetLostFocusCommand(DependencyObject o)
        {
            // Returns null when no command is attached or the value is not an ICommand.
            return o.GetValue(LostFocusCommand) as ICommand;
        }
    }
}
