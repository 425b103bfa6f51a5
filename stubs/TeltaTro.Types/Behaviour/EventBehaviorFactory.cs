// Stand-in for the host program (GIS application): its factory of attached command behaviours.
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Input;

namespace TeltaTro.Types.Behaviour
{
    /// <summary>
    /// Creates attached <see cref="ICommand"/> properties: while one is set on an element, the
    /// given routed event runs the command with the event arguments as its parameter.
    /// </summary>
    public static class EventBehaviorFactory
    {
        public static DependencyProperty CreateCommandExecutionEventBehavior(RoutedEvent routedEvent, string propertyName, Type ownerType)
        {
            var behavior = new ExecuteCommandOnRoutedEvent(routedEvent);
            behavior.Property = DependencyProperty.RegisterAttached(propertyName, typeof(ICommand), ownerType,
                new PropertyMetadata(null, behavior.OnCommandChanged));
            return behavior.Property;
        }

        private sealed class ExecuteCommandOnRoutedEvent
        {
            private readonly RoutedEvent _routedEvent;
            private readonly Delegate _handler;

            public ExecuteCommandOnRoutedEvent(RoutedEvent routedEvent)
            {
                _routedEvent = routedEvent;
                _handler = Delegate.CreateDelegate(routedEvent.HandlerType, this,
                    typeof(ExecuteCommandOnRoutedEvent).GetMethod(nameof(OnRoutedEvent), BindingFlags.NonPublic | BindingFlags.Instance));
            }

            public DependencyProperty Property { get; set; }

            public void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
            {
                var element = d as UIElement;
                if (element == null)
                    return;
                if (e.OldValue == null && e.NewValue != null)
                    element.AddHandler(_routedEvent, _handler);
                else if (e.OldValue != null && e.NewValue == null)
                    element.RemoveHandler(_routedEvent, _handler);
            }

            private void OnRoutedEvent(object sender, RoutedEventArgs e)
            {
                var command = (sender as DependencyObject)?.GetValue(Property) as ICommand;
                if (command != null && command.CanExecute(e))
                    command.Execute(e);
            }
        }
    }
}
