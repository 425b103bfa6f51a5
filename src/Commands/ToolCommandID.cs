namespace TeltaTro.Commands
{
    /// <summary>
    ///     ToolCommands object
    /// </summary>
    [Command(typeof(ToolCommands))]
    public enum ToolCommandID
    {
        /// <summary>
        ///     Select Command
        /// </summary>
        Select = 1701,

        /// <summary>
        ///     SearchRadius Command
        /// </summary>
        SearchRadius = 1703,

        /// <summary>
        ///     SearchBoundary Command
        /// </summary>
        SearchBoundary = 1704,

        /// <summary>
        ///     PointQuery Command
        /// </summary>
        PointQuery = 1707,

        /// <summary>
        ///     Label Command
        /// </summary>
        LabelTool = 1708,
        /// <summary>
        ///     Ruler Command
        /// </summary>
        Ruler = 1710,

        /// <summary>
        ///     SearchRect Command
        /// </summary>
        SearchRect = 1722,

        /// <summary>
        ///     SearchPolygon Command
        /// </summary>
        SearchPolygon = 1733,

        /// <summary>
        ///     Recenter Command
        /// </summary>
        Recenter = 1702,

        /// <summary>
        ///     ZoomIn Command
        /// </summary>
        ZoomIn = 1705,

        /// <summary>
        ///     ZoomOut Command
        /// </summary>
        ZoomOut = 1706,

        /// <summary>
        /// AddNode Command
        /// </summary>
        AddNode = 1723,
        /// <summary>
        ///      HotLink Command
        /// </summary>
        HotLink = 1736,

        /// <summary>
        ///      PickRasterRegPoint Command
        /// </summary>
        SelectRasterRegPoint = 1730
    }
}
