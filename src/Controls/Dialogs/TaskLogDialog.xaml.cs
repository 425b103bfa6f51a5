/*
 * Shows a task's log messages and lets the user save them to a file or copy them to the clipboard.
 * Window position and size live in static fields, so within one process each new log window
 * reopens where the last one was when it closed, and at the same size. Until the first close, a
 * log window centers on its owner at 800 by 600. Copy formats the selected messages, or all of
 * them when none is selected, as comma-separated lines, and Ctrl+C triggers the same copy.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using static TeltaTro.Commands.HelpCommands;
using TeltaTro.Constants;
using TeltaTro.Controls.ViewModels;
using TeltaTro.MiPro.Base;
using TeltaTro.MiPro.NativeInterop;
using TeltaTro.Types;
using Microsoft.Win32 ;

namespace TeltaTro.Controls.Dialogs
{
    /// <summary>
    /// Interaction logic for TaskLogDialog.xaml
    /// </summary>
    public partial class TaskLogDialog : WpfWindow
    {
        /// <summary>
        /// The value -1 marks that no log window has closed yet; all instances share these statics.
        /// </summary>
        private static double _taskLogTop = -1;
        private static double _taskLogLeft = -1;
        private static double _taskLogHeight = 600;
        private static double _taskLogWidth = 800;

        /// <summary>
        /// Default Constructor - initializes <see cref="TaskLogDialog"/> from XAML.
        /// </summary>
        public TaskLogDialog()
        {
            InitializeComponent();

            // A Top of -1 means there is no saved position, so the window centers on its owner. A
            // window actually closed at Top -1 would also be centered the next time.
            if (_taskLogTop.Equals(-1))
            {
                WindowStartupLocation = WindowStartupLocation.CenterOwner; 
            }
            else
            {
                Top = _taskLogTop;
                Left = _taskLogLeft; 
            }
            Height = _taskLogHeight;
            Width = _taskLogWidth;
        }

        private void Close_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SaveLog_OnClick(object sender, RoutedEventArgs e)
        {
            // The button's Tag must hold the TaskLogDialogViewModel. The suggested file name is
            // the task name plus the resource suffix.
            var viewModel = (TaskLogDialogViewModel)((Button)sender).Tag;

            var saveFileDialog = new SaveFileDialog
            {
                FileName = viewModel.TaskName + Properties.Resources.Task_Manager_Log_File_Name_Suffix,
                DefaultExt = Properties.Resources.Task_Manager_Log_File_Extension,
                Filter = Properties.Resources.Task_Manager_Log_File_Dialog_Filter
            };

            if (saveFileDialog.ShowDialog() == true)
            {
                viewModel.SaveTaskLog(saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Recorded on every close, so the next TaskLogDialog in the process reuses this position
        /// and size.
        /// </summary>
        private void TaskLogDialog_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _taskLogTop = Top;
            _taskLogLeft = Left;
            _taskLogHeight = Height;
            _taskLogWidth = Width; 
        }

        private void TaskManagerLogCopy_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var sb = new StringBuilder(1000);

                // With nothing selected, every item in the list is copied.
                var messages = TaskMessagesListView.SelectedItems.Count == 0 ? TaskMessagesListView.Items : TaskMessagesListView.SelectedItems;
                foreach (var item in messages)
                {
                    // Items that are not ITaskMessage are skipped.
                    var message = item as ITaskMessage;
                    if (message != null)
                    {
                        // Writes one line per message: time stamp, severity, then the message in
                        // double quotes with inner quotes doubled, followed by a trailing space.
                        // For example, He said "hi" becomes "He said ""hi""".
                        sb.AppendLine($"{message.TimeStamp}, {message.Severity}, \"{message.Message.Replace("\"", "\"\"")}\" ");
                    }
                }


                Clipboard.SetText(sb.ToString());
            }
            catch (Exception ex)
            {
                // Clipboard or formatting failures are shown in a message box instead of being
                // thrown on.
                MessageBox.Show(ex.Message);
            }
        }

        private void TaskLogWindow_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.C)
            {
                // Only Ctrl+C with neither Shift nor Alt copies. The copy handler never reads its
                // arguments, so nulls are passed.
                if (!Keyboard.Modifiers.HasFlag(ModifierKeys.Shift) &&
                    Keyboard.Modifiers.HasFlag(ModifierKeys.Control) &&
                    !Keyboard.Modifiers.HasFlag(ModifierKeys.Alt))
                {
                    TaskManagerLogCopy_OnClick(null, null);
                    e.Handled = true;
                }
            }
        }
    }
}
