namespace TeltaTro.Controls.Properties {
    public partial class Resources {

        public static string ExplorerPreferences_ResetHeights_Label {
            get {
                return ResourceManager.GetString("ExplorerPreferences_ResetHeights_Label", resourceCulture);
            }
        }
        
        public static string ExplorerPreferences_ResetHeights_Notification {
            get {
                return ResourceManager.GetString("ExplorerPreferences_ResetHeights_Notification", resourceCulture);
            }
        }
        
        public static string ExplorerPreferences_ResetHeights_Tooltip {
            get {
                return ResourceManager.GetString("ExplorerPreferences_ResetHeights_Tooltip", resourceCulture);
            }
        }
        
        public static string ExplorerPreferences_SectionHeight_Label {
            get {
                return ResourceManager.GetString("ExplorerPreferences_SectionHeight_Label", resourceCulture);
            }
        }
        
        public static string ExplorerPreferences_SectionHeight_Tooltip {
            get {
                return ResourceManager.GetString("ExplorerPreferences_SectionHeight_Tooltip", resourceCulture);
            }
        }
        
        public static string ExplorerPreferences_Sections_Label {
            get {
                return ResourceManager.GetString("ExplorerPreferences_Sections_Label", resourceCulture);
            }
        }
        
        public static string ExplorerPreferences_Sections_ShowConnections {
            get {
                return ResourceManager.GetString("ExplorerPreferences_Sections_ShowConnections", resourceCulture);
            }
        }
        
        public static string ExplorerPreferences_Sections_ShowMaps {
            get {
                return ResourceManager.GetString("ExplorerPreferences_Sections_ShowMaps", resourceCulture);
            }
        }
        
        public static string ExplorerPreferences_Sections_ShowTables {
            get {
                return ResourceManager.GetString("ExplorerPreferences_Sections_ShowTables", resourceCulture);
            }
        }
        
        public static string ExplorerPreferences_Sections_ShowWindows {
            get {
                return ResourceManager.GetString("ExplorerPreferences_Sections_ShowWindows", resourceCulture);
            }
        }
        
        public static string ExplorerPreferences_Title {
            get {
                return ResourceManager.GetString("ExplorerPreferences_Title", resourceCulture);
            }
        }
        
        public static string Grid_3D_WindowGroup_Label {
            get {
                return ResourceManager.GetString("Grid_3D_WindowGroup_Label", resourceCulture);
            }
        }
        
        public static string Help_Help_ProductManuals_URL {
            get {
                return ResourceManager.GetString("Help_Help_ProductManuals_URL", resourceCulture);
            }
        }
        
        public static string Help_Support_SystemInfo_Title_Text {
            get {
                return ResourceManager.GetString("Help_Support_SystemInfo_Title_Text", resourceCulture);
            }
        }
        
        public static string Help_Support_Title_Text {
            get {
                return ResourceManager.GetString("Help_Support_Title_Text", resourceCulture);
            }
        }
        
        public static string Help_Text {
            get {
                return ResourceManager.GetString("Help_Text", resourceCulture);
            }
        }
        
        public static string Image_Text {
            get {
                return ResourceManager.GetString("Image_Text", resourceCulture);
            }
        }
        
        public static string Invalid_ImageURI_Error_message {
            get {
                return ResourceManager.GetString("Invalid_ImageURI_Error_message", resourceCulture);
            }
        }
        
        public static string Label_Display_String_Expression {
            get {
                return ResourceManager.GetString("Label_Display_String_Expression", resourceCulture);
            }
        }
        
        public static string LayerLabel_Content_Expression_Ellipsis {
            get {
                return ResourceManager.GetString("LayerLabel_Content_Expression_Ellipsis", resourceCulture);
            }
        }
        
        public static string LayerLabel_Style_AbbreviateWith_KeyTip {
            get {
                return ResourceManager.GetString("LayerLabel_Style_AbbreviateWith_KeyTip", resourceCulture);
            }
        }
        
        public static string LayerLabel_Style_AllCaps_KeyTip {
            get {
                return ResourceManager.GetString("LayerLabel_Style_AllCaps_KeyTip", resourceCulture);
            }
        }
        
        public static string LayerLabel_Style_BackgroundColor_KeyTip {
            get {
                return ResourceManager.GetString("LayerLabel_Style_BackgroundColor_KeyTip", resourceCulture);
            }
        }
        
        public static string LayerLabel_Style_Bold_KeyTip {
            get {
                return ResourceManager.GetString("LayerLabel_Style_Bold_KeyTip", resourceCulture);
            }
        }
        
        public static string LayerLabel_Style_DecreaseFontSize_KeyTip {
            get {
                return ResourceManager.GetString("LayerLabel_Style_DecreaseFontSize_KeyTip", resourceCulture);
            }
        }
        
        public static string LayerLabel_Style_Expanded_KeyTip {
            get {
                return ResourceManager.GetString("LayerLabel_Style_Expanded_KeyTip", resourceCulture);
            }
        }
        
        public static string LayerLabel_Style_FontColor_KeyTip {
            get {
                return ResourceManager.GetString("LayerLabel_Style_FontColor_KeyTip", resourceCulture);
            }
        }
        
        public static string LayerLabel_Style_FontFamily_KeyTip {
            get {
                return ResourceManager.GetString("LayerLabel_Style_FontFamily_KeyTip", resourceCulture);
            }
        }
        
        public static string LayerLabel_Style_FontSize_KeyTip {
            get {
                return ResourceManager.GetString("LayerLabel_Style_FontSize_KeyTip", resourceCulture);
            }
        }
        
        public static string LayerLabel_Style_Halo_KeyTip {
            get {
                return ResourceManager.GetString("LayerLabel_Style_Halo_KeyTip", resourceCulture);
            }
        }
        
        public static string LayerLabel_Style_Highlight_KeyTip {
            get {
                return ResourceManager.GetString("LayerLabel_Style_Highlight_KeyTip", resourceCulture);
            }
        }
        
        public static string LayerLabel_Style_IncreaseFontSize_KeyTip {
            get {
                return ResourceManager.GetString("LayerLabel_Style_IncreaseFontSize_KeyTip", resourceCulture);
            }
        }
        
        public static string LayerLabel_Style_Italic_KeyTip {
            get {
                return ResourceManager.GetString("LayerLabel_Style_Italic_KeyTip", resourceCulture);
            }
        }
        
        public static string LayerLabel_Style_LabelAs_KeyTip {
            get {
                return ResourceManager.GetString("LayerLabel_Style_LabelAs_KeyTip", resourceCulture);
            }
        }
        
        public static string LayerLabel_Style_LabelLeader_KeyTip {
            get {
                return ResourceManager.GetString("LayerLabel_Style_LabelLeader_KeyTip", resourceCulture);
            }
        }
        
        public static string LayerLabel_Style_LabelLeader_Label {
            get {
                return ResourceManager.GetString("LayerLabel_Style_LabelLeader_Label", resourceCulture);
            }
        }
        
        public static string LayerLabel_Style_LabelLeader_ToolTip_Description {
            get {
                return ResourceManager.GetString("LayerLabel_Style_LabelLeader_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string LayerLabel_Style_LabelLeader_ToolTip_Text {
            get {
                return ResourceManager.GetString("LayerLabel_Style_LabelLeader_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string LayerLabel_Style_Shadow_KeyTip {
            get {
                return ResourceManager.GetString("LayerLabel_Style_Shadow_KeyTip", resourceCulture);
            }
        }
        
        public static string LayerLabel_Style_Underline_KeyTip {
            get {
                return ResourceManager.GetString("LayerLabel_Style_Underline_KeyTip", resourceCulture);
            }
        }
        
        public static string Layout_WindowGroup_Label {
            get {
                return ResourceManager.GetString("Layout_WindowGroup_Label", resourceCulture);
            }
        }
        
        public static string LayoutMinitoolbarCustomization_Alignment_Header {
            get {
                return ResourceManager.GetString("LayoutMinitoolbarCustomization_Alignment_Header", resourceCulture);
            }
        }
        
        public static string LayoutMinitoolbarCustomization_Header {
            get {
                return ResourceManager.GetString("LayoutMinitoolbarCustomization_Header", resourceCulture);
            }
        }
        
        public static string LayoutMinitoolbarCustomization_Insert_Header {
            get {
                return ResourceManager.GetString("LayoutMinitoolbarCustomization_Insert_Header", resourceCulture);
            }
        }
        
        public static string LayoutMinitoolbarCustomization_ModifyStyle_Header {
            get {
                return ResourceManager.GetString("LayoutMinitoolbarCustomization_ModifyStyle_Header", resourceCulture);
            }
        }
        
        public static string LayoutPreferences_EnableSingleClickDeactivation_Label {
            get {
                return ResourceManager.GetString("LayoutPreferences_EnableSingleClickDeactivation_Label", resourceCulture);
            }
        }
        
        public static string LayoutPreferences_EnableSingleClickDeactivation_Tooltip {
            get {
                return ResourceManager.GetString("LayoutPreferences_EnableSingleClickDeactivation_Tooltip", resourceCulture);
            }
        }
        
        public static string LayoutPreferences_Groupbox_Label {
            get {
                return ResourceManager.GetString("LayoutPreferences_Groupbox_Label", resourceCulture);
            }
        }
        
        public static string LayoutPreferences_Title {
            get {
                return ResourceManager.GetString("LayoutPreferences_Title", resourceCulture);
            }
        }
        
        public static string Legend_WindowGroup_Label {
            get {
                return ResourceManager.GetString("Legend_WindowGroup_Label", resourceCulture);
            }
        }
        
        public static string Map_Navigate_Pan_KeyTip {
            get {
                return ResourceManager.GetString("Map_Navigate_Pan_KeyTip", resourceCulture);
            }
        }
        
        public static string Map_WindowGroup_Label {
            get {
                return ResourceManager.GetString("Map_WindowGroup_Label", resourceCulture);
            }
        }
        
        public static string MapBasicWindowPreferences_Enter_Label {
            get {
                return ResourceManager.GetString("MapBasicWindowPreferences_Enter_Label", resourceCulture);
            }
        }
        
        public static string MapBasicWindowPreferences_Enter_Tooltip {
            get {
                return ResourceManager.GetString("MapBasicWindowPreferences_Enter_Tooltip", resourceCulture);
            }
        }
        
        public static string MapBasicWindowPreferences_Groupbox_Label {
            get {
                return ResourceManager.GetString("MapBasicWindowPreferences_Groupbox_Label", resourceCulture);
            }
        }
        
        public static string MapBasicWindowPreferences_Highlight_Label {
            get {
                return ResourceManager.GetString("MapBasicWindowPreferences_Highlight_Label", resourceCulture);
            }
        }
        
        public static string MapBasicWindowPreferences_Highlight_Tooltip {
            get {
                return ResourceManager.GetString("MapBasicWindowPreferences_Highlight_Tooltip", resourceCulture);
            }
        }
        
        public static string MapBasicWindowPreferences_Title {
            get {
                return ResourceManager.GetString("MapBasicWindowPreferences_Title", resourceCulture);
            }
        }
        
        public static string GartaTixFileFilterAllFiles {
            get {
                return ResourceManager.GetString("GartaTixFileFilterAllFiles", resourceCulture);
            }
        }
        
        public static string GartaTixFileFilterMbx {
            get {
                return ResourceManager.GetString("GartaTixFileFilterMbx", resourceCulture);
            }
        }
        
        public static string GartaTixFileFilterTab {
            get {
                return ResourceManager.GetString("GartaTixFileFilterTab", resourceCulture);
            }
        }
        
        public static string GartaTixFileFilterWor {
            get {
                return ResourceManager.GetString("GartaTixFileFilterWor", resourceCulture);
            }
        }
        
        public static string MapperMiniToolBar_AllCaps_ToolTip_Description {
            get {
                return ResourceManager.GetString("MapperMiniToolBar_AllCaps_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string MapperMiniToolBar_AllCaps_ToolTip_Text {
            get {
                return ResourceManager.GetString("MapperMiniToolBar_AllCaps_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MapperMiniToolBar_Bold_ToolTip_Description {
            get {
                return ResourceManager.GetString("MapperMiniToolBar_Bold_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string MapperMiniToolBar_Bold_ToolTip_Text {
            get {
                return ResourceManager.GetString("MapperMiniToolBar_Bold_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MapperMiniToolBar_FontColor_ToolTip_Description {
            get {
                return ResourceManager.GetString("MapperMiniToolBar_FontColor_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string MapperMiniToolBar_FontColor_ToolTip_Text {
            get {
                return ResourceManager.GetString("MapperMiniToolBar_FontColor_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MapperMiniToolBar_FontFace_ToolTip_Description {
            get {
                return ResourceManager.GetString("MapperMiniToolBar_FontFace_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string MapperMiniToolBar_FontFace_ToolTip_Text {
            get {
                return ResourceManager.GetString("MapperMiniToolBar_FontFace_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MapperMiniToolBar_FontSize_ToolTip_Description {
            get {
                return ResourceManager.GetString("MapperMiniToolBar_FontSize_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string MapperMiniToolBar_FontSize_ToolTip_Text {
            get {
                return ResourceManager.GetString("MapperMiniToolBar_FontSize_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MapperMiniToolBar_Halo_ToolTip_Description {
            get {
                return ResourceManager.GetString("MapperMiniToolBar_Halo_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string MapperMiniToolBar_Halo_ToolTip_Text {
            get {
                return ResourceManager.GetString("MapperMiniToolBar_Halo_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MapperMiniToolBar_Italics_ToolTip_Description {
            get {
                return ResourceManager.GetString("MapperMiniToolBar_Italics_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string MapperMiniToolBar_Italics_ToolTip_Text {
            get {
                return ResourceManager.GetString("MapperMiniToolBar_Italics_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MapperMiniToolBar_Underline_ToolTip_Description {
            get {
                return ResourceManager.GetString("MapperMiniToolBar_Underline_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string MapperMiniToolBar_Underline_ToolTip_Text {
            get {
                return ResourceManager.GetString("MapperMiniToolBar_Underline_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_AddCustomization_Label {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_AddCustomization_Label", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_AddIn_Label {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_AddIn_Label", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_Alphanumeric_Error {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_Alphanumeric_Error", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_ButtonAdd_Label {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_ButtonAdd_Label", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_ButtonRemove_Label {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_ButtonRemove_Label", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_CommandTextBlock_Label {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_CommandTextBlock_Label", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_CustomControls_Header {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_CustomControls_Header", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_CustomizationExists_Error {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_CustomizationExists_Error", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_CustomizationName_Que {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_CustomizationName_Que", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_CustomizationTextBlock_Label {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_CustomizationTextBlock_Label", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_DefaultCustomization_Label {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_DefaultCustomization_Label", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_Delete_Label {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_Delete_Label", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_Delete_Warning {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_Delete_Warning", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_FirstListMenuHeader {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_FirstListMenuHeader", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_FirstRow_Header {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_FirstRow_Header", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_FirstRowMenuHeader {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_FirstRowMenuHeader", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_ItemExists_Label {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_ItemExists_Label", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_MaxLength_Error {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_MaxLength_Error", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_NoSelection_Error {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_NoSelection_Error", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_RemoveButton_ToolTip {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_RemoveButton_ToolTip", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_SecondListMenuHeader {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_SecondListMenuHeader", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_SecondRow_Header {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_SecondRow_Header", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_SecondRowMenuHeader {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_SecondRowMenuHeader", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_SelectedLabel_Label {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_SelectedLabel_Label", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_SelectionDropdown_Header {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_SelectionDropdown_Header", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_SelectRow_Error {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_SelectRow_Error", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_SelectRow_Label {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_SelectRow_Label", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_UpdateCustomization_Label {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_UpdateCustomization_Label", resourceCulture);
            }
        }
        
        public static string MinitoolbarCustomization_WindowTitle {
            get {
                return ResourceManager.GetString("MinitoolbarCustomization_WindowTitle", resourceCulture);
            }
        }
        
        public static string MiSense_WelcomeScreen_EnableDisableCheckbox {
            get {
                return ResourceManager.GetString("MiSense_WelcomeScreen_EnableDisableCheckbox", resourceCulture);
            }
        }
        
        public static string MiSense_WelcomeScreen_EvalText {
            get {
                return ResourceManager.GetString("MiSense_WelcomeScreen_EvalText", resourceCulture);
            }
        }
        
        public static string MiSense_WelcomeScreen_Header {
            get {
                return ResourceManager.GetString("MiSense_WelcomeScreen_Header", resourceCulture);
            }
        }
        
        public static string MiSense_WelcomeScreen_LearnMoreLinkText {
            get {
                return ResourceManager.GetString("MiSense_WelcomeScreen_LearnMoreLinkText", resourceCulture);
            }
        }
        
        public static string MiSense_WelcomeScreen_Paragraph1 {
            get {
                return ResourceManager.GetString("MiSense_WelcomeScreen_Paragraph1", resourceCulture);
            }
        }
        
        public static string MiSense_WelcomeScreen_Title {
            get {
                return ResourceManager.GetString("MiSense_WelcomeScreen_Title", resourceCulture);
            }
        }
        
        public static string Missing_MapBasic_Error_message {
            get {
                return ResourceManager.GetString("Missing_MapBasic_Error_message", resourceCulture);
            }
        }
        
        public static string Missing_Title_Error_message {
            get {
                return ResourceManager.GetString("Missing_Title_Error_message", resourceCulture);
            }
        }
        
        public static string OK_Text {
            get {
                return ResourceManager.GetString("OK_Text", resourceCulture);
            }
        }
        
        public static string OpenLiApiDialogCommand_ErrorLoggingIn {
            get {
                return ResourceManager.GetString("OpenLiApiDialogCommand_ErrorLoggingIn", resourceCulture);
            }
        }
        
        public static string OpenLiApiDialogCommand_NoSubscription {
            get {
                return ResourceManager.GetString("OpenLiApiDialogCommand_NoSubscription", resourceCulture);
            }
        }
        
        public static string Path_Text {
            get {
                return ResourceManager.GetString("Path_Text", resourceCulture);
            }
        }
        
        public static string PieSize_DialogHeader_Text {
            get {
                return ResourceManager.GetString("PieSize_DialogHeader_Text", resourceCulture);
            }
        }
        
        public static string Placement_Label {
            get {
                return ResourceManager.GetString("Placement_Label", resourceCulture);
            }
        }
        
        public static string PreferredViewWindow_BrowserOption {
            get {
                return ResourceManager.GetString("PreferredViewWindow_BrowserOption", resourceCulture);
            }
        }
        
        public static string PreferredViewWindow_CurrentMapperOption {
            get {
                return ResourceManager.GetString("PreferredViewWindow_CurrentMapperOption", resourceCulture);
            }
        }
        
        public static string PreferredViewWindow_Header {
            get {
                return ResourceManager.GetString("PreferredViewWindow_Header", resourceCulture);
            }
        }
        
        public static string PreferredViewWindow_Label {
            get {
                return ResourceManager.GetString("PreferredViewWindow_Label", resourceCulture);
            }
        }
        
        public static string PreferredViewWindow_NewMapperOption {
            get {
                return ResourceManager.GetString("PreferredViewWindow_NewMapperOption", resourceCulture);
            }
        }
        
        public static string PreferredViewWindow_NoViewOption {
            get {
                return ResourceManager.GetString("PreferredViewWindow_NoViewOption", resourceCulture);
            }
        }
        
        public static string RangeThemeColorBrewer_Diverging_Height {
            get {
                return ResourceManager.GetString("RangeThemeColorBrewer_Diverging_Height", resourceCulture);
            }
        }
        
        public static string RangeThemeColorBrewer_Sequential_Height {
            get {
                return ResourceManager.GetString("RangeThemeColorBrewer_Sequential_Height", resourceCulture);
            }
        }
        
        public static string RangeThemeColorBrewer_Width {
            get {
                return ResourceManager.GetString("RangeThemeColorBrewer_Width", resourceCulture);
            }
        }
        
        public static string RenameWindow_Name {
            get {
                return ResourceManager.GetString("RenameWindow_Name", resourceCulture);
            }
        }
        
        public static string RenameWindow_Title {
            get {
                return ResourceManager.GetString("RenameWindow_Title", resourceCulture);
            }
        }
        
        public static string Ribbon_Backstage_LiApi_Upgrade_Url {
            get {
                return ResourceManager.GetString("Ribbon_Backstage_LiApi_Upgrade_Url", resourceCulture);
            }
        }
        
        public static string Ribbon_Backstage_LiApi_UpgradeAccount_Button_Label {
            get {
                return ResourceManager.GetString("Ribbon_Backstage_LiApi_UpgradeAccount_Button_Label", resourceCulture);
            }
        }
        
        public static string Ribbon_BackStageTab_LiApi_Account_Label {
            get {
                return ResourceManager.GetString("Ribbon_BackStageTab_LiApi_Account_Label", resourceCulture);
            }
        }
        
        public static string Ribbon_BackStageTab_LiApi_Activate_Button_Label {
            get {
                return ResourceManager.GetString("Ribbon_BackStageTab_LiApi_Activate_Button_Label", resourceCulture);
            }
        }
        
        public static string Ribbon_BackStageTab_LiApi_AlreadyHaveAccount_Label {
            get {
                return ResourceManager.GetString("Ribbon_BackStageTab_LiApi_AlreadyHaveAccount_Label", resourceCulture);
            }
        }
        
        public static string Ribbon_BackStageTab_LiApi_BodyText {
            get {
                return ResourceManager.GetString("Ribbon_BackStageTab_LiApi_BodyText", resourceCulture);
            }
        }
        
        public static string Ribbon_BackStageTab_LiApi_ChangeAccount_Button_Label {
            get {
                return ResourceManager.GetString("Ribbon_BackStageTab_LiApi_ChangeAccount_Button_Label", resourceCulture);
            }
        }
        
        public static string Ribbon_BackStageTab_LiApi_Credits_Left_Label {
            get {
                return ResourceManager.GetString("Ribbon_BackStageTab_LiApi_Credits_Left_Label", resourceCulture);
            }
        }
        
        public static string Ribbon_BackStageTab_LiApi_Credits_Used_Label {
            get {
                return ResourceManager.GetString("Ribbon_BackStageTab_LiApi_Credits_Used_Label", resourceCulture);
            }
        }
        
        public static string Ribbon_BackStageTab_LiApi_ForgotPassword_Label {
            get {
                return ResourceManager.GetString("Ribbon_BackStageTab_LiApi_ForgotPassword_Label", resourceCulture);
            }
        }
        
        public static string Ribbon_BackStageTab_LiApi_Header {
            get {
                return ResourceManager.GetString("Ribbon_BackStageTab_LiApi_Header", resourceCulture);
            }
        }
        
        public static string Ribbon_BackStageTab_LiApi_KeyTip {
            get {
                return ResourceManager.GetString("Ribbon_BackStageTab_LiApi_KeyTip", resourceCulture);
            }
        }
        
        public static string Ribbon_BackStageTab_LiApi_LearnMoreHyperLink {
            get {
                return ResourceManager.GetString("Ribbon_BackStageTab_LiApi_LearnMoreHyperLink", resourceCulture);
            }
        }
        
        public static string Ribbon_BackStageTab_LiApi_LearnMoreHyperLinkText {
            get {
                return ResourceManager.GetString("Ribbon_BackStageTab_LiApi_LearnMoreHyperLinkText", resourceCulture);
            }
        }
        
        public static string Ribbon_BackStageTab_LiApi_LearnMoreText {
            get {
                return ResourceManager.GetString("Ribbon_BackStageTab_LiApi_LearnMoreText", resourceCulture);
            }
        }
        
        public static string Ribbon_BackStageTab_LiApi_LogoutButtonText {
            get {
                return ResourceManager.GetString("Ribbon_BackStageTab_LiApi_LogoutButtonText", resourceCulture);
            }
        }
        
        public static string Ribbon_BackstageTab_LiApi_MonthlyMin_NA_Text {
            get {
                return ResourceManager.GetString("Ribbon_BackstageTab_LiApi_MonthlyMin_NA_Text", resourceCulture);
            }
        }
        
        public static string Ribbon_BackStageTab_LiApi_Next_Quota_Label {
            get {
                return ResourceManager.GetString("Ribbon_BackStageTab_LiApi_Next_Quota_Label", resourceCulture);
            }
        }
        
        public static string Ribbon_BackStageTab_LiApi_PlanType_Label {
            get {
                return ResourceManager.GetString("Ribbon_BackStageTab_LiApi_PlanType_Label", resourceCulture);
            }
        }
        
        public static string Ribbon_BackStageTab_LiApi_SignUp_Button_Label {
            get {
                return ResourceManager.GetString("Ribbon_BackStageTab_LiApi_SignUp_Button_Label", resourceCulture);
            }
        }
        
        public static string Ribbon_BackStageTab_LiApi_Title {
            get {
                return ResourceManager.GetString("Ribbon_BackStageTab_LiApi_Title", resourceCulture);
            }
        }
        
        public static string Ribbon_BackStageTab_LiApi_UpgradePlanButtonLink {
            get {
                return ResourceManager.GetString("Ribbon_BackStageTab_LiApi_UpgradePlanButtonLink", resourceCulture);
            }
        }
        
        public static string Ribbon_BackStageTab_LiApi_User_Name_Label {
            get {
                return ResourceManager.GetString("Ribbon_BackStageTab_LiApi_User_Name_Label", resourceCulture);
            }
        }
        
        public static string Ribbon_BackStageTab_LiApi_UserInfo_Update_Message {
            get {
                return ResourceManager.GetString("Ribbon_BackStageTab_LiApi_UserInfo_Update_Message", resourceCulture);
            }
        }
        
        public static string Ribbon_BackStageTab_LiApi_ViewTutorialLink {
            get {
                return ResourceManager.GetString("Ribbon_BackStageTab_LiApi_ViewTutorialLink", resourceCulture);
            }
        }
        
        public static string Ribbon_BackStageTab_LiApi_ViewTutorialText {
            get {
                return ResourceManager.GetString("Ribbon_BackStageTab_LiApi_ViewTutorialText", resourceCulture);
            }
        }
        
        public static string Ribbon_BackstageTab_MonthlyMax_Label {
            get {
                return ResourceManager.GetString("Ribbon_BackstageTab_MonthlyMax_Label", resourceCulture);
            }
        }
        
        public static string Ribbon_BackstageTab_MonthlyMin_Label {
            get {
                return ResourceManager.GetString("Ribbon_BackstageTab_MonthlyMin_Label", resourceCulture);
            }
        }
        
        public static string Ribbon_BackstageTab_SubscriptionEndDate_Label {
            get {
                return ResourceManager.GetString("Ribbon_BackstageTab_SubscriptionEndDate_Label", resourceCulture);
            }
        }
        
        public static string Ribbon_BackstageTab_UpdateAccountError_Text {
            get {
                return ResourceManager.GetString("Ribbon_BackstageTab_UpdateAccountError_Text", resourceCulture);
            }
        }
        
        public static string Ribbon_Labeling_BackgroundColor_Label {
            get {
                return ResourceManager.GetString("Ribbon_Labeling_BackgroundColor_Label", resourceCulture);
            }
        }
        
        public static string Ribbon_Labeling_FontColor_Label {
            get {
                return ResourceManager.GetString("Ribbon_Labeling_FontColor_Label", resourceCulture);
            }
        }
        
        public static string Ribbon_Labeling_LineSpacing_Label {
            get {
                return ResourceManager.GetString("Ribbon_Labeling_LineSpacing_Label", resourceCulture);
            }
        }
        
        public static string ScreenTip_Width {
            get {
                return ResourceManager.GetString("ScreenTip_Width", resourceCulture);
            }
        }
        
        public static string Symbol_Add_Button_Caption {
            get {
                return ResourceManager.GetString("Symbol_Add_Button_Caption", resourceCulture);
            }
        }
    }
}
