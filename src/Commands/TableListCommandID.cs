namespace TeltaTro.Commands
{
    /// <summary>
    /// Menu ids of the table list commands.
    /// </summary>
    [Command(typeof(TableListCommands))]
    public enum TableListCommandID
    {
    }
}
