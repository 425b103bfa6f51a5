using System.Collections.Generic;
using System.IO;
using System.Linq;
using TeltaTro.Types;

namespace TeltaTro.Controls.ViewModels
{
    /// <summary>
    /// What the task log dialog shows of one task: its name, its status and its messages.
    /// </summary>
    public class TaskLogDialogViewModel
    {
        public string TaskName { get; set; }

        public TaskStatus CurrentTaskStatus { get; set; }

        public IReadOnlyCollection<ITaskMessage> TaskMessages { get; set; }

        /// <summary>
        /// Writes one line per message, in the form the dialog copies to the clipboard.
        /// </summary>
        public void SaveTaskLog(string path)
        {
            File.WriteAllLines(path, TaskMessages.Select(message => $"{message.TimeStamp}, {message.Severity}, \"{message.Message.Replace("\"", "\"\"")}\" "));
        }
    }
}
