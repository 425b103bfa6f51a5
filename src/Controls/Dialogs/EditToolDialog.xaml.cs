/*
 * Lets the user change a registered tool's title, description, program path and image, then sends
 * the result to the core controller as an update. The constructor copies the incoming tool into a
 * private clone and binds the grid to the incoming tool itself. On OK the text boxes supply the
 * edited fields, while the clone supplies Id, Owner and AutoLoad as they were when the dialog
 * opened. The browse and image buttons fill text boxes from file pickers, and OK validates the
 * input before anything is sent.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using TeltaTro.Application;
using static TeltaTro.Commands.HelpCommands;
using TeltaTro.MiPro.Base;
using TeltaTro.MiSense;
using Microsoft.Win32;

namespace TeltaTro.Controls.Dialogs
{
    /// <summary>
    /// Edit tool command dialog.
    /// </summary>
    public partial class EditToolDialog : WpfWindow
    {
        /// <summary>
        /// Snapshot of the tool taken in the constructor. With the parameterless constructor it
        /// stays as newly constructed, so OK then sends whatever Id, Owner and AutoLoad a new
        /// RegisteredToolInfo holds.
        /// </summary>
        private readonly GartaTix.RegisteredToolInfo clonetool = new GartaTix.RegisteredToolInfo();
        /// <summary>
        /// Constructor - initializes <see cref="EditToolDialog"/> from XAML.
        /// </summary>
        public EditToolDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor - initializes <see cref="EditToolDialog"/> from XAML.
        /// </summary>
        /// <param name="tool">The Tool</param>
        public EditToolDialog(GartaTix.RegisteredToolInfo tool)
        {
            InitializeComponent();
            // Copies the tool field by field so later reads come from this snapshot instead of the
            // bound tool object; btnClick_OK reads back only Id, Owner and AutoLoad.
            clonetool.AutoLoad = tool.AutoLoad;
            clonetool.Description = tool.Description;
            clonetool.Id = tool.Id;
            clonetool.ImageUri = tool.ImageUri;
            clonetool.IsRunning = tool.IsRunning;
            clonetool.Location = tool.Location;
            clonetool.Owner = tool.Owner;
            clonetool.Title = tool.Title;
            clonetool.Handle = tool.Handle;
            // The grid binds to the caller's tool, not the clone, so the text boxes start out
            // showing its values.
            EditToolGrid.DataContext = tool;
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
                TextBoxPath.Focus();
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
                TextBoxImage.Focus();
            }
        }

        private void btnClick_OK(object sender, RoutedEventArgs e)
        {
            // Returns silently unless a Button raised the event, so a call with a null or
            // non-button sender does nothing.
            if (!(sender is Button))
            {
                return;
            }
            if (string.IsNullOrEmpty(TextBoxTitle.Text))
            {
                MessageBox.Show(Properties.Resources.Missing_Title_Error_message, Properties.Resources.Caption_TeltaTro);
                return;
            }

            // The path must have a .mbx extension, compared without regard to case, and name an
            // existing file. For example Tools\Grid.MBX passes if the file is present, while
            // Grid.mb or a missing Grid.mbx shows the error and keeps the dialog open.
            if (string.Compare(Path.GetExtension(TextBoxPath.Text), ".mbx", StringComparison.OrdinalIgnoreCase) != 0 ||
                !File.Exists(TextBoxPath.Text))
            {
                MessageBox.Show(Properties.Resources.Missing_MapBasic_Error_message, Properties.Resources.Caption_TeltaTro);
                return;
            }

            // Title, description, image and location come from the text boxes; Id, Owner and
            // AutoLoad come from the snapshot, which ties the update to the tool that was opened.
            var toolInfo = new GartaTix.RegisteredToolInfo{Title = TextBoxTitle.Text, Id = clonetool.Id, Description = TextBoxDesc.Text, ImageUri = TextBoxImage.Text, 
				Location = TextBoxPath.Text, Owner = clonetool.Owner, AutoLoad = clonetool.AutoLoad};
            DialogResult = true;
            // Update here versus Register in RegisterToolDialog; DialogResult is set first so it is in
            // place when the window closes.
            MICore.Instance.CoreController.RegisterTool(toolInfo, GartaTix.ToolRegisterCallbackType.Update, true);
            Close();
        }

        private void btnClick_Cancel(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Uses the same help topic number as RegisterToolDialog.
        /// </summary>
        private void btnClick_Help(object sender, RoutedEventArgs e)
        {
            ((GartaTix.ICommandController)MICore.Instance.CoreController).ShowContextHelp(1822, true);
        }
    }
}
