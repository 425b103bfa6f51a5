namespace TeltaTro.Commands
{
    /// <summary>
    /// Used to indicate the commands related to Gridline.
    /// </summary>
    [Command(typeof(GridlineCommands))]
    public enum GridlineCommandId
    {
        /// <summary>
        /// Command to create a new gridline based on current layout window bounds.
        /// </summary>
        GridlineCreate = 845,

        /// <summary>
        /// Command to show gridline properties dialog.
        /// </summary>
        GridlinePropertiesDialog = 846
    }   
}
