namespace TeltaTro.Commands
{
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Input;

    /// <summary>
    /// The ribbon's command registry: each command the ribbon shows, with the ribbon element that
    /// shows it. The host fills it as it builds its ribbon.
    /// </summary>
    public static class RibbonCommandManager
    {
        /// <summary>
        /// Gets the ribbon element of each registered command.
        /// </summary>
        public static Dictionary<ICommand, UIElement> CommandDictionary { get; } = new Dictionary<ICommand, UIElement>();

        /// <summary>
        /// Attached to a control that shows a registered command outside the ribbon: the name of the
        /// command the control stays in step with.
        /// </summary>
        public static readonly DependencyProperty SynchronizedItemProperty =
            DependencyProperty.RegisterAttached("SynchronizedItem", typeof(object), typeof(RibbonCommandManager));
    }
}
