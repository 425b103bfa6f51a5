/*
 * A modal dialog for ribbon, docking, floating-window ribbon, key tip and usage-logging settings
 * that copies values from the shared ProPrefs objects into its own bool properties and binds the
 * XAML to itself. Edits touch only those properties, so closing without submit leaves the stored
 * preferences as they were. Submit writes every property back except DoNotRequireParticipation,
 * closes the window and then raises the preferences-changed notification. Four buttons act at once
 * and ignore submit: each runs a MapBasic command through the core controller and shows a
 * notification bubble at that button's screen position.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TeltaTro.Application;
using TeltaTro.Commands;
using TeltaTro.Constants;
using TeltaTro.Controls.Properties;
using TeltaTro.MiPro.Base;
using TeltaTro.MiPro.Controls;
using TeltaTro.MiPro.Preferences;
using TeltaTro.Types;
using GartaTix;

namespace TeltaTro.Controls.Windows
{
    /// <summary>
    /// Interaction logic for Ribbon Preferences window
    /// </summary>
    public partial class WindowStatePreferences : WpfWindow
    {
        /// <summary>
        /// Cached references to the shared preference objects, so the constructor's reads and the
        /// submit handler's writes go to the same instances.
        /// </summary>
        private readonly RibbonPrefs _ribbonPrefs = ProPrefs.Ribbon;
        private readonly DockingPrefs _dockingPrefs = ProPrefs.Docking;

        public static int DialogHelpId
        {
            get { return ConstantsC.ApplicationPrefDialogHelpId(); }
        }
        public static int UserExperienceProgramHelpId
        {
            get { return ConstantsC.UserExperienceProgramHelpId(); }
        }
        public static System.Windows.Input.ICommand ExecuteHelp { get; }
        public static System.Windows.Input.ICommand ExecuteUserExperienceHelp { get; }

        /// <summary>
        /// Passed as the display time of every notification bubble shown by the immediate-action
        /// buttons.
        /// </summary>
        private const int _notificationTime = 2000;

        /// <summary>
        /// Each help command ignores its parameter and reads its help id when it executes, not when
        /// the static constructor runs.
        /// </summary>
        static WindowStatePreferences()
        {
            ExecuteHelp = new RelayCommand(o => HelpCommands.ContextHelp.Execute(DialogHelpId, true));

            ExecuteUserExperienceHelp = new RelayCommand(o => HelpCommands.ContextHelp.Execute(UserExperienceProgramHelpId, true));
        }

        /// <summary>
        /// These auto-properties raise no change notification, so the controls see only values set
        /// before DataContext is assigned at the end of the constructor.
        /// </summary>
        public bool LoadRibbonState { get; set; }
        public bool SaveRibbonState { get; set; }
        public bool LoadDockingState { get; set; }
        public bool SaveDockingState { get; set; }
        public bool FloatingMapWindowRibbon { get; set; }
        public bool FloatingBrowserWindowRibbon { get; set; }
        public bool FloatingLayoutWindowRibbon { get; set; }
        public bool FloatingRedistricterWindowRibbon { get; set; }
        public bool ParticipateInUserExperienceProgram { get; set; }
        /// <summary>
        /// Inverse of the controller's RequireParticipation flag; it is loaded here but never saved
        /// by submit.
        /// </summary>
        public bool DoNotRequireParticipation { get; set; }
        public bool HideKeyTip { get; set; }

        public WindowStatePreferences()
        {
            // InitializeComponent must run first so TabTrackingComboBox exists before its
            // SelectedIndex is set; the stored TabTrackingType is used directly as the item index.
            InitializeComponent();
            TabTrackingComboBox.SelectedIndex = _ribbonPrefs.TabTrackingType;
            LoadRibbonState = _ribbonPrefs.LoadOnStartup;
            SaveRibbonState = _ribbonPrefs.SaveOnExit;
            HideKeyTip = _ribbonPrefs.HideKeyTip;
            LoadDockingState = _dockingPrefs.LoadOnStartup;
            SaveDockingState = _dockingPrefs.SaveOnExit;
            FloatingMapWindowRibbon = ProPrefs.MapWindow.ShowRibbonInFloatingMode;
            FloatingBrowserWindowRibbon = ProPrefs.BrowserWindow.ShowRibbonInFloatingMode;
            FloatingLayoutWindowRibbon = ProPrefs.LayoutWindow.ShowRibbonInFloatingMode;
            FloatingRedistricterWindowRibbon = ProPrefs.RedistricterWindow.ShowRibbonInFloatingMode;
            ParticipateInUserExperienceProgram = TeltaTro.MiPro.MiSense.UsageLogger.EventLoggingPreference;
            DoNotRequireParticipation = !TeltaTro.MiPro.MiSense.UsageLoggingController.RequireParticipation;
            // Assigned last so the bindings read the values loaded above.
            DataContext = this;
        }

        /// <summary>
        /// Copies the dialog state back, sets DialogResult to true and closes, and only then
        /// notifies listeners, so they read the updated preferences.
        /// </summary>
        private void buttonSubmit_Click(object sender, RoutedEventArgs e)
        {
            // The combo's index is saved as the tab tracking type; with no selection WPF reports
            // -1, and that value would be stored.
            _ribbonPrefs.TabTrackingType = TabTrackingComboBox.SelectedIndex;
            _ribbonPrefs.LoadOnStartup = LoadRibbonState;
            _ribbonPrefs.SaveOnExit = SaveRibbonState;
            _ribbonPrefs.HideKeyTip = HideKeyTip;
            _dockingPrefs.LoadOnStartup = LoadDockingState;
            _dockingPrefs.SaveOnExit = SaveDockingState;
            ProPrefs.MapWindow.ShowRibbonInFloatingMode = FloatingMapWindowRibbon;
            ProPrefs.BrowserWindow.ShowRibbonInFloatingMode = FloatingBrowserWindowRibbon;
            ProPrefs.LayoutWindow.ShowRibbonInFloatingMode = FloatingLayoutWindowRibbon;
            ProPrefs.RedistricterWindow.ShowRibbonInFloatingMode = FloatingRedistricterWindowRibbon;
            TeltaTro.MiPro.MiSense.UsageLogger.EventLoggingPreference = ParticipateInUserExperienceProgram;
            DialogResult = true;
            Close();
            MICore.Instance.MIApplication.NotifyPreferencesChanged();
        }
              
        /// <summary>
        /// Takes effect immediately, whether or not the dialog is later submitted or cancelled.
        /// </summary>
        private void SaveDockingStateNowButton_Click(object sender, RoutedEventArgs e)
        {
            MICore.Instance.CoreController.RunMapBasicCommand("run menu command 234", true, false);
            MICore.Instance.MIApplication.ShowNotificationBubble(Properties.Resources.WindowStatePreferences_SaveDockingState_Notification, SaveDockingStateNowButton.GetScreenCoordinate(), _notificationTime);
        }

        private void SaveRibbonStateNowButton_Click(object sender, RoutedEventArgs e)
        {
            MICore.Instance.CoreController.RunMapBasicCommand("run menu command 232", true, false);
            MICore.Instance.MIApplication.ShowNotificationBubble(Properties.Resources.WindowStatePreferences_SaveRibbonState_Notification, SaveRibbonStateNowButton.GetScreenCoordinate(), _notificationTime);
        }

        private void DeleteRibbonStateButton_Click(object sender, RoutedEventArgs e)
        {
            MICore.Instance.CoreController.RunMapBasicCommand("run menu command 233", true, false);
            MICore.Instance.MIApplication.ShowNotificationBubble(Properties.Resources.WindowStatePreferences_DeleteRibbonState_Notification, DeleteRibbonStateButton.GetScreenCoordinate(), _notificationTime);
        }

        private void DeleteDockingStateButton_Click(object sender, RoutedEventArgs e)
        {
            MICore.Instance.CoreController.RunMapBasicCommand("run menu command 235", true, false);
            MICore.Instance.MIApplication.ShowNotificationBubble(Properties.Resources.WindowStatePreferences_DeleteDockingState_Notification, DeleteDockingStateButton.GetScreenCoordinate(), _notificationTime);
        }

        /// <summary>
        /// Gives keyboard focus to the tab tracking combo once the window has loaded.
        /// </summary>
        private void WindowStatePreferences_OnLoaded(object sender, RoutedEventArgs e)
        {
            Keyboard.Focus(TabTrackingComboBox);
        }

    }
}
