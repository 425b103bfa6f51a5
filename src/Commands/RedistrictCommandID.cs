namespace TeltaTro.Commands
{
    /// <summary>
    ///    RedistrictCommands object
    /// </summary>
    [Command(typeof(RedistrictCommands))]
    public enum RedistrictCommandID
    {
        /// <summary>
        /// Assign Command
        /// </summary>
        Assign = 705,

        /// <summary>
        /// Target Command
        /// </summary>
        Target = 706,

        /// <summary>
        /// Add Command
        /// </summary>
        Add = 707,

        /// <summary>
        /// Delete Command
        /// </summary>
        Delete = 708,

        /// <summary>
        /// Options Command
        /// </summary>
        Options = 709
    }
}
