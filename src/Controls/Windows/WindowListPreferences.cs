/*
 * Edits the single ShowToolWindows preference. The constructor copies it from the workspace
 * explorer preferences, the bound checkbox changes only that copy, and submit writes it back,
 * closes the dialog and notifies the application. Closing without submit leaves the stored value
 * as it was.
 */
using System.Windows;
using System.Windows.Input;
using TeltaTro.Application;
using TeltaTro.Commands;
using TeltaTro.Constants;
using TeltaTro.MiPro.Preferences;
using RelayCommand = TeltaTro.MiPro.Controls.RelayCommand;

namespace TeltaTro.Controls.Windows
{
    /// <summary>
    /// Interaction logic for WindowListPreferences.xaml
    /// </summary>
    public partial class WindowListPreferences
    {
        public static int DialogHelpId => ConstantsC.WindowListPrefDialogHelpId();
        
        static WindowListPreferences()
        {
            ExecuteHelp = new RelayCommand(o => HelpCommands.ContextHelp.Execute(DialogHelpId, true));
        }

        public bool ShowToolWindows { get; set; }

        public static ICommand ExecuteHelp { get; private set; }

        private readonly WorkspaceExplorerPrefs _wePrefs = ProPrefs.WorkspaceExplorer;

        public WindowListPreferences()
        {
            InitializeComponent();
            ShowToolWindows = _wePrefs.ShowToolWindows;
            // Set after the copy so the checkbox binding reads the loaded value.
            DataContext = this;
        }

        private void buttonSubmit_Click(object sender, RoutedEventArgs e)
        {
            _wePrefs.ShowToolWindows = ShowToolWindows;

            DialogResult = true;
            Close();
            // Called after the write so listeners see the new value.
            MICore.Instance.MIApplication.NotifyPreferencesChanged();
        }

        private void WindowListPreferences_OnLoaded(object sender, RoutedEventArgs e)
        {
            Keyboard.Focus(ShowToolsCheckBox);
        }
    }
}
