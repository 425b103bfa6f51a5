/*
 * Edits two MapBasic window options held in the workspace explorer preferences. The constructor
 * copies them into bindable properties, the dialog's checkboxes change only those copies, and the
 * submit handler writes them back, closes the dialog and notifies the application.
 * EnableSyntaxHighlighting is stored as MapBasicSyntaxHighlight.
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
    /// Interaction logic for MapBasicWindowPreferences.xaml
    /// </summary>    
    public partial class MapBasicWindowPreferences
    {
        public static int DialogHelpId => ConstantsC.MapBasicPrefDialogHelpId();
        
        static MapBasicWindowPreferences()
        {
            ExecuteHelp = new RelayCommand(o => HelpCommands.ContextHelp.Execute(DialogHelpId, true));
        }

        public bool MapBasicOldCtrlKeyBehavior { get; set; }
        public bool EnableSyntaxHighlighting { get; set; }

        public static ICommand ExecuteHelp { get; private set; }

        private readonly WorkspaceExplorerPrefs _wePrefs = ProPrefs.WorkspaceExplorer;

        public MapBasicWindowPreferences()
        {
            InitializeComponent();
            MapBasicOldCtrlKeyBehavior = _wePrefs.MapBasicOldCtrlKeyBehavior;
            EnableSyntaxHighlighting = _wePrefs.MapBasicSyntaxHighlight;
            // Set last so the first binding pass reads the values just loaded.
            DataContext = this;
        }

        private void buttonSubmit_Click(object sender, RoutedEventArgs e)
        {
            _wePrefs.MapBasicOldCtrlKeyBehavior = MapBasicOldCtrlKeyBehavior;
            _wePrefs.MapBasicSyntaxHighlight = EnableSyntaxHighlighting;

            DialogResult = true;
            Close();
            // Comes after the write-back; closing without submit skips this handler, so nothing is
            // saved or announced.
            MICore.Instance.MIApplication.NotifyPreferencesChanged();
        }

        private void MapBasicWindowPreferences_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Focus is set on Loaded, once the checkbox is part of the shown window.
            Keyboard.Focus(EnterKeyCheckBox);
        }
    }
}
