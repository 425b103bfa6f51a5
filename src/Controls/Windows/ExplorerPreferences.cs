/*
 * Shows the workspace explorer display options as a dialog. The constructor copies five flags from
 * the workspace explorer preferences into bindable properties, the checkboxes edit only those
 * copies, and only the submit handler writes them back and announces the change, so closing any
 * other way leaves the preferences untouched. A separate button runs a core command and shows a
 * timed notification bubble next to itself.
 */
using System.Windows;
using System.Windows.Input;
using TeltaTro.Application;
using TeltaTro.Commands;
using TeltaTro.Constants;
using TeltaTro.MiPro.Preferences;
using TeltaTro.Types;
using RelayCommand = TeltaTro.MiPro.Controls.RelayCommand;

namespace TeltaTro.Controls.Windows
{
    /// <summary>
    /// Interaction logic for ExplorerPreferences.xaml
    /// </summary>
    public partial class ExplorerPreferences
    {
        private const int NotificationTime = 2000;

        public static int DialogHelpId => ConstantsC.ExplorerPrefDialogHelpId();

        static ExplorerPreferences()
        {
            // Created once for the type; the lambda reads DialogHelpId each time help runs, not
            // when the command is built.
            ExecuteHelp = new RelayCommand(o => HelpCommands.ContextHelp.Execute(DialogHelpId, true));
        }

        public bool ShowMaps { get; set; }
        public bool ShowTables { get; set; }
        public bool ShowWindows { get; set; }
        public bool ShowConnections { get; set; }
        public bool RememberSectionHeights { get; set; }

        public static ICommand ExecuteHelp { get; private set; }

        private readonly WorkspaceExplorerPrefs _wePrefs = ProPrefs.WorkspaceExplorer;

        public ExplorerPreferences()
        {
            InitializeComponent();
            ShowMaps = _wePrefs.ShowMaps;
            ShowTables = _wePrefs.ShowTables;
            ShowWindows = _wePrefs.ShowWindows;
            ShowConnections = _wePrefs.ShowConnections;
            RememberSectionHeights = _wePrefs.RememberSectionHeights;
            // Assigned after the copies above so bindings, which are first evaluated when
            // DataContext is set, show the stored preference values.
            DataContext = this;
        }

        private void buttonSubmit_Click(object sender, RoutedEventArgs e)
        {
            _wePrefs.ShowMaps = ShowMaps;
            _wePrefs.ShowTables = ShowTables;
            _wePrefs.ShowWindows = ShowWindows;
            _wePrefs.ShowConnections = ShowConnections;
            _wePrefs.RememberSectionHeights = RememberSectionHeights;

            DialogResult = true;
            Close();
            // Raised only after the values are written back, so listeners see the new settings.
            MICore.Instance.MIApplication.NotifyPreferencesChanged();
        }

        private void ResetHeights_Click(object sender, RoutedEventArgs e)
        {
            MICore.Instance.CoreController.RunMapBasicCommand("run menu command 231", true);
            MICore.Instance.MIApplication.ShowNotificationBubble(Properties.Resources.ExplorerPreferences_ResetHeights_Notification, ResetHeightsButton.GetScreenCoordinate(), NotificationTime);
        }

        private void ExplorerPreferences_OnLoaded(object sender, RoutedEventArgs e)
        {
            Keyboard.Focus(ShowMapsCheckBox);
        }
    }
}
