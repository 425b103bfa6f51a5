// Stand-in for the host program (GIS application): wrappers of its ribbon and mini toolbar
// controls, their custom attached properties, and the add-in controls it knows.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace TeltaTro.Types
{
    public interface IControl
    {
        string Name { get; }
    }

    public interface ITeltaTroControl : IControl
    {
    }

    /// <summary>
    /// Wraps a host control of type <typeparamref name="T"/>.
    /// </summary>
    public abstract class TeltaTroControl<T> : ITeltaTroControl where T : FrameworkElement
    {
        protected TeltaTroControl(T actualControl)
        {
            ActualControl = actualControl;
        }

        public T ActualControl { get; }

        public string Name => ActualControl.Name;
    }

    public class TeltaTroStackPanel : TeltaTroControl<StackPanel>
    {
        public TeltaTroStackPanel(StackPanel actualControl) : base(actualControl)
        {
        }

        public Orientation Orientation => ActualControl.Orientation;

        public List<ITeltaTroControl> Controls { get; } = new List<ITeltaTroControl>();
    }

    public class TeltaTroSplitButton : TeltaTroControl<FrameworkElement>
    {
        public TeltaTroSplitButton(FrameworkElement actualControl) : base(actualControl)
        {
        }

        public List<ITeltaTroControl> Controls { get; } = new List<ITeltaTroControl>();
    }

    public class TeltaTroDropDownMenuGroup : TeltaTroControl<FrameworkElement>
    {
        public TeltaTroDropDownMenuGroup(FrameworkElement actualControl) : base(actualControl)
        {
        }

        public List<ITeltaTroControl> Controls { get; } = new List<ITeltaTroControl>();
    }

    public class TeltaTroRibbonButton : TeltaTroControl<ButtonBase>
    {
        public TeltaTroRibbonButton(ButtonBase actualControl) : base(actualControl)
        {
        }
    }

    public class TeltaTroRibbonToolButton : TeltaTroControl<ButtonBase>
    {
        public TeltaTroRibbonToolButton(ButtonBase actualControl) : base(actualControl)
        {
        }
    }

    public class TeltaTroUnknownControl : TeltaTroControl<FrameworkElement>
    {
        public TeltaTroUnknownControl(FrameworkElement actualControl) : base(actualControl)
        {
        }
    }

    /// <summary>
    /// Attached properties the host sets on ribbon and mini toolbar controls.
    /// </summary>
    public static class TeltaTroControlCustomProperties
    {
        public static readonly DependencyProperty IsUserAddedProperty =
            DependencyProperty.RegisterAttached("IsUserAdded", typeof(bool), typeof(TeltaTroControlCustomProperties), new PropertyMetadata(false));

        public static readonly DependencyProperty DrawModeProperty =
            DependencyProperty.RegisterAttached("DrawMode", typeof(int), typeof(TeltaTroControlCustomProperties), new PropertyMetadata(0));

        public static readonly DependencyProperty RememberLastCommandProperty =
            DependencyProperty.RegisterAttached("RememberLastCommand", typeof(bool), typeof(TeltaTroControlCustomProperties), new PropertyMetadata(false));

        public static bool GetIsUserAdded(DependencyObject element)
        {
            return (bool)element.GetValue(IsUserAddedProperty);
        }

        public static int GetDrawMode(DependencyObject element)
        {
            return (int)element.GetValue(DrawModeProperty);
        }

        public static void SetRememberLastCommand(DependencyObject element, bool value)
        {
            element.SetValue(RememberLastCommandProperty, value);
        }


    }

    /// <summary>
    /// What a custom MapBasic menu item or button calls back when used.
    /// </summary>
    public class CallBackHandlerCommandParam
    {
        public int Id { get; set; }
        /// <summary>
        /// 0 calls a MapBasic subroutine; other values call an OLE/DDE server.
        /// </summary>
        public int Type { get; set; }
        public string Topic { get; set; }
        public int Handle { get; set; }
        public string Server { get; set; }
    }

    /// <summary>
    /// A tool button added by an add-in.
    /// </summary>
    public class ToolButtonCommandParameter
    {
        public UIElement Control { get; set; }
        public ICommand Command { get; set; }
        public object CommandParameter { get; set; }
        public bool Enabled { get; set; }
    }

    /// <summary>
    /// The tool buttons added by add-ins, by id.
    /// </summary>
    public class AddInControlsEnumerator
    {
        public static AddInControlsEnumerator Instance { get; } = new AddInControlsEnumerator();

        public Dictionary<int, ToolButtonCommandParameter> ToolButtons { get; } = new Dictionary<int, ToolButtonCommandParameter>();

        public bool IsToolButton(int id)
        {
            return ToolButtons.ContainsKey(id);
        }

        public bool TryGetToolButtonValue(int id, out ToolButtonCommandParameter value)
        {
            return ToolButtons.TryGetValue(id, out value);
        }
    }
}
