namespace TeltaTro.Commands
{
    using Engine;

    /// <summary>
    ///     MapCommands object
    /// </summary>
    [Command(typeof(MapCommands))]
    public enum MapCommandID
    {
        /// <summary>
        ///     Add Basemap Aerial.
        /// </summary>
        AddBasemapAerial = 128,

        /// <summary>
        ///     Add Basemap Hybrid.
        /// </summary>
        AddBasemapHybrid = 129,

        /// <summary>
        ///     Add Basemap Road
        /// </summary>
        AddBasemapRoads = 130,

        /// <summary>
        ///     AddThematic Command
        /// </summary>
        AddThematic = 307,

        /// <summary>
        ///     Auto Scroll Command
        /// </summary>
        AutoscrollOnOff = 815,

        /// <summary>
        ///     Change View Command
        /// </summary>
        ChangeView = 805,

        /// <summary>
        ///     Clear Cosmetic Command
        /// </summary>
        ClearCosmetic = 810,

        /// <summary>
        ///     Clear Custom Labels Command
        /// </summary>
        ClearCustomLabels = 814,

        /// <summary>
        ///     Clipping Region On Off Command
        /// </summary>
        ClipRegionOnOff = 813,

        /// <summary>
        ///     Clone Map Window Command
        /// </summary>
        CloneMapper = 811,

        /// <summary>
        ///     Clone 3D Map View Command
        /// </summary>
        [ShowInMoreCommands(false)]
        CloneView_3DMap = 2105,

        /// <summary>
        ///     Create 3D Map Command
        /// </summary>
        [ShowInMoreCommands(false)]
        Create3Dmap = 817,

        /// <summary>
        ///     CreateLegend Command
        /// </summary>
        CreateLegend = 816,

        /// <summary>
        ///     CreateLegendDesigner Command
        /// </summary>
        CreateLegendDesigner = 827,

        /// <summary>
        ///     CreateLegendPref Command
        /// </summary>
        CreateLegendPref = 826,

        /// <summary>
        ///     CreatePrismmap Command
        /// </summary>
        CreatePrismmap = 818,

        /// <summary>
        ///     CreateScaleBar Command
        /// </summary>
        CreateScalebar = 824,

        /// <summary>
        ///     DragMap Command
        /// </summary>
        DragMap = 1734,

        /// <summary>
        ///     Hot Link Options Command
        /// </summary>
        HotlinkOptions = 2525,

        /// <summary>
        ///     LayerControl Command
        /// </summary>
        LayerControlDialog = 801,

        /// <summary>
        ///     MakeSelectionEditable Command
        /// </summary>
        MakeSelectionEditable = 821,

        /// <summary>
        ///     MapOptions Command
        /// </summary>
        MapOptions = 802,

        /// <summary>
        ///     ModifyThematic Command
        /// </summary>
        ModifyThematic = 308,

        /// <summary>
        ///     Move Map Command
        /// </summary>
        MoveMapTo = 825,

        /// <summary>
        ///     PreviousView Command
        /// </summary>
        PreviousView = 806,

        /// <summary>
        ///     PreviousView_3DMap Command
        /// </summary>
        [ShowInMoreCommands(false)]
        PreviousView_3DMap = 2106,

        /// <summary>
        ///     Properties for 3D Map Command
        /// </summary>
        [ShowInMoreCommands(false)]
        Properties_3DMap = 2102,

        /// <summary>
        ///     RefreshGridTexture_3DMap Command
        /// </summary>
        [ShowInMoreCommands(false)]
        RefreshGridTexture_3DMap = 2103,

        /// <summary>
        ///     SaveCosmetic Command
        /// </summary>
        SaveCosmetic = 809,

        /// <summary>
        ///     we want to select an entire layer
        /// </summary>
        SelectAllFromSelection = 820,

        /// <summary>
        ///     SetClipRegion Command
        /// </summary>
        SetClipRegion = 812,

        /// <summary>
        ///     ViewEntireGrid_3DMap Command
        /// </summary>
        [ShowInMoreCommands(false)]
        ViewEntireGrid_3DMap = 2101,

        /// <summary>
        ///     ViewEntireLayer Command
        /// </summary>
        ViewEntireLayer = 807,

        /// <summary>
        ///     ViewEntireMapper Command
        /// </summary>
        ViewEntireMap = 840,

        /// <summary>
        ///     ViewEntireSelectionLayer Command
        /// </summary>
        ViewEntireSelectionLayer = 819,

        /// <summary>
        ///     ViewEntireSelectedObjects Command
        /// </summary>
        ViewEntireSelectedObjects = 841,

        /// <summary>
        ///     View Map at The nearest Tile Server level command.
        /// </summary>
        ViewNearestTileServerLevel = 828,

        /// <summary>
        ///     ViewpointControl Command
        /// </summary>
        [ShowInMoreCommands(false)]
        ViewpointControl_3DMap = 2107,

        /// <summary>
        ///     Wireframe Command
        /// </summary>
        [ShowInMoreCommands(false)]
        Wireframe_3DMap = 2104,

        /// <summary>
        ///     Workspace Explorer Command
        /// </summary>
        WorkspaceExplorer = 829,

        /// <summary>
        /// Lock Map Scale
        /// </summary>
        LockScale = 838,

        /// <summary>
        /// Makes text searched objects as selectable.
        /// </summary>
        SelectableLabels = 839,

        /// <summary>
        /// SnaptoNode command.
        /// </summary>
        SnapToNode = 842,

        /// <summary>
        /// RedrawOnOff command.
        /// </summary>
        RedrawOnOff = 843,

        /// <summary>
        /// Mark adornment properties command.
        /// </summary>
        [ShowInMoreCommands(false)]
        AdornmentProperties = 2401,

        /// <summary>
        /// Mark adornment remove command.
        /// </summary>
        [ShowInMoreCommands(false)]
        RemoveAdornment = 2402
    }
}
