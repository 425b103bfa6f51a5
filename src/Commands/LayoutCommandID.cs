namespace TeltaTro.Commands
{
    /// <summary>
    /// Menu ids of the layout commands.
    /// </summary>
    [Command(typeof(LayoutCommands))]
    public enum LayoutCommandID
    {
    }
}
