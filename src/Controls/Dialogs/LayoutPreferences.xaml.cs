/*
 * Backs the layout preferences dialog. It copies one stored preference into a bound property,
 * writes it back only on submit, and offers a help command for the dialog's help id.
 */
using System.Windows;
using System.Windows.Input;
using TeltaTro.Application;
using TeltaTro.Commands;
using TeltaTro.Constants;
using TeltaTro.MiPro.Preferences;
using RelayCommand = TeltaTro.MiPro.Controls.RelayCommand;

namespace TeltaTro.Controls.Dialogs
{
    /// <summary>
    /// Interaction logic for LayoutPreferences.xaml
    /// </summary>
    public partial class LayoutPreferences
    {
        public static int DialogHelpId => ConstantsC.LayoutPrefDialogHelpId();

        static LayoutPreferences()
        {
            // The static constructor builds the help command once, so every instance of the dialog
            // shares it.
            ExecuteHelp = new RelayCommand(o => HelpCommands.ContextHelp.Execute(DialogHelpId, true));
        }

        public static ICommand ExecuteHelp { get; private set; }

        public bool EnableSingleClickDeactivation { get; set; }

        /// <summary>
        /// The preference is copied into a local property, so Cancel leaves the stored value unchanged.
        /// </summary>
        public LayoutPreferences()
        {
            InitializeComponent();
            EnableSingleClickDeactivation = ProPrefs.LayoutWindow.EnableSingleClickDeactivation;
            // With the dialog as its own data context, bindings in the markup resolve against its
            // properties.
            DataContext = this;
        }

        private void buttonSubmit_Click(object sender, RoutedEventArgs e)
        {
            ProPrefs.LayoutWindow.EnableSingleClickDeactivation = EnableSingleClickDeactivation;
            DialogResult = true;
            Close();
            // Other parts are notified only after the new value has been stored.
            MICore.Instance.MIApplication.NotifyPreferencesChanged();
        }
    }
}
