namespace TeltaTro.Commands
{
    /// <summary>
    /// Menu ids of the help commands.
    /// </summary>
    [Command(typeof(HelpCommands))]
    public enum HelpCommandID
    {
        /// <summary>
        /// Help contents.
        /// </summary>
        HelpContents = 1202
    }
}
