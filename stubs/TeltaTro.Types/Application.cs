// Stand-in for the host program (GIS application): the running application as the library sees
// it (main window, windows, context menus and mini toolbars).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace TeltaTro.Types
{
    public enum ContextMenuId
    {
        BrowserTable,
        WindowList
    }

    /// <summary>
    /// The host's context menus and mini toolbars.
    /// </summary>
    public class TeltaTroContextMenus
    {
        public Dictionary<ContextMenuId, ContextMenu> Menus { get; } = new Dictionary<ContextMenuId, ContextMenu>();

        public object MapMiniToolBar { get; set; }

        public object LayoutMiniToolBar { get; set; }

        public ContextMenu GetContextMenu(ContextMenuId id)
        {
            ContextMenu menu;
            return Menus.TryGetValue(id, out menu) ? menu : null;
        }
    }

    public interface ITeltaTroApplication
    {
        Window MainWindow { get; }
        IntPtr MainHwnd { get; }
        IWindowList Windows { get; }
        TeltaTroContextMenus ContextMenus { get; }
        int GetActiveWindow();
        void SetActiveWindow(int windowId);
        CommandBindingCollection InitializeCommandBindings(object target, object parameter);
    }

    /// <summary>
    /// Holds the running application; the host sets it at start-up.
    /// </summary>
    public static class GartaTixApplication
    {
        public static ITeltaTroApplication ApplicationInstance { get; set; }
    }
}
