using System;
using System.Linq;
using System.Windows.Input;
using Syncfusion.Windows.Edit;

namespace TeltaTro.Commands
{
    /// <summary>
    /// Command to test running a MapBasic command from the edit control
    /// </summary>
    internal class RunEditMapBasicCommand : MapBasicCommand
    {
        /// <summary>
        /// construct command with name.
        /// </summary>
        /// <param name="name">the name</param>
        /// <param name="inputGestureCollection">input gestures</param>
        public RunEditMapBasicCommand(string name, InputGestureCollection inputGestureCollection)
            : base("", name, "", typeof(MapBasicCommand), inputGestureCollection)
        {}


        /// <summary>
        /// Runs the selected text, or the current line, as a MapBasic command. Is passed the Edit control.
        /// </summary>
        /// <param name="sender">the edit control</param>
        /// <param name="e">event args</param>
        public override void Execute(object sender, ExecutedRoutedEventArgs e)
        {
            // A sender that is not an EditControl, or no CommandController, makes this a no-op.
            var editControl = sender as EditControl;
            if( editControl != null && CommandController != null )
            {
                // A non-blank selection wins over the current line, and whitespace around the
                // selection is dropped.
                var strCommand = editControl.SelectedText.Trim();

                if( strCommand.Length == 0 )
                {
                    // LineNumber is treated as one-based, so with the caret on line 3 this reads
                    // Lines[2]. The line text is used untrimmed.
                    strCommand = editControl.Lines[editControl.LineNumber - 1].Text;
                }

                if (strCommand.Length != 0)
                {
                    CommandController.RunMapBasicCommand(strCommand, true, false);
                }
            }
        }


        /// <summary>
        /// Called when determining if the command can execute. Is passed the Edit control.
        /// </summary>
        /// <param name="sender">the edit control</param>
        /// <param name="e">event args</param>
        /// <returns>whether the command can execute</returns>
        public override bool CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            var editControl = sender as EditControl;
            if( editControl != null && editControl.Text.Any())
            {
                var strCommand = editControl.SelectedText.Trim();

                if (strCommand.Length == 0)
                {
                    strCommand = editControl.Lines[editControl.LineNumber - 1].Text;
                }
                if (strCommand.Length != 0)
                {
                    // Handled stops the routed query from bubbling further once a command is
                    // found. Otherwise e.CanExecute keeps its incoming value.
                    e.CanExecute = true;
                    e.Handled = true;
                }
            }
            return e.CanExecute;
        }
    }
}
