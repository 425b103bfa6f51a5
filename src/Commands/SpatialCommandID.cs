namespace TeltaTro.Commands
{
    using System;

    /// <summary>
    ///     SpatialCommands object
    /// </summary>
    [Command(typeof(SpatialCommands))]
    public enum SpatialCommandID
    {
        /// <summary>
        ///     Insert text command
        /// </summary>
        InsertText = 1709,

        /// <summary>
        ///     InsertSymbol command
        /// </summary>
        InsertSymbol = 1711,

        /// <summary>
        ///     Insert line command
        /// </summary>
        InsertLine = 1712,

        /// <summary>
        ///     Insert polyline command
        /// </summary>
        InsertPolyline = 1713,

        /// <summary>
        ///     Insert polygon command
        /// </summary>
        InsertPolygon = 1714,

        /// <summary>
        ///     Insert ellipse command
        /// </summary>
        InsertEllipse = 1715,

        /// <summary>
        ///     Insert arc command
        /// </summary>
        InsertArc = 1716,

        /// <summary>
        ///     Insert rectangle command
        /// </summary>
        InsertRectangle = 1717,

        /// <summary>
        ///     Insert rounded rectangle command
        /// </summary>
        InsertRoundedRectangle = 1718,

        /// <summary>
        ///     Buffer command
        /// </summary>
        Buffer = 1606,

        /// <summary>
        ///     ConvexHull command
        /// </summary>
        ConvexHull = 1616,

        /// <summary>
        ///     ConvertToRegion command
        /// </summary>
        ConvertToRegion = 1607,

        /// <summary>
        ///     ConvertToPolyline command
        /// </summary>
        ConvertToPolyline = 1604,

        /// <summary>
        ///     Enclose command
        /// </summary>
        Enclose = 1617,

        /// <summary>
        ///     Voronoi command
        /// </summary>
        Voronoi = 1622,

        /// <summary>
        ///     CreateDriveRegions command
        /// </summary>
        CreateDriveRegions = 1627,

        /// <summary>
        ///     View DriveRegions Table Command
        /// </summary>
        DriveRegionsTable = 425,

        /// <summary>
        ///     Regions Problems
        /// </summary>
        CheckRegions = 1618,

        /// <summary>
        ///     Clean square-off
        /// </summary>
        Clean = 1619,

        /// <summary>
        ///     Snap objects
        /// </summary>
        Snap = 1620,

        /// <summary>
        ///     Smooth polyline
        /// </summary>
        Smooth = 1602,

        /// <summary>
        ///     Unsmooth polyline
        /// </summary>
        Unsmooth = 1603,

        /// <summary>
        ///     Line Style command
        /// </summary>
        LineStyle = 501,

        /// <summary>
        ///     RegionStyle command
        /// </summary>
        RegionStyle = 502,

        /// <summary>
        ///     SymbolStyle command
        /// </summary>
        SymbolStyle = 503,

        /// <summary>
        ///     TextStyle command
        /// </summary>
        TextStyle = 504,

        /// <summary>
        ///     Combine objects
        /// </summary>
        CombineObjects = 1605,

        /// <summary>
        ///     Un-combine regions
        /// </summary>
        Disaggregate = 1621,

        /// <summary>
        ///     Populate target
        /// </summary>
        SetTarget = 1610,

        /// <summary>
        ///     Clear target
        /// </summary>
        ClearTarget = 1611,

        /// <summary>
        ///     Erase target
        /// </summary>
        EraseTarget = 1613,

        /// <summary>
        ///     Erase outside target
        /// </summary>
        EraseOutsideTarget = 1614,

        /// <summary>
        ///     Split target
        /// </summary>
        SplitTarget = 1612,

        /// <summary>
        ///     Polyline split
        /// </summary>
        PolylineSplit = 1623,

        /// <summary>
        /// Polyline split at node
        /// </summary>
        PolylineSplitAtNode = 1626,

        /// <summary>
        ///     Offset object command
        /// </summary>
        OffsetObject = 1624,

        /// <summary>
        ///     Rotate object command
        /// </summary>
        RotateObject = 1625,

        /// <summary>
        /// Reshape command
        /// </summary>
        Reshape = 1601,

        /// <summary>
        /// overlay command
        /// </summary>
        OverlayNode = 1615,

        /// <summary>
        /// Digitizer setup command
        /// </summary>
        DigitizerSetup = 803,

        /// <summary>
        ///     View Voronoi Table Command
        /// </summary>
        VoronoiTable = 420
    }
}
