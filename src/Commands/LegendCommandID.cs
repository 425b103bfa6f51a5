namespace TeltaTro.Commands
{
    /// <summary>
    /// Menu ids of the legend commands.
    /// </summary>
    [Command(typeof(LegendCommands))]
    public enum LegendCommandID
    {
    }
}
