using System.IO;
using System.Linq;
using System.Windows.Input;
using Microsoft.Win32;
using Syncfusion.Windows.Edit;

namespace TeltaTro.Commands
{
    /// <summary>
    /// Command to save the content of the edit control to a file
    /// </summary>
    internal class SaveEditContentCommand : MapBasicCommand
    {
        /// <summary>
        /// construct command with name.
        /// </summary>
        /// <param name="name">the name</param>
        /// <param name="inputGestureCollection">input gestures</param>
        public SaveEditContentCommand(string name, InputGestureCollection inputGestureCollection)
            : base("", name, "", typeof(MapBasicCommand), inputGestureCollection)
        {}


        /// <summary>
        /// Saves the text of the edit control to a file chosen by the user. Is passed the Edit control.
        /// </summary>
        /// <param name="sender">the edit control</param>
        /// <param name="e">event args</param>
        public override void Execute(object sender, ExecutedRoutedEventArgs e)
        {
            var editControl = sender as EditControl;
            // Any other sender does nothing. The dialog proposes "Untitled", and with DefaultExt
            // set, .mb is appended when the user types no extension. File.Create then Close
            // creates or empties the chosen file and releases its handle before SaveFile writes
            // it.
            if( editControl != null  )
            {
                //setup dialog box to save file
                SaveFileDialog saveFileDialog1 = new SaveFileDialog { 
                  FileName = "Untitled",
                  DefaultExt = ".mb", 
                  Filter = "MB document (.mb)|*.mb|Text document (.txt)|*.txt" };

                //display dialog box
                if (saveFileDialog1.ShowDialog() == true)
                {
                    //create file
                    File.Create(saveFileDialog1.FileName).Close();
                    //write to file
                    editControl.SaveFile(saveFileDialog1.FileName);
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
            if( editControl != null  )
            {
                // Saving is offered only when the editor holds at least one character. Otherwise
                // e.CanExecute keeps its incoming value.
                e.CanExecute = editControl.Text.Any();
            }
            return e.CanExecute;
        }
    }
}
