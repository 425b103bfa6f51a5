using System.Windows;
using TeltaTro.Controls.Windows;

namespace TeltaTro.Commands
{
    using System.Windows.Input;


    /// <summary>
    /// Custom command to be used for showing the MapBasic Window Preferences.
    /// </summary>
    class MapBasicWindowPreferencesCommand : MapBasicCommand
    {
        /// <summary>
        /// MapBasic window preferences command
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="inputGestureCollection">Input gestures</param>
        public MapBasicWindowPreferencesCommand(string name, InputGestureCollection inputGestureCollection)
            : base("", name, "", typeof(MapBasicCommand), inputGestureCollection)
        {
            // _cmdId is set after the base constructor runs. Each preferences command uses its own
            // id, and this one is 226.
            _cmdId = (int)PreferenceCommandID.MapBasicWindowPreferences;
        }

        /// <summary>
        /// Exceute method for the MapBasic window preferences
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">ExecutedRoutedEventArgs</param>
        public override void Execute(object sender, ExecutedRoutedEventArgs e)
        {
            var window = new MapBasicWindowPreferences();
            
            // Owning the dialog by the main window keeps it above that window and minimises it
            // with it.
            window.Owner = System.Windows.Application.Current.MainWindow;
            // Blocks until the dialog closes. The command does not read its result.
            window.ShowDialog();

        }

        /// <summary>
        /// CanExecute method for the MapBasic window preferences
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">CanExecuteRoutedEventArgs</param>
        /// <returns></returns>
        public override bool CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // MapBasicCommand.CommandController must be set before the UI queries this command.
            return MapBasicCommand.CommandController.IsCommandEnabled(_cmdId);
        }
    }

}
