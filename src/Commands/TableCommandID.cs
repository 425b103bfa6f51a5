namespace TeltaTro.Commands
{
    /// <summary>
    ///     TableCommands object
    /// </summary>
    [Command(typeof(TableCommands))]
    public enum TableCommandID
    {
        /// <summary>
        ///     RevertTable Command
        /// </summary>
        RevertTable = 107,

        /// <summary>
        ///     UpdateColumn Command
        /// </summary>
        UpdateColumn = 405,

        /// <summary>
        ///     Append Command
        /// </summary>
        Append = 411,

        /// <summary>
        ///     GeoCode Command
        /// </summary>
        GeoCode = 407,

        /// <summary>
        ///     WebGeoCode Command
        /// </summary>
        WebGeoCode = 424,

        /// <summary>
        ///     CreatePoints Command
        /// </summary>
        CreatePoints = 408,

        /// <summary>
        ///     MergeUsingColumn Command
        /// </summary>
        MergeUsingColumn = 406,

        /// <summary>
        ///     Buffer Command
        /// </summary>
        Buffer = 419,

        /// <summary>
        ///     Import Command
        /// </summary>
        Import = 401,

        /// <summary>
        ///     Export Command
        /// </summary>
        Export = 402,

        /// <summary>
        ///     ModifyStructure Command
        /// </summary>
        ModifyStructure = 404,

        /// <summary>
        ///     Delete Command
        /// </summary>
        Delete = 409,

        /// <summary>
        ///     Rename Command
        /// </summary>
        Rename = 410,

        /// <summary>
        ///     Pack Command
        /// </summary>
        Pack = 403,

        /// <summary>
        ///     MakeMappable Command
        /// </summary>
        MakeMappable = 415,

        /// <summary>
        ///     ChangeSymbol Command
        /// </summary>
        ChangeSymbol = 418,

        /// <summary>
        ///     Unlink Command
        /// </summary>
        Unlink = 416,

        /// <summary>
        ///     RefreshDBMS Command
        /// </summary>
        RefreshDBMS = 417,

        /// <summary>
        ///     RasterStyle Command
        /// </summary>
        RasterStyle = 414,

        /// <summary>
        ///     RasterReg Command
        /// </summary>
        RasterReg = 413,

        /// <summary>
        ///     RefreshUniversalTableCommand
        /// </summary>
        UniversalDataRefresh = 426,

        /// <summary>
        ///     BMS symbol library
        /// </summary>
        AddToLibrary = 1740,

        /// <summary>
        ///     Validate metadata
        /// </summary>
        ViewEditMetadata = 1741,

        /// <summary>
        ///     Hot Link Options Command
        /// </summary>
        HotlinkOptions = 714,

        /// <summary>
        /// OpenDBMSTable Command
        /// </summary>
        OpenDBMSTable = 3101,

        /// <summary>
        ///  CloseDBMSTable Command
        /// </summary>
        CloseDBMSTable = 3102,

        /// <summary>
        /// CloseDBMSConnection Command
        /// </summary>
        CloseDBMSConnection = 3103,

        /// <summary>
        /// Calculate column statistics
        /// </summary>
        CalcColStats = 309
    }
}
