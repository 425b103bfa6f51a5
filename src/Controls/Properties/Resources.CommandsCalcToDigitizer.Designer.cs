namespace TeltaTro.Controls.Properties {
    public partial class Resources {
        public static string Command_CalcColStats_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_CalcColStats_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_CalcColStats_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_CalcColStats_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_Category_ApplicationCommands {
            get {
                return ResourceManager.GetString("Command_Category_ApplicationCommands", resourceCulture);
            }
        }
        public static string Command_Category_BrowserCommands {
            get {
                return ResourceManager.GetString("Command_Category_BrowserCommands", resourceCulture);
            }
        }
        public static string Command_Category_EditCommands {
            get {
                return ResourceManager.GetString("Command_Category_EditCommands", resourceCulture);
            }
        }
        public static string Command_Category_GridlineCommands {
            get {
                return ResourceManager.GetString("Command_Category_GridlineCommands", resourceCulture);
            }
        }
        public static string Command_Category_HelpCommands {
            get {
                return ResourceManager.GetString("Command_Category_HelpCommands", resourceCulture);
            }
        }
        public static string Command_Category_LayerCommands {
            get {
                return ResourceManager.GetString("Command_Category_LayerCommands", resourceCulture);
            }
        }
        public static string Command_Category_LayerEditCommands {
            get {
                return ResourceManager.GetString("Command_Category_LayerEditCommands", resourceCulture);
            }
        }
        public static string Command_Category_LayerLabelCommands {
            get {
                return ResourceManager.GetString("Command_Category_LayerLabelCommands", resourceCulture);
            }
        }
        public static string Command_Category_LayoutDesignerCommands {
            get {
                return ResourceManager.GetString("Command_Category_LayoutDesignerCommands", resourceCulture);
            }
        }
        public static string Command_Category_LegendCommands {
            get {
                return ResourceManager.GetString("Command_Category_LegendCommands", resourceCulture);
            }
        }
        public static string Command_Category_MapCommands {
            get {
                return ResourceManager.GetString("Command_Category_MapCommands", resourceCulture);
            }
        }
        public static string Command_Category_MapDisplayCommands {
            get {
                return ResourceManager.GetString("Command_Category_MapDisplayCommands", resourceCulture);
            }
        }
        public static string Command_Category_OracleWorkspaceCommands {
            get {
                return ResourceManager.GetString("Command_Category_OracleWorkspaceCommands", resourceCulture);
            }
        }
        public static string Command_Category_PreferenceCommands {
            get {
                return ResourceManager.GetString("Command_Category_PreferenceCommands", resourceCulture);
            }
        }
        public static string Command_Category_QueryCommands {
            get {
                return ResourceManager.GetString("Command_Category_QueryCommands", resourceCulture);
            }
        }
        public static string Command_Category_RedistrictCommands {
            get {
                return ResourceManager.GetString("Command_Category_RedistrictCommands", resourceCulture);
            }
        }
        public static string Command_Category_SpatialCommands {
            get {
                return ResourceManager.GetString("Command_Category_SpatialCommands", resourceCulture);
            }
        }
        public static string Command_Category_TableCommands {
            get {
                return ResourceManager.GetString("Command_Category_TableCommands", resourceCulture);
            }
        }
        public static string Command_Category_TableListCommands {
            get {
                return ResourceManager.GetString("Command_Category_TableListCommands", resourceCulture);
            }
        }
        public static string Command_Category_ThemeCommands {
            get {
                return ResourceManager.GetString("Command_Category_ThemeCommands", resourceCulture);
            }
        }
        public static string Command_Category_ToolCommands {
            get {
                return ResourceManager.GetString("Command_Category_ToolCommands", resourceCulture);
            }
        }
        public static string Command_Category_WebServiceCommands {
            get {
                return ResourceManager.GetString("Command_Category_WebServiceCommands", resourceCulture);
            }
        }
        public static string Command_Category_WindowCommands {
            get {
                return ResourceManager.GetString("Command_Category_WindowCommands", resourceCulture);
            }
        }
        public static string Command_Category_WindowListCommands {
            get {
                return ResourceManager.GetString("Command_Category_WindowListCommands", resourceCulture);
            }
        }
        public static string Command_ChangeFrameStyle_Label {
            get {
                return ResourceManager.GetString("Command_ChangeFrameStyle_Label", resourceCulture);
            }
        }
        public static string Command_ChangeFrameStyle_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ChangeFrameStyle_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_ChangeFrameStyle_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ChangeFrameStyle_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_ChangeSymbol_Label {
            get {
                return ResourceManager.GetString("Command_ChangeSymbol_Label", resourceCulture);
            }
        }
        public static string Command_ChangeSymbol_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ChangeSymbol_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_ChangeSymbol_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ChangeSymbol_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_ChangeView_KeyGesture {
            get {
                return ResourceManager.GetString("Command_ChangeView_KeyGesture", resourceCulture);
            }
        }
        public static string Command_ChangeView_Label {
            get {
                return ResourceManager.GetString("Command_ChangeView_Label", resourceCulture);
            }
        }
        public static string Command_ChangeView_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ChangeView_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_ChangeView_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ChangeView_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_CheckRegions_KeyGesture {
            get {
                return ResourceManager.GetString("Command_CheckRegions_KeyGesture", resourceCulture);
            }
        }
        public static string Command_CheckRegions_Label {
            get {
                return ResourceManager.GetString("Command_CheckRegions_Label", resourceCulture);
            }
        }
        public static string Command_CheckRegions_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_CheckRegions_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_CheckRegions_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_CheckRegions_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_Clean_KeyGesture {
            get {
                return ResourceManager.GetString("Command_Clean_KeyGesture", resourceCulture);
            }
        }
        public static string Command_Clean_Label {
            get {
                return ResourceManager.GetString("Command_Clean_Label", resourceCulture);
            }
        }
        public static string Command_Clean_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_Clean_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_Clean_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_Clean_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_ClearAll_Label {
            get {
                return ResourceManager.GetString("Command_ClearAll_Label", resourceCulture);
            }
        }
        public static string Command_ClearAll_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ClearAll_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_ClearAll_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ClearAll_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_ClearCosmetic_Label {
            get {
                return ResourceManager.GetString("Command_ClearCosmetic_Label", resourceCulture);
            }
        }
        public static string Command_ClearCosmetic_MenuItemText {
            get {
                return ResourceManager.GetString("Command_ClearCosmetic_MenuItemText", resourceCulture);
            }
        }
        public static string Command_ClearCosmetic_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ClearCosmetic_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_ClearCosmetic_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ClearCosmetic_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_ClearCustomLabelDisabledText {
            get {
                return ResourceManager.GetString("Command_ClearCustomLabelDisabledText", resourceCulture);
            }
        }
        public static string Command_ClearCustomLabels_Label {
            get {
                return ResourceManager.GetString("Command_ClearCustomLabels_Label", resourceCulture);
            }
        }
        public static string Command_ClearCustomLabels_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ClearCustomLabels_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_ClearCustomLabels_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ClearCustomLabels_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_ClearEditContent_Label {
            get {
                return ResourceManager.GetString("Command_ClearEditContent_Label", resourceCulture);
            }
        }
        public static string Command_ClearEditContent_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ClearEditContent_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_ClearEditContent_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ClearEditContent_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_ClearFilter_Label {
            get {
                return ResourceManager.GetString("Command_ClearFilter_Label", resourceCulture);
            }
        }
        public static string Command_ClearFilter_MenuText {
            get {
                return ResourceManager.GetString("Command_ClearFilter_MenuText", resourceCulture);
            }
        }
        public static string Command_ClearFilter_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ClearFilter_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_ClearFilter_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ClearFilter_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_ClearFilters_Label {
            get {
                return ResourceManager.GetString("Command_ClearFilters_Label", resourceCulture);
            }
        }
        public static string Command_ClearFilters_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ClearFilters_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_ClearFilters_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ClearFilters_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_ClearMapObjects_Label {
            get {
                return ResourceManager.GetString("Command_ClearMapObjects_Label", resourceCulture);
            }
        }
        public static string Command_ClearMapObjects_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ClearMapObjects_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_ClearMapObjects_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ClearMapObjects_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_ClearMsgWin_Label {
            get {
                return ResourceManager.GetString("Command_ClearMsgWin_Label", resourceCulture);
            }
        }
        public static string Command_ClearMsgWin_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ClearMsgWin_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_ClearMsgWin_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ClearMsgWin_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_ClearSort_Label {
            get {
                return ResourceManager.GetString("Command_ClearSort_Label", resourceCulture);
            }
        }
        public static string Command_ClearSort_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ClearSort_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_ClearSort_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ClearSort_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_ClearTarget_KeyGesture {
            get {
                return ResourceManager.GetString("Command_ClearTarget_KeyGesture", resourceCulture);
            }
        }
        public static string Command_ClearTarget_Label {
            get {
                return ResourceManager.GetString("Command_ClearTarget_Label", resourceCulture);
            }
        }
        public static string Command_ClearTarget_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ClearTarget_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_ClearTarget_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ClearTarget_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_ClipRegionToggle_Label {
            get {
                return ResourceManager.GetString("Command_ClipRegionToggle_Label", resourceCulture);
            }
        }
        public static string Command_ClipRegionToggle_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ClipRegionToggle_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_ClipRegionToggle_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ClipRegionToggle_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_CloneMapper_Label {
            get {
                return ResourceManager.GetString("Command_CloneMapper_Label", resourceCulture);
            }
        }
        public static string Command_CloneMapper_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_CloneMapper_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_CloneMapper_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_CloneMapper_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_CloneSelectedWindow_Label {
            get {
                return ResourceManager.GetString("Command_CloneSelectedWindow_Label", resourceCulture);
            }
        }
        public static string Command_CloneSelectedWindow_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_CloneSelectedWindow_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_CloneSelectedWindow_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_CloneSelectedWindow_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_CloneView_3DMap_Label {
            get {
                return ResourceManager.GetString("Command_CloneView_3DMap_Label", resourceCulture);
            }
        }
        public static string Command_CloneView_3DMap_MenuText {
            get {
                return ResourceManager.GetString("Command_CloneView_3DMap_MenuText", resourceCulture);
            }
        }
        public static string Command_CloneView_3DMap_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_CloneView_3DMap_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_CloneView_3DMap_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_CloneView_3DMap_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_CloneWindow_KeyGesture {
            get {
                return ResourceManager.GetString("Command_CloneWindow_KeyGesture", resourceCulture);
            }
        }
        public static string Command_CloneWindow_Label {
            get {
                return ResourceManager.GetString("Command_CloneWindow_Label", resourceCulture);
            }
        }
        public static string Command_CloneWindow_MenuItemText {
            get {
                return ResourceManager.GetString("Command_CloneWindow_MenuItemText", resourceCulture);
            }
        }
        public static string Command_CloneWindow_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_CloneWindow_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_CloneWindow_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_CloneWindow_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_CloseAll_Label {
            get {
                return ResourceManager.GetString("Command_CloseAll_Label", resourceCulture);
            }
        }
        public static string Command_CloseAll_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_CloseAll_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_CloseAll_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_CloseAll_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_CloseDBMS_Label {
            get {
                return ResourceManager.GetString("Command_CloseDBMS_Label", resourceCulture);
            }
        }
        public static string Command_CloseDBMS_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_CloseDBMS_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_CloseDBMS_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_CloseDBMS_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_CloseDBMSConnection_Label {
            get {
                return ResourceManager.GetString("Command_CloseDBMSConnection_Label", resourceCulture);
            }
        }
        public static string Command_CloseDBMSConnection_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_CloseDBMSConnection_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_CloseDBMSConnection_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_CloseDBMSConnection_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_CloseDBMSTable_Label {
            get {
                return ResourceManager.GetString("Command_CloseDBMSTable_Label", resourceCulture);
            }
        }
        public static string Command_CloseDBMSTable_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_CloseDBMSTable_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_CloseDBMSTable_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_CloseDBMSTable_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_CloseSelectedWindow_Label {
            get {
                return ResourceManager.GetString("Command_CloseSelectedWindow_Label", resourceCulture);
            }
        }
        public static string Command_CloseSelectedWindow_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_CloseSelectedWindow_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_CloseSelectedWindow_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_CloseSelectedWindow_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_CloseTable_Label {
            get {
                return ResourceManager.GetString("Command_CloseTable_Label", resourceCulture);
            }
        }
        public static string Command_CloseTable_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_CloseTable_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_CloseTable_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_CloseTable_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_CloseWindow_Label {
            get {
                return ResourceManager.GetString("Command_CloseWindow_Label", resourceCulture);
            }
        }
        public static string Command_CloseWindow_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_CloseWindow_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_CloseWindow_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_CloseWindow_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_CombineObjects_Label {
            get {
                return ResourceManager.GetString("Command_CombineObjects_Label", resourceCulture);
            }
        }
        public static string Command_CombineObjects_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_CombineObjects_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_CombineObjects_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_CombineObjects_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_CommandDisabled {
            get {
                return ResourceManager.GetString("Command_CommandDisabled", resourceCulture);
            }
        }
        public static string Command_ConnectionList_Label {
            get {
                return ResourceManager.GetString("Command_ConnectionList_Label", resourceCulture);
            }
        }
        public static string Command_ConnectionList_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ConnectionList_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_ConnectionList_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ConnectionList_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_ConvertToPolyline_KeyGesture {
            get {
                return ResourceManager.GetString("Command_ConvertToPolyline_KeyGesture", resourceCulture);
            }
        }
        public static string Command_ConvertToPolyline_Label {
            get {
                return ResourceManager.GetString("Command_ConvertToPolyline_Label", resourceCulture);
            }
        }
        public static string Command_ConvertToPolyline_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ConvertToPolyline_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_ConvertToPolyline_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ConvertToPolyline_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_ConvertToRegion_KeyGesture {
            get {
                return ResourceManager.GetString("Command_ConvertToRegion_KeyGesture", resourceCulture);
            }
        }
        public static string Command_ConvertToRegion_Label {
            get {
                return ResourceManager.GetString("Command_ConvertToRegion_Label", resourceCulture);
            }
        }
        public static string Command_ConvertToRegion_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ConvertToRegion_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_ConvertToRegion_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ConvertToRegion_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_ConvexHull_KeyGesture {
            get {
                return ResourceManager.GetString("Command_ConvexHull_KeyGesture", resourceCulture);
            }
        }
        public static string Command_ConvexHull_Label {
            get {
                return ResourceManager.GetString("Command_ConvexHull_Label", resourceCulture);
            }
        }
        public static string Command_ConvexHull_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ConvexHull_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_ConvexHull_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ConvexHull_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_Copy_KeyGesture {
            get {
                return ResourceManager.GetString("Command_Copy_KeyGesture", resourceCulture);
            }
        }
        public static string Command_Copy_Label {
            get {
                return ResourceManager.GetString("Command_Copy_Label", resourceCulture);
            }
        }
        public static string Command_Copy_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_Copy_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_Copy_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_Copy_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_CountryPreferences_Label {
            get {
                return ResourceManager.GetString("Command_CountryPreferences_Label", resourceCulture);
            }
        }
        public static string Command_CountryPreferences_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_CountryPreferences_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_CountryPreferences_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_CountryPreferences_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_CreateDriveRegions_KeyGesture {
            get {
                return ResourceManager.GetString("Command_CreateDriveRegions_KeyGesture", resourceCulture);
            }
        }
        public static string Command_CreateDriveRegions_Label {
            get {
                return ResourceManager.GetString("Command_CreateDriveRegions_Label", resourceCulture);
            }
        }
        public static string Command_CreateDriveRegions_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_CreateDriveRegions_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_CreateDriveRegions_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_CreateDriveRegions_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_CreateLegendDesigner_KeyGesture {
            get {
                return ResourceManager.GetString("Command_CreateLegendDesigner_KeyGesture", resourceCulture);
            }
        }
        public static string Command_CreateLegendDesigner_Label {
            get {
                return ResourceManager.GetString("Command_CreateLegendDesigner_Label", resourceCulture);
            }
        }
        public static string Command_CreateLegendDesigner_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_CreateLegendDesigner_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_CreateLegendDesigner_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_CreateLegendDesigner_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_CreateOracleWorkspace_Label {
            get {
                return ResourceManager.GetString("Command_CreateOracleWorkspace_Label", resourceCulture);
            }
        }
        public static string Command_CreateOracleWorkspace_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_CreateOracleWorkspace_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_CreateOracleWorkspace_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_CreateOracleWorkspace_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_CreatePoints_Label {
            get {
                return ResourceManager.GetString("Command_CreatePoints_Label", resourceCulture);
            }
        }
        public static string Command_CreatePoints_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_CreatePoints_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_CreatePoints_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_CreatePoints_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_CreateQuery_Label {
            get {
                return ResourceManager.GetString("Command_CreateQuery_Label", resourceCulture);
            }
        }
        public static string Command_CreateQuery_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_CreateQuery_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_CreateQuery_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_CreateQuery_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_CreateScalebar_KeyGesture {
            get {
                return ResourceManager.GetString("Command_CreateScalebar_KeyGesture", resourceCulture);
            }
        }
        public static string Command_CreateScalebar_Label {
            get {
                return ResourceManager.GetString("Command_CreateScalebar_Label", resourceCulture);
            }
        }
        public static string Command_CreateScalebar_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_CreateScalebar_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_CreateScalebar_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_CreateScalebar_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_CustomCallbackHandler_Label {
            get {
                return ResourceManager.GetString("Command_CustomCallbackHandler_Label", resourceCulture);
            }
        }
        public static string Command_CustomCallbackHandler_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_CustomCallbackHandler_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_CustomCallbackHandler_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_CustomCallbackHandler_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_CustomColors_Label {
            get {
                return ResourceManager.GetString("Command_CustomColors_Label", resourceCulture);
            }
        }
        public static string Command_CustomColors_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_CustomColors_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_CustomColors_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_CustomColors_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_CustomToolButton_Label {
            get {
                return ResourceManager.GetString("Command_CustomToolButton_Label", resourceCulture);
            }
        }
        public static string Command_CustomToolButton_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_CustomToolButton_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_CustomToolButton_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_CustomToolButton_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_Cut_KeyGesture {
            get {
                return ResourceManager.GetString("Command_Cut_KeyGesture", resourceCulture);
            }
        }
        public static string Command_Cut_Label {
            get {
                return ResourceManager.GetString("Command_Cut_Label", resourceCulture);
            }
        }
        public static string Command_Cut_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_Cut_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_Cut_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_Cut_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_Delete_Label {
            get {
                return ResourceManager.GetString("Command_Delete_Label", resourceCulture);
            }
        }
        public static string Command_Delete_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_Delete_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_Delete_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_Delete_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_DeleteOracleWorkspace_Label {
            get {
                return ResourceManager.GetString("Command_DeleteOracleWorkspace_Label", resourceCulture);
            }
        }
        public static string Command_DeleteOracleWorkspace_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_DeleteOracleWorkspace_ToolTip_Description", resourceCulture);
            }
        }
        public static string Command_DeleteOracleWorkspace_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_DeleteOracleWorkspace_ToolTip_Text", resourceCulture);
            }
        }
        public static string Command_DigitizerSetup_KeyGesture {
            get {
                return ResourceManager.GetString("Command_DigitizerSetup_KeyGesture", resourceCulture);
            }
        }
        public static string Command_DigitizerSetup_Label {
            get {
                return ResourceManager.GetString("Command_DigitizerSetup_Label", resourceCulture);
            }
        }
    }
}
