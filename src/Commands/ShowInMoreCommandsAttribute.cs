using System;

namespace TeltaTro.Commands
{
    /// <summary>
    /// Used in conjunction with TeltaTroCommands to indicate whether a command should
    /// be show in the More Commands dialog, when used with a Ribbon/MenuBar and ToolBarManager.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ShowInMoreCommandsAttribute : Attribute
    {
        /// <summary>
        /// Constructs a new ShowInMoreCommandsAttribute with the specified value.
        /// </summary>
        /// <param name="value">whether the command is shown</param>
        public ShowInMoreCommandsAttribute(bool value)
        {
            // Fixed when the attribute is applied to a field. The private setter keeps it
            // read-only to every other caller.
            Value = value;
        }
        /// <summary>
        /// Indicates whether a command should be show in the More Commands dialog.
        /// </summary>
        public bool Value { get; private set; }
    }
}
