using TeltaTro.Controls.Windows;

namespace TeltaTro.Commands
{
    using System.Windows;
    using System.Windows.Input;


    /// <summary>
    /// Custom command to be used for showing the Window State Preferences..
    /// </summary>
    class WindowStatePreferencesCommand : MapBasicCommand
    {
        /// <summary>
        /// Window preferences command
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="inputGestureCollection">Input gestures</param>
        public WindowStatePreferencesCommand(string name, InputGestureCollection inputGestureCollection)
            : base("", name, "", typeof(MapBasicCommand), inputGestureCollection)
        {
            // _cmdId is set after the base constructor runs. Each preferences command uses its own
            // id, and this one is 228.
            _cmdId = (int)PreferenceCommandID.WindowStatePreferences;
        }

        /// <summary>
        /// Exceute method for the window preferences
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">ExecutedRoutedEventArgs</param>
        public override void Execute(object sender, ExecutedRoutedEventArgs e)
        {
            var window = new WindowStatePreferences();
            
            // Owning the dialog by the main window keeps it above that window.
            window.Owner = System.Windows.Application.Current.MainWindow;
            // Blocks until the dialog closes. No result is read.
            window.ShowDialog();

        }

        /// <summary>
        /// CanExecute method for the window preferences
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
