namespace TeltaTro.Commands
{
    /// <summary>
    /// Menu ids of the edit commands.
    /// </summary>
    [Command(typeof(EditCommands))]
    public enum EditCommandID
    {
    }
}
