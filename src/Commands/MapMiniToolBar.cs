namespace TeltaTro.Commands
{
    using System.Collections.Generic;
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
                foreach (FrameworkElement child in layoutPanel.Children)
                {
                    Controls.Add(Wrap(child));
                }
            }
        }

        /// <summary>
        /// Gets the wrapped controls of the toolbar's layout panel, in order.
        /// </summary>
        public List<ITeltaTroControl> Controls { get; } = new List<ITeltaTroControl>();

        private static ITeltaTroControl Wrap(FrameworkElement control)
        {
            if (control is StackPanel)
            {
                var panel = new TeltaTroStackPanel((StackPanel)control);
                foreach (FrameworkElement child in ((StackPanel)control).Children)
                {
                    panel.Controls.Add(Wrap(child));
                }

                return panel;
            }

            if (control is SplitButton)
            {
                var splitButton = new TeltaTroSplitButton(control);
                foreach (FrameworkElement item in ((SplitButton)control).Items)
                {
                    splitButton.Controls.Add(Wrap(item));
                }

                return splitButton;
            }

            if (control is DropDownMenuGroup)
            {
                var group = new TeltaTroDropDownMenuGroup(control);
                foreach (FrameworkElement item in ((DropDownMenuGroup)control).Items)
                {
                    group.Controls.Add(Wrap(item));
                }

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
