namespace TeltaTro.Commands
{
    /// <summary>
    ///     WindowCommands object
    /// </summary>
    [Command(typeof(WindowCommands))]
    public enum WindowCommandID
    {
        /// <summary>
        ///     NewBrowserWindow Command
        /// </summary>
        NewBrowserWindow = 601,

        /// <summary>
        ///     NewMapWindow Command
        /// </summary>
        NewMapWindow = 602,

        /// <summary>
        ///     GraphWindow Command
        /// </summary>
        GraphWindow = 603,

        /// <summary>
        ///     StatusBarWindow Command
        /// </summary>
        StatusBarWindow = 616,

        /// <summary>
        ///     CustomColors Command
        /// </summary>
        CustomColors = 617,

        /// <summary>
        ///     NewLayoutWindow Command
        /// </summary>
        NewLayoutWindow = 620,

        /// <summary>
        ///     3DOptions Command
        /// </summary>
        ThreeDWindow = 817,

        /// <summary>
        ///     PrismOptions Command
        /// </summary>
        PrismWindow = 818,

        /// <summary>
        ///     LegendWindow Command
        /// </summary>
        LegendWindow = 844,

        /// <summary>
        ///     StatisticsWindow Command
        /// </summary>
        StatisticsWindow = 836,

        /// <summary>
        ///     MapBasicWindow Command
        /// </summary>
        MapBasicWindow = 608,

        /// <summary>
        ///     RedistrictWindow Command
        /// </summary>
        RedistrictWindow = 615,

        /// <summary>
        ///     RedrawWindow Command
        /// </summary>
        RedrawWindow = 610,

        /// <summary>
        ///     ClearMsgWin Command
        /// </summary>
        [ShowInMoreCommands(false)]
        ClearMsgWin = 621,

        /// <summary>
        ///  Recover Lost Windows Command
        /// </summary>
        RecoverWindows = 619,

        /// <summary>
        ///  Layer Control Command
        /// </summary>
        LayerControl = 822,

        /// <summary>
        ///  Workspace Explorer Control Command
        /// </summary>
        WorkspaceExplorer = 829,

        /// <summary>
        ///  Window List Control Command
        /// </summary>
        WindowList = 830,

        /// <summary>
        ///  Tool Manager Control Command
        /// </summary>
        ToolManager = 831,

        /// <summary>
        ///  Task List Control Command
        /// </summary>
        TaskManager = 832,

        /// <summary>
        ///  Connetction Manager Control Command
        /// </summary>
        ConnectionList = 833,

        /// <summary>
        ///     Info Window Command
        /// </summary>
        InfoWindow = 834,

        /// <summary>
        /// Message Window Command
        /// </summary>
        MessageWindow = 835,

        /// <summary>
        /// Ruler Window Command
        /// </summary>
        RulerWindow = 837,

        /// <summary>
        /// Table List window
        /// </summary>
        TableList = 1738,

        /// <summary>
        /// Clone Window Command
        /// </summary>
        CloneWindow = 622,

        /// <summary>
        /// Statistics Window Copy Command
        /// </summary>
        [ShowInMoreCommands(false)]
        StatisticsWindowCopy = 2301
    }
}
