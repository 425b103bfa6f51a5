namespace TeltaTro.Commands
{
    /// <summary>
    /// Menu ids of the browser commands.
    /// </summary>
    [Command(typeof(BrowserCommands))]
    public enum BrowseCommandsID
    {
    }
}
