namespace TeltaTro.Controls.Properties {
    public partial class Resources {
        
        public static string Command_TlvRenameTable_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_TlvRenameTable_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_TlvSelectAllFromTable_Label {
            get {
                return ResourceManager.GetString("Command_TlvSelectAllFromTable_Label", resourceCulture);
            }
        }
        
        public static string Command_TlvSelectAllFromTable_MenuItemText {
            get {
                return ResourceManager.GetString("Command_TlvSelectAllFromTable_MenuItemText", resourceCulture);
            }
        }
        
        public static string Command_TlvSelectAllFromTable_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_TlvSelectAllFromTable_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_TlvSelectAllFromTable_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_TlvSelectAllFromTable_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_TlvTableStructure_Label {
            get {
                return ResourceManager.GetString("Command_TlvTableStructure_Label", resourceCulture);
            }
        }
        
        public static string Command_TlvTableStructure_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_TlvTableStructure_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_TlvTableStructure_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_TlvTableStructure_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_TlvUpdateColumn_Label {
            get {
                return ResourceManager.GetString("Command_TlvUpdateColumn_Label", resourceCulture);
            }
        }
        
        public static string Command_TlvUpdateColumn_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_TlvUpdateColumn_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_TlvUpdateColumn_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_TlvUpdateColumn_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_TlvViewMetaData_Label {
            get {
                return ResourceManager.GetString("Command_TlvViewMetaData_Label", resourceCulture);
            }
        }
        
        public static string Command_TlvViewMetaData_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_TlvViewMetaData_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_TlvViewMetaData_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_TlvViewMetaData_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_ToggleGrayScale_Label {
            get {
                return ResourceManager.GetString("Command_ToggleGrayScale_Label", resourceCulture);
            }
        }
        
        public static string Command_ToggleGrayScale_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ToggleGrayScale_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_ToggleGrayScale_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ToggleGrayScale_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_ToggleGridLines_Label {
            get {
                return ResourceManager.GetString("Command_ToggleGridLines_Label", resourceCulture);
            }
        }
        
        public static string Command_ToggleGridLines_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ToggleGridLines_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_ToggleGridLines_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ToggleGridLines_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_ToggleSmartGuides_Label {
            get {
                return ResourceManager.GetString("Command_ToggleSmartGuides_Label", resourceCulture);
            }
        }
        
        public static string Command_ToggleSmartGuides_MenuItemText {
            get {
                return ResourceManager.GetString("Command_ToggleSmartGuides_MenuItemText", resourceCulture);
            }
        }
        
        public static string Command_ToggleSmartGuides_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ToggleSmartGuides_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_ToggleSmartGuides_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ToggleSmartGuides_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_ToggleSort_Label {
            get {
                return ResourceManager.GetString("Command_ToggleSort_Label", resourceCulture);
            }
        }
        
        public static string Command_ToggleSort_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ToggleSort_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_ToggleSort_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ToggleSort_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_ToggleStackedStyle_Label {
            get {
                return ResourceManager.GetString("Command_ToggleStackedStyle_Label", resourceCulture);
            }
        }
        
        public static string Command_ToggleStackedStyle_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ToggleStackedStyle_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_ToggleStackedStyle_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ToggleStackedStyle_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_ToggleStyleOverride_Label {
            get {
                return ResourceManager.GetString("Command_ToggleStyleOverride_Label", resourceCulture);
            }
        }
        
        public static string Command_ToggleStyleOverride_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ToggleStyleOverride_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_ToggleStyleOverride_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ToggleStyleOverride_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_ToggleTransparency_Label {
            get {
                return ResourceManager.GetString("Command_ToggleTransparency_Label", resourceCulture);
            }
        }
        
        public static string Command_ToggleTransparency_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ToggleTransparency_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_ToggleTransparency_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ToggleTransparency_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_ToolManager_KeyGesture {
            get {
                return ResourceManager.GetString("Command_ToolManager_KeyGesture", resourceCulture);
            }
        }
        
        public static string Command_ToolManager_Label {
            get {
                return ResourceManager.GetString("Command_ToolManager_Label", resourceCulture);
            }
        }
        
        public static string Command_ToolManager_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ToolManager_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_ToolManager_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ToolManager_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_ToolTip_HelpText {
            get {
                return ResourceManager.GetString("Command_ToolTip_HelpText", resourceCulture);
            }
        }
        
        public static string Command_TransferLicense_Label {
            get {
                return ResourceManager.GetString("Command_TransferLicense_Label", resourceCulture);
            }
        }
        
        public static string Command_TransferLicense_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_TransferLicense_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_TransferLicense_Tooltip_Disabled_Text {
            get {
                return ResourceManager.GetString("Command_TransferLicense_Tooltip_Disabled_Text", resourceCulture);
            }
        }
        
        public static string Command_TransferLicense_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_TransferLicense_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_Undo_KeyGesture {
            get {
                return ResourceManager.GetString("Command_Undo_KeyGesture", resourceCulture);
            }
        }
        
        public static string Command_Undo_Label {
            get {
                return ResourceManager.GetString("Command_Undo_Label", resourceCulture);
            }
        }
        
        public static string Command_Undo_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_Undo_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_Undo_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_Undo_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_UniversalDataRefresh_Label {
            get {
                return ResourceManager.GetString("Command_UniversalDataRefresh_Label", resourceCulture);
            }
        }
        
        public static string Command_UniversalDataRefresh_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_UniversalDataRefresh_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_UniversalDataRefresh_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_UniversalDataRefresh_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_Unlink_Label {
            get {
                return ResourceManager.GetString("Command_Unlink_Label", resourceCulture);
            }
        }
        
        public static string Command_Unlink_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_Unlink_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_Unlink_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_Unlink_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_UnloadAllTools_Label {
            get {
                return ResourceManager.GetString("Command_UnloadAllTools_Label", resourceCulture);
            }
        }
        
        public static string Command_UnloadAllTools_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_UnloadAllTools_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_UnloadAllTools_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_UnloadAllTools_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_UnSelect_KeyGesture {
            get {
                return ResourceManager.GetString("Command_UnSelect_KeyGesture", resourceCulture);
            }
        }
        
        public static string Command_UnSelect_Label {
            get {
                return ResourceManager.GetString("Command_UnSelect_Label", resourceCulture);
            }
        }
        
        public static string Command_UnSelect_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_UnSelect_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_UnSelect_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_UnSelect_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_UnselectAll_KeyGesture {
            get {
                return ResourceManager.GetString("Command_UnselectAll_KeyGesture", resourceCulture);
            }
        }
        
        public static string Command_UnselectAll_Label {
            get {
                return ResourceManager.GetString("Command_UnselectAll_Label", resourceCulture);
            }
        }
        
        public static string Command_UnselectAll_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_UnselectAll_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_UnselectAll_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_UnselectAll_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_Unsmooth_KeyGesture {
            get {
                return ResourceManager.GetString("Command_Unsmooth_KeyGesture", resourceCulture);
            }
        }
        
        public static string Command_Unsmooth_Label {
            get {
                return ResourceManager.GetString("Command_Unsmooth_Label", resourceCulture);
            }
        }
        
        public static string Command_Unsmooth_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_Unsmooth_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_Unsmooth_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_Unsmooth_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_UpdateColumn_Label {
            get {
                return ResourceManager.GetString("Command_UpdateColumn_Label", resourceCulture);
            }
        }
        
        public static string Command_UpdateColumn_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_UpdateColumn_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_UpdateColumn_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_UpdateColumn_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_UserBingKey_Label {
            get {
                return ResourceManager.GetString("Command_UserBingKey_Label", resourceCulture);
            }
        }
        
        public static string Command_UserBingKey_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_UserBingKey_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_UserBingKey_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_UserBingKey_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_ViewEditMetadata_Label {
            get {
                return ResourceManager.GetString("Command_ViewEditMetadata_Label", resourceCulture);
            }
        }
        
        public static string Command_ViewEditMetadata_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ViewEditMetadata_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_ViewEditMetadata_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ViewEditMetadata_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_ViewEntireGrid_3DMap_Label {
            get {
                return ResourceManager.GetString("Command_ViewEntireGrid_3DMap_Label", resourceCulture);
            }
        }
        
        public static string Command_ViewEntireGrid_3DMap_MenuText {
            get {
                return ResourceManager.GetString("Command_ViewEntireGrid_3DMap_MenuText", resourceCulture);
            }
        }
        
        public static string Command_ViewEntireGrid_3DMap_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ViewEntireGrid_3DMap_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_ViewEntireGrid_3DMap_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ViewEntireGrid_3DMap_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_ViewEntireLayer_Label {
            get {
                return ResourceManager.GetString("Command_ViewEntireLayer_Label", resourceCulture);
            }
        }
        
        public static string Command_ViewEntireLayer_MenuItemText {
            get {
                return ResourceManager.GetString("Command_ViewEntireLayer_MenuItemText", resourceCulture);
            }
        }
        
        public static string Command_ViewEntireLayer_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ViewEntireLayer_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_ViewEntireLayer_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ViewEntireLayer_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_ViewEntireMap_Label {
            get {
                return ResourceManager.GetString("Command_ViewEntireMap_Label", resourceCulture);
            }
        }
        
        public static string Command_ViewEntireMap_MenuItemText {
            get {
                return ResourceManager.GetString("Command_ViewEntireMap_MenuItemText", resourceCulture);
            }
        }
        
        public static string Command_ViewEntireMap_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ViewEntireMap_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_ViewEntireMap_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ViewEntireMap_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_ViewEntireSelectionLayer_Label {
            get {
                return ResourceManager.GetString("Command_ViewEntireSelectionLayer_Label", resourceCulture);
            }
        }
        
        public static string Command_ViewEntireSelectionLayer_MenuItemText {
            get {
                return ResourceManager.GetString("Command_ViewEntireSelectionLayer_MenuItemText", resourceCulture);
            }
        }
        
        public static string Command_ViewEntireSelectionLayer_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ViewEntireSelectionLayer_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_ViewEntireSelectionLayer_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ViewEntireSelectionLayer_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_ViewNearestTileServerLevel_Label {
            get {
                return ResourceManager.GetString("Command_ViewNearestTileServerLevel_Label", resourceCulture);
            }
        }
        
        public static string Command_ViewNearestTileServerLevel_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ViewNearestTileServerLevel_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_ViewNearestTileServerLevel_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ViewNearestTileServerLevel_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_ViewpointControl_3DMap_Label {
            get {
                return ResourceManager.GetString("Command_ViewpointControl_3DMap_Label", resourceCulture);
            }
        }
        
        public static string Command_ViewpointControl_3DMap_MenuText {
            get {
                return ResourceManager.GetString("Command_ViewpointControl_3DMap_MenuText", resourceCulture);
            }
        }
        
        public static string Command_ViewpointControl_3DMap_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ViewpointControl_3DMap_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_ViewpointControl_3DMap_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ViewpointControl_3DMap_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_ViewSelectedObjects_Label {
            get {
                return ResourceManager.GetString("Command_ViewSelectedObjects_Label", resourceCulture);
            }
        }
        
        public static string Command_ViewSelectedObjects_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ViewSelectedObjects_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_ViewSelectedObjects_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ViewSelectedObjects_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_Voronoi_KeyGesture {
            get {
                return ResourceManager.GetString("Command_Voronoi_KeyGesture", resourceCulture);
            }
        }
        
        public static string Command_Voronoi_Label {
            get {
                return ResourceManager.GetString("Command_Voronoi_Label", resourceCulture);
            }
        }
        
        public static string Command_Voronoi_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_Voronoi_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_Voronoi_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_Voronoi_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_VoronoiTable_Label {
            get {
                return ResourceManager.GetString("Command_VoronoiTable_Label", resourceCulture);
            }
        }
        
        public static string Command_VoronoiTable_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_VoronoiTable_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_VoronoiTable_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_VoronoiTable_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_WebGeocode_Label {
            get {
                return ResourceManager.GetString("Command_WebGeocode_Label", resourceCulture);
            }
        }
        
        public static string Command_WebGeocode_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_WebGeocode_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_WebGeocode_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_WebGeocode_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_WebservicesPreferences_Label {
            get {
                return ResourceManager.GetString("Command_WebservicesPreferences_Label", resourceCulture);
            }
        }
        
        public static string Command_WebservicesPreferences_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_WebservicesPreferences_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_WebservicesPreferences_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_WebservicesPreferences_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_WfsProps_Label {
            get {
                return ResourceManager.GetString("Command_WfsProps_Label", resourceCulture);
            }
        }
        
        public static string Command_WfsProps_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_WfsProps_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_WfsProps_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_WfsProps_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_WfsRefresh_KeyGesture {
            get {
                return ResourceManager.GetString("Command_WfsRefresh_KeyGesture", resourceCulture);
            }
        }
        
        public static string Command_WfsRefresh_Label {
            get {
                return ResourceManager.GetString("Command_WfsRefresh_Label", resourceCulture);
            }
        }
        
        public static string Command_WfsRefresh_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_WfsRefresh_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_WfsRefresh_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_WfsRefresh_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_WindowList_KeyGesture {
            get {
                return ResourceManager.GetString("Command_WindowList_KeyGesture", resourceCulture);
            }
        }
        
        public static string Command_WindowList_Label {
            get {
                return ResourceManager.GetString("Command_WindowList_Label", resourceCulture);
            }
        }
        
        public static string Command_WindowList_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_WindowList_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_WindowList_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_WindowList_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_WindowListPreferences_Label {
            get {
                return ResourceManager.GetString("Command_WindowListPreferences_Label", resourceCulture);
            }
        }
        
        public static string Command_WindowListPreferences_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_WindowListPreferences_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_WindowListPreferences_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_WindowListPreferences_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_WindowStatePreferences_Label {
            get {
                return ResourceManager.GetString("Command_WindowStatePreferences_Label", resourceCulture);
            }
        }
        
        public static string Command_WindowStatePreferences_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_WindowStatePreferences_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_WindowStatePreferences_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_WindowStatePreferences_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_Wireframe_3DMap_Label {
            get {
                return ResourceManager.GetString("Command_Wireframe_3DMap_Label", resourceCulture);
            }
        }
        
        public static string Command_Wireframe_3DMap_MenuText {
            get {
                return ResourceManager.GetString("Command_Wireframe_3DMap_MenuText", resourceCulture);
            }
        }
        
        public static string Command_Wireframe_3DMap_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_Wireframe_3DMap_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_Wireframe_3DMap_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_Wireframe_3DMap_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_WmsProps_Label {
            get {
                return ResourceManager.GetString("Command_WmsProps_Label", resourceCulture);
            }
        }
        
        public static string Command_WmsProps_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_WmsProps_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_WmsProps_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_WmsProps_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_WmtsProps_Label {
            get {
                return ResourceManager.GetString("Command_WmtsProps_Label", resourceCulture);
            }
        }
        
        public static string Command_WmtsProps_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_WmtsProps_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_WmtsProps_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_WmtsProps_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_WorkspaceExplorer_KeyGesture {
            get {
                return ResourceManager.GetString("Command_WorkspaceExplorer_KeyGesture", resourceCulture);
            }
        }
        
        public static string Command_WorkspaceExplorer_Label {
            get {
                return ResourceManager.GetString("Command_WorkspaceExplorer_Label", resourceCulture);
            }
        }
        
        public static string Command_WorkspaceExplorer_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_WorkspaceExplorer_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_WorkspaceExplorer_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_WorkspaceExplorer_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_WorkspacePreferences_Label {
            get {
                return ResourceManager.GetString("Command_WorkspacePreferences_Label", resourceCulture);
            }
        }
        
        public static string Command_WorkspacePreferences_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_WorkspacePreferences_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_WorkspacePreferences_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_WorkspacePreferences_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_WwwTutorial_Label {
            get {
                return ResourceManager.GetString("Command_WwwTutorial_Label", resourceCulture);
            }
        }
        
        public static string Command_WwwTutorial_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_WwwTutorial_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_WwwTutorial_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_WwwTutorial_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_ZoomIn_Label {
            get {
                return ResourceManager.GetString("Command_ZoomIn_Label", resourceCulture);
            }
        }
        
        public static string Command_ZoomIn_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ZoomIn_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_ZoomIn_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ZoomIn_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_ZoomOut_Label {
            get {
                return ResourceManager.GetString("Command_ZoomOut_Label", resourceCulture);
            }
        }
        
        public static string Command_ZoomOut_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ZoomOut_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_ZoomOut_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ZoomOut_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_ZoomToHundredPercent_Label {
            get {
                return ResourceManager.GetString("Command_ZoomToHundredPercent_Label", resourceCulture);
            }
        }
        
        public static string Command_ZoomToHundredPercent_MenuItemText {
            get {
                return ResourceManager.GetString("Command_ZoomToHundredPercent_MenuItemText", resourceCulture);
            }
        }
        
        public static string Command_ZoomToHundredPercent_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ZoomToHundredPercent_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_ZoomToHundredPercent_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ZoomToHundredPercent_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string CommerceCloud_LoginCommand_BadCredentials_Text {
            get {
                return ResourceManager.GetString("CommerceCloud_LoginCommand_BadCredentials_Text", resourceCulture);
            }
        }
        
        public static string CommerceCloud_LoginCommand_GenericError_Text {
            get {
                return ResourceManager.GetString("CommerceCloud_LoginCommand_GenericError_Text", resourceCulture);
            }
        }
        
        public static string Connections_Menu_CloseTables {
            get {
                return ResourceManager.GetString("Connections_Menu_CloseTables", resourceCulture);
            }
        }
        
        public static string Connections_Menu_CloseTables_ToolTip {
            get {
                return ResourceManager.GetString("Connections_Menu_CloseTables_ToolTip", resourceCulture);
            }
        }
        
        public static string Connections_Menu_OpenTables {
            get {
                return ResourceManager.GetString("Connections_Menu_OpenTables", resourceCulture);
            }
        }
        
        public static string Connections_Menu_OpenTables_ToolTip {
            get {
                return ResourceManager.GetString("Connections_Menu_OpenTables_ToolTip", resourceCulture);
            }
        }
        
        public static string Control_WindowList_ToolTip {
            get {
                return ResourceManager.GetString("Control_WindowList_ToolTip", resourceCulture);
            }
        }
        
        public static string Default_WindowGroup_Label {
            get {
                return ResourceManager.GetString("Default_WindowGroup_Label", resourceCulture);
            }
        }
        
        public static string Description_Text {
            get {
                return ResourceManager.GetString("Description_Text", resourceCulture);
            }
        }
        
        public static string Explorer_Connections_Header {
            get {
                return ResourceManager.GetString("Explorer_Connections_Header", resourceCulture);
            }
        }
        
        public static string Explorer_Maps_Header {
            get {
                return ResourceManager.GetString("Explorer_Maps_Header", resourceCulture);
            }
        }
        
        public static string Explorer_SearchBox_Text {
            get {
                return ResourceManager.GetString("Explorer_SearchBox_Text", resourceCulture);
            }
        }
        
        public static string Explorer_Tables_Header {
            get {
                return ResourceManager.GetString("Explorer_Tables_Header", resourceCulture);
            }
        }
        
        public static string Explorer_Windows_Header {
            get {
                return ResourceManager.GetString("Explorer_Windows_Header", resourceCulture);
            }
        }
    }
}
