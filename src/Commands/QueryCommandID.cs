namespace TeltaTro.Commands
{
    /// <summary>
    /// Menu ids of the query commands.
    /// </summary>
    [Command(typeof(QueryCommands))]
    public enum QueryCommandID
    {
    }
}
