// Stand-in for the host program (GIS application): the running application object.
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using TeltaTro.Types;

namespace TeltaTro.MiPro
{
    /// <summary>
    /// What the host's own application object tells beyond <see cref="ITeltaTroApplication"/>.
    /// </summary>
    public interface ITeltaTroApplicationInternal
    {
        bool IsTeltaTroApplication { get; }
        bool IsAppInitialized { get; }
    }

    /// <summary>
    /// The running host application: its main window, open windows and context menus. The host
    /// sets an instance as <see cref="GartaTixApplication.ApplicationInstance"/> at start-up.
    /// </summary>
    public class MiProApplication : ITeltaTroApplication, ITeltaTroApplicationInternal
    {
        private int _activeWindowId;

        public Window MainWindow { get; set; }

        public IntPtr MainHwnd => MainWindow == null ? IntPtr.Zero : new WindowInteropHelper(MainWindow).Handle;

        public WindowList Windows { get; } = new WindowList();

        IWindowList ITeltaTroApplication.Windows => Windows;

        public TeltaTroContextMenus ContextMenus { get; } = new TeltaTroContextMenus();

        public bool IsTeltaTroApplication => false;

        public bool IsAppInitialized => true;

        public int GetActiveWindow()
        {
            return _activeWindowId;
        }

        public void SetActiveWindow(int windowId)
        {
            _activeWindowId = windowId;
        }

        /// <summary>
        /// The host's own command bindings; the stand-in has none.
        /// </summary>
        public CommandBindingCollection InitializeCommandBindings(object target, object parameter)
        {
            return new CommandBindingCollection();
        }
    }
}
