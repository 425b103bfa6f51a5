namespace TeltaTro.Commands
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using Syncfusion.Windows.Tools.Controls;
    using TeltaTro.Types;

    /// <summary>
    /// The map window's mini toolbar as the host's control model shows it: the controls of its
    /// layout panel (the toolbar's first item), each wrapped with the controls it holds.
    /// </summary>
    public class MapMiniToolBar
    {
        /// <summary>
        /// Wraps the controls of the toolbar's layout panel; none when there is no toolbar.
        /// </summary>
        /// <param name="miniToolbar">the map window's mini toolbar</param>
        public MapMiniToolBar(MiniToolbar miniToolbar)
        {
            var layoutPanel = miniToolbar != null && miniToolbar.Items.Count > 0 ? miniToolbar.Items[0] as Panel : null;
            if (layoutPanel != null)
            {
                Controls.AddRange(WrapAll(layoutPanel.Children));
            }
        }

        /// <summary>
        /// Gets the wrapped controls of the toolbar's layout panel, in order.
        /// </summary>
        public List<ITeltaTroControl> Controls { get; } = new List<ITeltaTroControl>();

        private static IEnumerable<ITeltaTroControl> WrapAll(IEnumerable controls)
        {
            return controls.Cast<FrameworkElement>().Select(Wrap);
        }

        private static ITeltaTroControl Wrap(FrameworkElement control)
        {
            if (control is StackPanel)
            {
                var panel = new TeltaTroStackPanel((StackPanel)control);
                panel.Controls.AddRange(WrapAll(((StackPanel)control).Children));
                return panel;
            }

            if (control is SplitButton)
            {
                var splitButton = new TeltaTroSplitButton(control);
                splitButton.Controls.AddRange(WrapAll(((SplitButton)control).Items));
                return splitButton;
            }

            if (control is DropDownMenuGroup)
            {
                var group = new TeltaTroDropDownMenuGroup(control);
                group.Controls.AddRange(WrapAll(((DropDownMenuGroup)control).Items));
                return group;
            }

            if (control is RibbonButton)
            {
                return new TeltaTroRibbonButton((RibbonButton)control);
            }

            return new TeltaTroUnknownControl(control);
        }
    }
}
