using System.Linq;
using System.Windows.Input;
using Syncfusion.Windows.Edit;

namespace TeltaTro.Commands
{
    /// <summary>
    /// Command to clear the content of the edit control
    /// </summary>
    internal class ClearEditContentCommand : MapBasicCommand
    {
        /// <summary>
        /// construct command with name.
        /// </summary>
        /// <param name="name">the name</param>
        /// <param name="inputGestureCollection">input gestures</param>
        public ClearEditContentCommand(string name, InputGestureCollection inputGestureCollection)
            : base("", name, "", typeof(MapBasicCommand), inputGestureCollection)
        {}


        /// <summary>
        /// Clears all text of the edit control. Is passed the Edit control.
        /// </summary>
        /// <param name="sender">the edit control</param>
        /// <param name="e">event args</param>
        public override void Execute(object sender, ExecutedRoutedEventArgs e)
        {
            var editControl = sender as EditControl;
            // Any other sender leaves the editor untouched.
            if( editControl != null  )
            {
                editControl.ClearAllText();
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
            if( editControl != null  )
            {
                // Disabled while the editor is empty, since there is nothing to clear. Any
                // character, whitespace included, enables it.
                e.CanExecute = editControl.Text.Any();
            }
            // For a sender that is not an EditControl, e.CanExecute is returned as received.
            return e.CanExecute;
        }
    }
}
