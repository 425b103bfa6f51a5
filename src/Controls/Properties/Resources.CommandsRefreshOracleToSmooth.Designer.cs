namespace TeltaTro.Controls.Properties {
    public partial class Resources {
        
        public static string Command_RefreshOracleTable_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_RefreshOracleTable_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_RefreshOracleTable_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_RefreshOracleTable_ToolTip_Text", resourceCulture);
            }
        }

        public static string Command_RegionStyle_KeyGesture {
            get {
                return ResourceManager.GetString("Command_RegionStyle_KeyGesture", resourceCulture);
            }
        }

        public static string Command_RegionStyle_Label {
            get {
                return ResourceManager.GetString("Command_RegionStyle_Label", resourceCulture);
            }
        }
        
        public static string Command_RegionStyle_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_RegionStyle_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_RegionStyle_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_RegionStyle_ToolTip_Text", resourceCulture);
            }
        }

        public static string Command_RegisterTool_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_RegisterTool_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_RegisterTool_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_RegisterTool_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_RemoveAdornment_Label {
            get {
                return ResourceManager.GetString("Command_RemoveAdornment_Label", resourceCulture);
            }
        }
        
        public static string Command_RemoveAdornment_MenuText {
            get {
                return ResourceManager.GetString("Command_RemoveAdornment_MenuText", resourceCulture);
            }
        }
        
        public static string Command_RemoveAdornment_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_RemoveAdornment_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_RemoveAdornment_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_RemoveAdornment_ToolTip_Text", resourceCulture);
            }
        }

        public static string Command_RemoveFrames_Label {
            get {
                return ResourceManager.GetString("Command_RemoveFrames_Label", resourceCulture);
            }
        }
        
        public static string Command_RemoveFrames_MenuItemText {
            get {
                return ResourceManager.GetString("Command_RemoveFrames_MenuItemText", resourceCulture);
            }
        }
        
        public static string Command_RemoveFrames_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_RemoveFrames_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_RemoveFrames_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_RemoveFrames_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_RemoveGuidelines_Label {
            get {
                return ResourceManager.GetString("Command_RemoveGuidelines_Label", resourceCulture);
            }
        }
        
        public static string Command_RemoveGuidelines_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_RemoveGuidelines_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_RemoveGuidelines_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_RemoveGuidelines_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_RemoveSelectedFramesContent_Label {
            get {
                return ResourceManager.GetString("Command_RemoveSelectedFramesContent_Label", resourceCulture);
            }
        }
        
        public static string Command_RemoveSelectedFramesContent_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_RemoveSelectedFramesContent_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_RemoveSelectedFramesContent_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_RemoveSelectedFramesContent_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_RemoveSelectedLayoutItems_Label {
            get {
                return ResourceManager.GetString("Command_RemoveSelectedLayoutItems_Label", resourceCulture);
            }
        }
        
        public static string Command_RemoveSelectedLayoutItems_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_RemoveSelectedLayoutItems_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_RemoveSelectedLayoutItems_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_RemoveSelectedLayoutItems_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_RemoveTheme_Label {
            get {
                return ResourceManager.GetString("Command_RemoveTheme_Label", resourceCulture);
            }
        }
        
        public static string Command_RemoveTheme_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_RemoveTheme_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_RemoveTheme_ToolTip_DisabledText {
            get {
                return ResourceManager.GetString("Command_RemoveTheme_ToolTip_DisabledText", resourceCulture);
            }
        }
        
        public static string Command_RemoveTheme_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_RemoveTheme_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_RenameSelectedWindow_Label {
            get {
                return ResourceManager.GetString("Command_RenameSelectedWindow_Label", resourceCulture);
            }
        }
        
        public static string Command_RenameSelectedWindow_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_RenameSelectedWindow_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_RenameSelectedWindow_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_RenameSelectedWindow_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_RescanData_Label {
            get {
                return ResourceManager.GetString("Command_RescanData_Label", resourceCulture);
            }
        }
        
        public static string Command_RescanData_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_RescanData_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_RescanData_ToolTip_DisabledText {
            get {
                return ResourceManager.GetString("Command_RescanData_ToolTip_DisabledText", resourceCulture);
            }
        }
        
        public static string Command_RescanData_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_RescanData_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_Reshape_KeyGesture {
            get {
                return ResourceManager.GetString("Command_Reshape_KeyGesture", resourceCulture);
            }
        }
        
        public static string Command_Reshape_Label {
            get {
                return ResourceManager.GetString("Command_Reshape_Label", resourceCulture);
            }
        }
        
        public static string Command_Reshape_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_Reshape_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_Reshape_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_Reshape_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_ReturnBorrowedLicense_Label {
            get {
                return ResourceManager.GetString("Command_ReturnBorrowedLicense_Label", resourceCulture);
            }
        }
        
        public static string Command_ReturnBorrowedLicense_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ReturnBorrowedLicense_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_ReturnBorrowedLicense_Tooltip_Disabled_Text {
            get {
                return ResourceManager.GetString("Command_ReturnBorrowedLicense_Tooltip_Disabled_Text", resourceCulture);
            }
        }
        
        public static string Command_ReturnBorrowedLicense_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ReturnBorrowedLicense_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_RevertTable_Label {
            get {
                return ResourceManager.GetString("Command_RevertTable_Label", resourceCulture);
            }
        }
        
        public static string Command_RevertTable_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_RevertTable_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_RevertTable_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_RevertTable_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_RotateFrameByNinetyDegree_Label {
            get {
                return ResourceManager.GetString("Command_RotateFrameByNinetyDegree_Label", resourceCulture);
            }
        }
        
        public static string Command_RotateFrameByNinetyDegree_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_RotateFrameByNinetyDegree_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_RotateFrameByTwoSeventyDegree_Label {
            get {
                return ResourceManager.GetString("Command_RotateFrameByTwoSeventyDegree_Label", resourceCulture);
            }
        }
        
        public static string Command_RotateFrameByTwoSeventyDegree_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_RotateFrameByTwoSeventyDegree_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_RotateFrameByZeroDegree_Label {
            get {
                return ResourceManager.GetString("Command_RotateFrameByZeroDegree_Label", resourceCulture);
            }
        }
        
        public static string Command_RotateFrameByZeroDegree_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_RotateFrameByZeroDegree_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_RotateObject_Label {
            get {
                return ResourceManager.GetString("Command_RotateObject_Label", resourceCulture);
            }
        }
        
        public static string Command_RotateObject_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_RotateObject_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_RotateObject_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_RotateObject_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_Ruler_Label {
            get {
                return ResourceManager.GetString("Command_Ruler_Label", resourceCulture);
            }
        }
        
        public static string Command_Ruler_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_Ruler_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_Ruler_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_Ruler_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_RulerWindow_Label {
            get {
                return ResourceManager.GetString("Command_RulerWindow_Label", resourceCulture);
            }
        }
        
        public static string Command_RulerWindow_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_RulerWindow_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_RulerWindow_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_RulerWindow_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_RunCurrentMapBasic_KeyGesture {
            get {
                return ResourceManager.GetString("Command_RunCurrentMapBasic_KeyGesture", resourceCulture);
            }
        }
        
        public static string Command_RunCurrentMapBasic_Label {
            get {
                return ResourceManager.GetString("Command_RunCurrentMapBasic_Label", resourceCulture);
            }
        }
        
        public static string Command_RunCurrentMapBasic_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_RunCurrentMapBasic_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_RunCurrentMapBasic_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_RunCurrentMapBasic_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_RunMapBasic_KeyGesture {
            get {
                return ResourceManager.GetString("Command_RunMapBasic_KeyGesture", resourceCulture);
            }
        }
        
        public static string Command_RunMapBasic_Label {
            get {
                return ResourceManager.GetString("Command_RunMapBasic_Label", resourceCulture);
            }
        }
        
        public static string Command_RunMapBasic_MenuItemText {
            get {
                return ResourceManager.GetString("Command_RunMapBasic_MenuItemText", resourceCulture);
            }
        }
        
        public static string Command_RunMapBasic_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_RunMapBasic_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_RunMapBasic_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_RunMapBasic_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SaveAsTemplate_Label {
            get {
                return ResourceManager.GetString("Command_SaveAsTemplate_Label", resourceCulture);
            }
        }
        
        public static string Command_SaveAsTemplate_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SaveAsTemplate_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SaveAsTemplate_ToolTip_DisabledText {
            get {
                return ResourceManager.GetString("Command_SaveAsTemplate_ToolTip_DisabledText", resourceCulture);
            }
        }
        
        public static string Command_SaveAsTemplate_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SaveAsTemplate_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SaveCopyAs_Label {
            get {
                return ResourceManager.GetString("Command_SaveCopyAs_Label", resourceCulture);
            }
        }
        
        public static string Command_SaveCopyAs_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SaveCopyAs_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SaveCopyAs_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SaveCopyAs_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SaveCosmetic_Label {
            get {
                return ResourceManager.GetString("Command_SaveCosmetic_Label", resourceCulture);
            }
        }
        
        public static string Command_SaveCosmetic_MenuItemText {
            get {
                return ResourceManager.GetString("Command_SaveCosmetic_MenuItemText", resourceCulture);
            }
        }
        
        public static string Command_SaveCosmetic_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SaveCosmetic_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SaveCosmetic_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SaveCosmetic_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SaveCurrentWorkspace_KeyGesture {
            get {
                return ResourceManager.GetString("Command_SaveCurrentWorkspace_KeyGesture", resourceCulture);
            }
        }
        
        public static string Command_SaveCurrentWorkspace_Label {
            get {
                return ResourceManager.GetString("Command_SaveCurrentWorkspace_Label", resourceCulture);
            }
        }
        
        public static string Command_SaveCurrentWorkspace_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SaveCurrentWorkspace_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SaveCurrentWorkspace_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SaveCurrentWorkspace_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SaveEditContent_Label {
            get {
                return ResourceManager.GetString("Command_SaveEditContent_Label", resourceCulture);
            }
        }
        
        public static string Command_SaveEditContent_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SaveEditContent_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SaveEditContent_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SaveEditContent_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SaveQuery_Label {
            get {
                return ResourceManager.GetString("Command_SaveQuery_Label", resourceCulture);
            }
        }
        
        public static string Command_SaveQuery_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SaveQuery_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SaveQuery_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SaveQuery_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SaveTable_KeyGesture {
            get {
                return ResourceManager.GetString("Command_SaveTable_KeyGesture", resourceCulture);
            }
        }
        
        public static string Command_SaveTable_Label {
            get {
                return ResourceManager.GetString("Command_SaveTable_Label", resourceCulture);
            }
        }
        
        public static string Command_SaveTable_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SaveTable_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SaveTable_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SaveTable_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SaveTheme_Label {
            get {
                return ResourceManager.GetString("Command_SaveTheme_Label", resourceCulture);
            }
        }
        
        public static string Command_SaveTheme_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SaveTheme_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SaveTheme_ToolTip_DisabledText {
            get {
                return ResourceManager.GetString("Command_SaveTheme_ToolTip_DisabledText", resourceCulture);
            }
        }
        
        public static string Command_SaveTheme_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SaveTheme_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SaveWindowAs_Label {
            get {
                return ResourceManager.GetString("Command_SaveWindowAs_Label", resourceCulture);
            }
        }
        
        public static string Command_SaveWindowAs_MenuItemText {
            get {
                return ResourceManager.GetString("Command_SaveWindowAs_MenuItemText", resourceCulture);
            }
        }
        
        public static string Command_SaveWindowAs_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SaveWindowAs_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SaveWindowAs_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SaveWindowAs_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SaveWorkspace_Label {
            get {
                return ResourceManager.GetString("Command_SaveWorkspace_Label", resourceCulture);
            }
        }
        
        public static string Command_SaveWorkspace_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SaveWorkspace_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SaveWorkspace_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SaveWorkspace_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SearchBoundary_Label {
            get {
                return ResourceManager.GetString("Command_SearchBoundary_Label", resourceCulture);
            }
        }
        
        public static string Command_SearchBoundary_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SearchBoundary_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SearchBoundary_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SearchBoundary_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SearchPolygon_Label {
            get {
                return ResourceManager.GetString("Command_SearchPolygon_Label", resourceCulture);
            }
        }
        
        public static string Command_SearchPolygon_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SearchPolygon_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SearchPolygon_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SearchPolygon_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SearchRadius_Label {
            get {
                return ResourceManager.GetString("Command_SearchRadius_Label", resourceCulture);
            }
        }
        
        public static string Command_SearchRadius_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SearchRadius_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SearchRadius_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SearchRadius_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SearchRect_Label {
            get {
                return ResourceManager.GetString("Command_SearchRect_Label", resourceCulture);
            }
        }
        
        public static string Command_SearchRect_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SearchRect_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SearchRect_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SearchRect_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_Select_Label {
            get {
                return ResourceManager.GetString("Command_Select_Label", resourceCulture);
            }
        }
        
        public static string Command_Select_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_Select_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_Select_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_Select_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SelectableLabels_KeyGesture {
            get {
                return ResourceManager.GetString("Command_SelectableLabels_KeyGesture", resourceCulture);
            }
        }
        
        public static string Command_SelectableLabels_Label {
            get {
                return ResourceManager.GetString("Command_SelectableLabels_Label", resourceCulture);
            }
        }
        
        public static string Command_SelectableLabels_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SelectableLabels_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SelectableLabels_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SelectableLabels_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SelectAll_Label {
            get {
                return ResourceManager.GetString("Command_SelectAll_Label", resourceCulture);
            }
        }
        
        public static string Command_SelectAll_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SelectAll_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SelectAll_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SelectAll_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SelectAllFromSelection_Label {
            get {
                return ResourceManager.GetString("Command_SelectAllFromSelection_Label", resourceCulture);
            }
        }
        
        public static string Command_SelectAllFromSelection_MenuItemText {
            get {
                return ResourceManager.GetString("Command_SelectAllFromSelection_MenuItemText", resourceCulture);
            }
        }
        
        public static string Command_SelectAllFromSelection_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SelectAllFromSelection_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SelectAllFromSelection_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SelectAllFromSelection_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SelectAllOfType_Label {
            get {
                return ResourceManager.GetString("Command_SelectAllOfType_Label", resourceCulture);
            }
        }
        
        public static string Command_SelectAllOfType_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SelectAllOfType_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SelectAllOfType_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SelectAllOfType_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SelectQuery_Label {
            get {
                return ResourceManager.GetString("Command_SelectQuery_Label", resourceCulture);
            }
        }
        
        public static string Command_SelectQuery_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SelectQuery_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SelectQuery_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SelectQuery_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SelectRasterRegPoint_Label {
            get {
                return ResourceManager.GetString("Command_SelectRasterRegPoint_Label", resourceCulture);
            }
        }
        
        public static string Command_SelectRasterRegPoint_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SelectRasterRegPoint_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SelectRasterRegPoint_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SelectRasterRegPoint_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SendToBack_Label {
            get {
                return ResourceManager.GetString("Command_SendToBack_Label", resourceCulture);
            }
        }
        
        public static string Command_SendToBack_MenuItemText {
            get {
                return ResourceManager.GetString("Command_SendToBack_MenuItemText", resourceCulture);
            }
        }
        
        public static string Command_SendToBack_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SendToBack_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SendToBack_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SendToBack_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SetClipRegion_Label {
            get {
                return ResourceManager.GetString("Command_SetClipRegion_Label", resourceCulture);
            }
        }
        
        public static string Command_SetClipRegion_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SetClipRegion_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SetClipRegion_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SetClipRegion_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SetMapDisplayCartographic_Label {
            get {
                return ResourceManager.GetString("Command_SetMapDisplayCartographic_Label", resourceCulture);
            }
        }
        
        public static string Command_SetMapDisplayCartographic_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SetMapDisplayCartographic_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SetMapDisplayCartographic_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SetMapDisplayCartographic_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SetMapDisplayPosition_Label {
            get {
                return ResourceManager.GetString("Command_SetMapDisplayPosition_Label", resourceCulture);
            }
        }
        
        public static string Command_SetMapDisplayPosition_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SetMapDisplayPosition_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SetMapDisplayPosition_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SetMapDisplayPosition_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SetMapDisplayScale_Label {
            get {
                return ResourceManager.GetString("Command_SetMapDisplayScale_Label", resourceCulture);
            }
        }
        
        public static string Command_SetMapDisplayScale_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SetMapDisplayScale_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SetMapDisplayScale_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SetMapDisplayScale_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SetMapDisplayZoom_Label {
            get {
                return ResourceManager.GetString("Command_SetMapDisplayZoom_Label", resourceCulture);
            }
        }
        
        public static string Command_SetMapDisplayZoom_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SetMapDisplayZoom_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SetMapDisplayZoom_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SetMapDisplayZoom_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SetTarget_KeyGesture {
            get {
                return ResourceManager.GetString("Command_SetTarget_KeyGesture", resourceCulture);
            }
        }
        
        public static string Command_SetTarget_Label {
            get {
                return ResourceManager.GetString("Command_SetTarget_Label", resourceCulture);
            }
        }
        
        public static string Command_SetTarget_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SetTarget_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SetTarget_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SetTarget_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SetupDigitizer_Label {
            get {
                return ResourceManager.GetString("Command_SetupDigitizer_Label", resourceCulture);
            }
        }
        
        public static string Command_SetupDigitizer_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SetupDigitizer_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SetupDigitizer_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SetupDigitizer_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_ShowGridLines_Label {
            get {
                return ResourceManager.GetString("Command_ShowGridLines_Label", resourceCulture);
            }
        }
        
        public static string Command_ShowGridLines_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ShowGridLines_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_ShowGridLines_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ShowGridLines_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_SimpleSelect_KeyGesture {
            get {
                return ResourceManager.GetString("Command_SimpleSelect_KeyGesture", resourceCulture);
            }
        }
        
        public static string Command_SmartUpdate_Label {
            get {
                return ResourceManager.GetString("Command_SmartUpdate_Label", resourceCulture);
            }
        }
        
        public static string Command_SmartUpdate_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_SmartUpdate_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_SmartUpdate_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_SmartUpdate_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_Smooth_KeyGesture {
            get {
                return ResourceManager.GetString("Command_Smooth_KeyGesture", resourceCulture);
            }
        }
        
        public static string Command_Smooth_Label {
            get {
                return ResourceManager.GetString("Command_Smooth_Label", resourceCulture);
            }
        }
        
        public static string Command_Smooth_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_Smooth_ToolTip_Description", resourceCulture);
            }
        }
    }
}
