/*
 * Collects a title, description, program path and image for a new tool and registers it with the
 * core controller. The optional tool argument only seeds the form through the grid's DataContext.
 * OK builds a fresh RegisteredToolInfo from the text boxes alone, with AutoLoad false and no Id or
 * Owner set, and sends it as a Register request. Validation rejects an empty title and any path
 * that is not an existing .mbx file, and the dialog stays open after the message.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using TeltaTro.Application;
using TeltaTro.MiPro.Base;
using TeltaTro.MiSense;
using Microsoft.Win32;

namespace TeltaTro.Controls.Dialogs
{
    /// <summary>
    /// Register tool command dialog.
    /// </summary>
    public partial class RegisterToolDialog : WpfWindow
    {
        /// <summary>
        /// Default Constructor - initializes <see cref="RegisterToolDialog"/> from XAML.
        /// </summary>
        public RegisterToolDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor - initializes <see cref="RegisterToolDialog"/> from XAML.
        /// </summary>
        /// <param name="tool">The tool to re-register</param>
        public RegisterToolDialog(GartaTix.RegisteredToolInfo tool)
        {
            InitializeComponent();
            // Binding is skipped if the named grid is null after InitializeComponent.
            if (RegisterToolGrid != null)
            {
                RegisterToolGrid.DataContext = tool;
            }
        }

        private void btnClick_Browse(object sender, RoutedEventArgs e)
        {
            var dlg = new OpenFileDialog
            {
                Multiselect = false,
                DefaultExt = ".mbx",
                Filter = Properties.Resources.ToolManager_MB_FormatSupport
            };

            if (dlg.ShowDialog() == true)
            {
                TextBoxPath.Text = dlg.FileName;
            }
        }

        private void btnClick_Image(object sender, RoutedEventArgs e)
        {
            var dlg = new OpenFileDialog
            {
                Multiselect = false,
                Filter = Properties.Resources.ToolManager_Image_FormatSupport
            };

            if (dlg.ShowDialog() == true)
            {
                TextBoxImage.Text = dlg.FileName;
            }
        }

        private void btnClick_OK(object sender, RoutedEventArgs e)
        {
            // An empty title, or a path that is not an existing file with a .mbx extension in any
            // letter case, shows a message and returns, so nothing is registered and the dialog
            // stays open.
            if (string.IsNullOrEmpty(TextBoxTitle.Text))
            {
                MessageBox.Show(Properties.Resources.Missing_Title_Error_message, Properties.Resources.Caption_TeltaTro);
                return;
            }
            if (string.Compare(Path.GetExtension(TextBoxPath.Text), ".mbx", StringComparison.OrdinalIgnoreCase) != 0 ||
                !File.Exists(TextBoxPath.Text))
            {
                MessageBox.Show(Properties.Resources.Missing_MapBasic_Error_message, Properties.Resources.Caption_TeltaTro);
                return;
            }

            // Builds a new object instead of reusing the tool passed to the constructor, so fields
            // the form does not show, such as Id and Owner, keep whatever RegisteredToolInfo's
            // constructor gives them.
            var toolInfo = new GartaTix.RegisteredToolInfo();
            toolInfo.Title = TextBoxTitle.Text;
            toolInfo.Description = TextBoxDesc.Text;
            toolInfo.Location = TextBoxPath.Text;
            toolInfo.ImageUri = TextBoxImage.Text;
            // New registrations start with AutoLoad off, whatever the seeded tool held.
            toolInfo.AutoLoad = false;
            DialogResult = true;
            // Register here versus Update in EditToolDialog; DialogResult is set before Close so callers
            // of ShowDialog see true.
            MICore.Instance.CoreController.RegisterTool(toolInfo, GartaTix.ToolRegisterCallbackType.Register, true);
            Close();
        }

        private void btnClick_Cancel(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Uses the same help topic number as EditToolDialog.
        /// </summary>
        private void btnClick_Help(object sender, RoutedEventArgs e)
        {
            ((GartaTix.ICommandController)MICore.Instance.CoreController).ShowContextHelp(1822, true);
        }
    }
}
