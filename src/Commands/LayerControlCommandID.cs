namespace TeltaTro.Commands
{
    /// <summary>
    /// Menu ids of the layer control commands.
    /// </summary>
    [Command(typeof(LayerControlCommands))]
    public enum LayerControlCommandID
    {
    }
}
