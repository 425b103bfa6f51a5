/*
 * Edits three task-related flags stored in the workspace explorer preferences. The constructor
 * copies them into bindable properties, the checkboxes edit those copies, and submit writes them
 * back, closes the dialog and notifies the application. ShowNotification is stored as
 * ShowTaskCompleteNotification; the other two keep their names.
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
    /// Interaction logic for TaskManagerPreferences.xaml
    /// </summary>
    public partial class TaskManagerPreferences
    {
        public static int DialogHelpId => ConstantsC.TaskManagerPrefDialogHelpId();

        static TaskManagerPreferences()
        {
            // The help id is read when the command runs, not cached when the command is built.
            ExecuteHelp = new RelayCommand(o => HelpCommands.ContextHelp.Execute(DialogHelpId, true));
        }

        public bool ShowNotification { get; set; }
        public bool ShowTaskId { get; set; }
        public bool ShowTaskWindow { get; set; }

        public static ICommand ExecuteHelp { get; private set; }

        private readonly WorkspaceExplorerPrefs _wePrefs = ProPrefs.WorkspaceExplorer;

        public TaskManagerPreferences()
        {
            InitializeComponent();
            ShowNotification = _wePrefs.ShowTaskCompleteNotification;
            ShowTaskId = _wePrefs.ShowTaskId;
            ShowTaskWindow = _wePrefs.ShowTaskWindow;
            // Set after the copies so bindings pick them up on their first evaluation.
            DataContext = this;
        }

        private void buttonSubmit_Click(object sender, RoutedEventArgs e)
        {
            _wePrefs.ShowTaskCompleteNotification = ShowNotification;
            _wePrefs.ShowTaskId = ShowTaskId;
            _wePrefs.ShowTaskWindow = ShowTaskWindow;

            DialogResult = true;
            Close();
            // Runs last so listeners see the values saved above.
            MICore.Instance.MIApplication.NotifyPreferencesChanged();
        }


        private void TaskManagerPreferences_OnLoaded(object sender, RoutedEventArgs e)
        {
            Keyboard.Focus(ShowNotificationCheckBox);
        }
    }
}
