using System.Windows.Interop;
using TeltaTro.Controls.Dialogs;

namespace TeltaTro.Commands
{
    using System.Windows;
    using System.Windows.Input;
    using TeltaTro.Controls.Extensions;

    /// <summary>
    /// Custom command to be used for showing the layout preferences.
    /// </summary>
    class LayoutPreferencesCommand : MapBasicCommand
    {
        /// <summary>
        /// Layout preferences command
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="inputGestureCollection">Input gestures</param>
        public LayoutPreferencesCommand(string name, InputGestureCollection inputGestureCollection)
            : base("", name, "", typeof(MapBasicCommand), inputGestureCollection)
        {
            // _cmdId is set after the base constructor runs. Each preferences command uses its own
            // id, and this one is 221.
            _cmdId = (int)PreferenceCommandID.LayoutPreferences;
        }

        /// <summary>
        /// Exceute method for the layout preferences command.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">ExecutedRoutedEventArgs</param>
        public override void Execute(object sender, ExecutedRoutedEventArgs e)
        {
            // The WPF Owner is set here, and the native handle of the main window is passed below
            // as well.
            LayoutPreferences win = new LayoutPreferences { Owner = System.Windows.Application.Current.MainWindow};
            // WindowInteropHelper throws ArgumentNullException when there is no main window. The
            // handle is zero until that window has been shown.
            win.ShowModalDialog(new WindowInteropHelper(System.Windows.Application.Current.MainWindow).Handle, true);
        }

        /// <summary>
        /// CanExecute method for the layout preferences command
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">CanExecuteRoutedEventArgs</param>
        /// <returns></returns>
        public override bool CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Always available, without asking the command controller.
            return true;
        }
    }

}
