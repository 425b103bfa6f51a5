namespace TeltaTro.Commands
{
    /// <summary>
    ///     LabelRules Enum
    /// </summary>
    public enum LabelRules
    {
        /// <summary>
        ///     Label Auto size Command for default label setting
        /// </summary>
        [ShowInMoreCommands(false)]
        RegionsAutoSizeDefault = 0,

        /// <summary>
        ///     Label Auto size Command with callout for labelling Regions within window bounds
        /// </summary>
        [ShowInMoreCommands(false)]
        RegionsAutoSizeWithCallouts = 1,

        /// <summary>
        ///     Label Auto size Command with Overflow for labelling Regions within window bounds
        /// </summary>
        [ShowInMoreCommands(false)]
        RegionsAutoSizeWithOverflow = 2,

        /// <summary>
        ///     Label Region Centroid Command
        /// </summary>
        [ShowInMoreCommands(false)]
        RegionsCentroid = 3,

        /// <summary>
        ///     Label Auto Position Command for labeling region objects within window bounds
        /// </summary>
        [ShowInMoreCommands(false)]
        RegionAutoPosition = 4,

        /// <summary>
        ///     Label Auto Position Command with Overflow for labeling region objects within window bounds
        /// </summary>
        [ShowInMoreCommands(false)]
        RegionAutoPositionWithOverflow = 5,

        /// <summary>
        ///     Label Auto Position Command with Callout for labeling region objects within window bounds
        /// </summary>
        [ShowInMoreCommands(false)]
        RegionAutoPostitionWithCallout = 6,

        /// <summary>
        ///     Label Lines curved Command with default settings
        /// </summary>
        [ShowInMoreCommands(false)]
        LinesCurvedDefault = 7,

        /// <summary>
        ///     Label Lines curved Command with fallbacks
        /// </summary>
        [ShowInMoreCommands(false)]
        LinesCurvedWithFallback = 8,

        /// <summary>
        ///     Label Lines rotated Command to label objects within window bounds
        /// </summary>
        [ShowInMoreCommands(false)]
        LinesRotated = 9,

        /// <summary>
        ///     Label Lines Horizontal Command to label objects within window bounds
        /// </summary>
        [ShowInMoreCommands(false)]
        LinesHorizontal = 10,

        /// <summary>
        ///     Label Points Command to label objects within window bounds
        /// </summary>
        [ShowInMoreCommands(false)]
        PointsDefault = 11
    }
}
