/*
 * A workspace preferences dialog that loads autosave, backup, tool-window and interactive-save
 * settings into bindable properties and writes them back to the shared WorkspacePrefs on submit.
 * Submit also passes the updated object to the session preferences before closing and notifying
 * listeners. Unchecking autosave can reset an invalid interval entry to the stored value.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TeltaTro.Application;
using TeltaTro.Commands;
using TeltaTro.Constants;
using TeltaTro.MiPro.Base;
using TeltaTro.MiPro.Controls;
using TeltaTro.MiPro.Preferences;



namespace TeltaTro.Controls.Windows
{
    /// <summary>
    /// Interaction logic for WorkspacePreferences.xaml
    /// </summary>
    public partial class WorkspacePreferences : WpfWindow
    {
        private readonly WorkspacePrefs _wsPrefs = ProPrefs.WorkspacePreferences;

        public bool DockPropertiesChanged { get; set; }
        public bool SaveEnabled { get; set; }
        public uint SaveInterval { get; set; }
        public bool Backup { get; set; }
        public bool IncludeToolWindows { get; set; }
        public bool SaveInteractive { get; set; }
        public int SaveInteractiveOption { get; set; }
        public static int DialogHelpId { get { return ConstantsC.WorkspacePrefDialogHelpId(); } }
        public static ICommand ExecuteHelp { get; private set; }

        static WorkspacePreferences()
        {
            ExecuteHelp = new RelayCommand(o => HelpCommands.ContextHelp.Execute(DialogHelpId, true));
        }

        public WorkspacePreferences()
        {
            // The properties are filled before InitializeComponent; the bindings still see them
            // because DataContext is only set afterwards.
            DockPropertiesChanged = _wsPrefs.DocWindowPropertiesChanged;
            SaveEnabled = _wsPrefs.AutoSaveWorkspaceState;
            SaveInterval = _wsPrefs.AutoSaveWorkspaceTime;
            Backup = _wsPrefs.BackupWorkspace;
            IncludeToolWindows = _wsPrefs.WriteToolWindowsToWorkspace;
            SaveInteractive = _wsPrefs.SaveWorkspaceInteractive;
            SaveInteractiveOption = _wsPrefs.SaveWorkspaceInteractiveOption;

            InitializeComponent();
            DataContext = this;
            // The combo is set directly rather than bound; submit reads its SelectedIndex back,
            // not SaveInteractiveOption.
            SaveInteractiveOptionsComboBox.SelectedIndex = SaveInteractiveOption;
        }

        private void buttonSubmit_Click(object sender, RoutedEventArgs e)
        {
            _wsPrefs.DocWindowPropertiesChanged = DockPropertiesChanged;
            _wsPrefs.SaveWorkspaceInteractive = SaveInteractive;
            _wsPrefs.AutoSaveWorkspaceState = SaveEnabled;
            _wsPrefs.AutoSaveWorkspaceTime = SaveInterval;
            _wsPrefs.BackupWorkspace = Backup;
            _wsPrefs.WriteToolWindowsToWorkspace = IncludeToolWindows;
            _wsPrefs.SaveWorkspaceInteractiveOption = SaveInteractiveOptionsComboBox.SelectedIndex;
            // Runs after every field has been assigned, so the session preferences receive the
            // complete updated state.
            ProPrefs.SessionPreferences.UpdateWorkSpaceSessionPreference(_wsPrefs);
            DialogResult = true;
            Close();
            MICore.Instance.MIApplication.NotifyPreferencesChanged();
        }

        private void WorkspacePreferences_OnLoaded(object sender, RoutedEventArgs e)
        {
            Keyboard.Focus(SaveEnabledCheckBox);
        }

        private void SaveEnabledCheckBox_OnUnchecked(object sender, RoutedEventArgs e)
        {
            // If the interval text box fails validation when autosave is turned off, its text is
            // replaced with the last stored AutoSaveWorkspaceTime so the error goes away.
            if (Validation.GetHasError(TbSaveInterval))
            {
                TbSaveInterval.Text = _wsPrefs.AutoSaveWorkspaceTime.ToString();
            }
        }
    }
}
