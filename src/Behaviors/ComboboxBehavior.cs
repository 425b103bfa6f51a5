/*
 * Exposes an attached SelectionChangedCommand built by EventBehaviorFactory for the
 * Selector.SelectionChanged routed event, with the usual get and set accessors for use from XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using TeltaTro.Constants;
using TeltaTro.Types.Behaviour;

namespace TeltaTro.Behaviors
{
    public static class ComboBoxBehavior
    {
        public static readonly DependencyProperty SelectionChangedCommand = EventBehaviorFactory.CreateCommandExecutionEventBehavior(Selector.SelectionChangedEvent, "SelectionChangedCommand", typeof(ComboBoxBehavior));

        public static void SetSelectionChangedCommand(DependencyObject o, ICommand value)
        {
            o.SetValue(SelectionChangedCommand, value);
        }

        public static ICommand GetSelectionChangedCommand(DependencyObject o)
        {
            // Uses as, so a stored value that is not an ICommand comes back as null.
            return o.GetValue(SelectionChangedCommand) as ICommand;
        }
    }
}
