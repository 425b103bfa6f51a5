using System;

namespace TeltaTro.Commands
{
    /// <summary>
    /// Used in conjunction with CommandIds to associate a TeltaTroCommand
    /// (of MapBasicCommand) by storing the type of the command.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class CommandAttribute : Attribute
    {
        /// <summary>
        /// Constructs a new CommandAttribute with the specified command class.
        /// </summary>
        /// <param name="commandType">the command class</param>
        public CommandAttribute(Type commandType)
        {
            // CommandType names the class whose static property, named like the enum member, holds
            // the command. See CommandIdEnumExtensions.GetCommand.
            CommandType = commandType;
        }
        /// <summary>
        /// The command class
        /// </summary>
        public Type CommandType { get; private set; }
    }
}
