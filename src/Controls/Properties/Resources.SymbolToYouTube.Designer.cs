namespace TeltaTro.Controls.Properties {
    
    
    public partial class Resources {

        public static string Symbol_Add_Button_TooTip {
            get {
                return ResourceManager.GetString("Symbol_Add_Button_TooTip", resourceCulture);
            }
        }
        
        public static string Symbol_Cancel_Label {
            get {
                return ResourceManager.GetString("Symbol_Cancel_Label", resourceCulture);
            }
        }
        
        public static string Symbol_CharacterCode_Label {
            get {
                return ResourceManager.GetString("Symbol_CharacterCode_Label", resourceCulture);
            }
        }
        
        public static string Symbol_CharacterCode_ToolTip {
            get {
                return ResourceManager.GetString("Symbol_CharacterCode_ToolTip", resourceCulture);
            }
        }
        
        public static string Symbol_ColorToolTip {
            get {
                return ResourceManager.GetString("Symbol_ColorToolTip", resourceCulture);
            }
        }
        
        public static string Symbol_FontSize_Label {
            get {
                return ResourceManager.GetString("Symbol_FontSize_Label", resourceCulture);
            }
        }
        
        public static string Symbol_Insert_Label {
            get {
                return ResourceManager.GetString("Symbol_Insert_Label", resourceCulture);
            }
        }
        
        public static string Symbol_Preview_Label {
            get {
                return ResourceManager.GetString("Symbol_Preview_Label", resourceCulture);
            }
        }
        
        public static string Symbol_PreviewToolTip {
            get {
                return ResourceManager.GetString("Symbol_PreviewToolTip", resourceCulture);
            }
        }
        
        public static string Symbol_RecenltyUsedSymbolsUserControl_ToolTip {
            get {
                return ResourceManager.GetString("Symbol_RecenltyUsedSymbolsUserControl_ToolTip", resourceCulture);
            }
        }
        
        public static string Symbol_RecentlyUsedSymbol_Label {
            get {
                return ResourceManager.GetString("Symbol_RecentlyUsedSymbol_Label", resourceCulture);
            }
        }
        
        public static string Symbol_RecentlyUsedSymbol_Radio_Label {
            get {
                return ResourceManager.GetString("Symbol_RecentlyUsedSymbol_Radio_Label", resourceCulture);
            }
        }
        
        public static string Symbol_RecentlyUsedSymbolsRadio_ToolTip {
            get {
                return ResourceManager.GetString("Symbol_RecentlyUsedSymbolsRadio_ToolTip", resourceCulture);
            }
        }
        
        public static string Symbol_SelectFromMultipleSymbolSet {
            get {
                return ResourceManager.GetString("Symbol_SelectFromMultipleSymbolSet", resourceCulture);
            }
        }
        
        public static string Symbol_SelectFromMultipleSymbolSetRadio_ToolTip {
            get {
                return ResourceManager.GetString("Symbol_SelectFromMultipleSymbolSetRadio_ToolTip", resourceCulture);
            }
        }
        
        public static string Symbol_SelectFromOneSymbolSet_Label {
            get {
                return ResourceManager.GetString("Symbol_SelectFromOneSymbolSet_Label", resourceCulture);
            }
        }
        
        public static string Symbol_SelectFromOneSymbolSet_Radio_ToolTip {
            get {
                return ResourceManager.GetString("Symbol_SelectFromOneSymbolSet_Radio_ToolTip", resourceCulture);
            }
        }
        
        public static string Symbol_SymbolDialogTitle {
            get {
                return ResourceManager.GetString("Symbol_SymbolDialogTitle", resourceCulture);
            }
        }
        
        public static string Symbol_SymbolPattern_ToolTip {
            get {
                return ResourceManager.GetString("Symbol_SymbolPattern_ToolTip", resourceCulture);
            }
        }
        
        public static string Symbol_SymbolPatternApplyColor {
            get {
                return ResourceManager.GetString("Symbol_SymbolPatternApplyColor", resourceCulture);
            }
        }
        
        public static string Symbol_SymbolPatternBold {
            get {
                return ResourceManager.GetString("Symbol_SymbolPatternBold", resourceCulture);
            }
        }
        
        public static string Symbol_SymbolPatternBorder {
            get {
                return ResourceManager.GetString("Symbol_SymbolPatternBorder", resourceCulture);
            }
        }
        
        public static string Symbol_SymbolPatternDisplayAtActualSize {
            get {
                return ResourceManager.GetString("Symbol_SymbolPatternDisplayAtActualSize", resourceCulture);
            }
        }
        
        public static string Symbol_SymbolPatternDropShadow {
            get {
                return ResourceManager.GetString("Symbol_SymbolPatternDropShadow", resourceCulture);
            }
        }
        
        public static string Symbol_SymbolPatternHalo {
            get {
                return ResourceManager.GetString("Symbol_SymbolPatternHalo", resourceCulture);
            }
        }
        
        public static string Symbol_SymbolPatternNone {
            get {
                return ResourceManager.GetString("Symbol_SymbolPatternNone", resourceCulture);
            }
        }
        
        public static string Symbol_SymbolPatternShowBackground {
            get {
                return ResourceManager.GetString("Symbol_SymbolPatternShowBackground", resourceCulture);
            }
        }
        
        public static string Symbol_SymbolRotation_ToolTip {
            get {
                return ResourceManager.GetString("Symbol_SymbolRotation_ToolTip", resourceCulture);
            }
        }
        
        public static string Symbol_SymbolSet_Combo_TooTip {
            get {
                return ResourceManager.GetString("Symbol_SymbolSet_Combo_TooTip", resourceCulture);
            }
        }
        
        public static string Symbol_SymbolSet_Label {
            get {
                return ResourceManager.GetString("Symbol_SymbolSet_Label", resourceCulture);
            }
        }
        
        public static string Symbol_SymbolSetName_LBL {
            get {
                return ResourceManager.GetString("Symbol_SymbolSetName_LBL", resourceCulture);
            }
        }
        
        public static string Symbol_SymbolSetsUserCntrl_ToolTip {
            get {
                return ResourceManager.GetString("Symbol_SymbolSetsUserCntrl_ToolTip", resourceCulture);
            }
        }
        
        public static string Symbol_SymbolSizeComboBox_ToolTip {
            get {
                return ResourceManager.GetString("Symbol_SymbolSizeComboBox_ToolTip", resourceCulture);
            }
        }
        
        public static string Symbol_SymbolsOnMap_Label {
            get {
                return ResourceManager.GetString("Symbol_SymbolsOnMap_Label", resourceCulture);
            }
        }
        
        public static string Symbol_SymbolsOnMapRadLabel {
            get {
                return ResourceManager.GetString("Symbol_SymbolsOnMapRadLabel", resourceCulture);
            }
        }
        
        public static string Symbol_SymbolsOnTheMapTadio_ToolTip {
            get {
                return ResourceManager.GetString("Symbol_SymbolsOnTheMapTadio_ToolTip", resourceCulture);
            }
        }
        
        public static string Table_SortandFilter_Filter_KeyTip {
            get {
                return ResourceManager.GetString("Table_SortandFilter_Filter_KeyTip", resourceCulture);
            }
        }
        
        public static string Table_SortandFilter_Filter_Label {
            get {
                return ResourceManager.GetString("Table_SortandFilter_Filter_Label", resourceCulture);
            }
        }
        
        public static string Table_SortandFilter_Filter_ToolTip_Description {
            get {
                return ResourceManager.GetString("Table_SortandFilter_Filter_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Table_SortandFilter_Filter_ToolTip_Text {
            get {
                return ResourceManager.GetString("Table_SortandFilter_Filter_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Table_SortandFilter_Sort_KeyTip {
            get {
                return ResourceManager.GetString("Table_SortandFilter_Sort_KeyTip", resourceCulture);
            }
        }
        
        public static string Table_SortandFilter_Sort_Label {
            get {
                return ResourceManager.GetString("Table_SortandFilter_Sort_Label", resourceCulture);
            }
        }
        
        public static string Table_SortandFilter_Sort_ToolTip_Description {
            get {
                return ResourceManager.GetString("Table_SortandFilter_Sort_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Table_SortandFilter_Sort_ToolTip_Text {
            get {
                return ResourceManager.GetString("Table_SortandFilter_Sort_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Task_Manager_Cancel_ToolTip {
            get {
                return ResourceManager.GetString("Task_Manager_Cancel_ToolTip", resourceCulture);
            }
        }
        
        public static string Task_Manager_Cancelled_Status {
            get {
                return ResourceManager.GetString("Task_Manager_Cancelled_Status", resourceCulture);
            }
        }
        
        public static string Task_Manager_Complete_Message {
            get {
                return ResourceManager.GetString("Task_Manager_Complete_Message", resourceCulture);
            }
        }
        
        public static string Task_Manager_Completed_Status {
            get {
                return ResourceManager.GetString("Task_Manager_Completed_Status", resourceCulture);
            }
        }
        
        public static string Task_Manager_ContextMenu_Cancel_Label {
            get {
                return ResourceManager.GetString("Task_Manager_ContextMenu_Cancel_Label", resourceCulture);
            }
        }
        
        public static string Task_Manager_ContextMenu_Pause_Label {
            get {
                return ResourceManager.GetString("Task_Manager_ContextMenu_Pause_Label", resourceCulture);
            }
        }
        
        public static string Task_Manager_ContextMenu_Remove_Label {
            get {
                return ResourceManager.GetString("Task_Manager_ContextMenu_Remove_Label", resourceCulture);
            }
        }
        
        public static string Task_Manager_ContextMenu_RemoveAllCompleted_Label {
            get {
                return ResourceManager.GetString("Task_Manager_ContextMenu_RemoveAllCompleted_Label", resourceCulture);
            }
        }
        
        public static string Task_Manager_ContextMenu_RemoveAllInactive_Label {
            get {
                return ResourceManager.GetString("Task_Manager_ContextMenu_RemoveAllInactive_Label", resourceCulture);
            }
        }
        
        public static string Task_Manager_Created_Status {
            get {
                return ResourceManager.GetString("Task_Manager_Created_Status", resourceCulture);
            }
        }
        
        public static string Task_Manager_Failed_Status {
            get {
                return ResourceManager.GetString("Task_Manager_Failed_Status", resourceCulture);
            }
        }
        
        public static string Task_Manager_Log_Button_Label {
            get {
                return ResourceManager.GetString("Task_Manager_Log_Button_Label", resourceCulture);
            }
        }
        
        public static string Task_Manager_Log_Close {
            get {
                return ResourceManager.GetString("Task_Manager_Log_Close", resourceCulture);
            }
        }
        
        public static string Task_Manager_Log_Copy {
            get {
                return ResourceManager.GetString("Task_Manager_Log_Copy", resourceCulture);
            }
        }
        
        public static string Task_Manager_Log_Copy_Tooltip {
            get {
                return ResourceManager.GetString("Task_Manager_Log_Copy_Tooltip", resourceCulture);
            }
        }
        
        public static string Task_Manager_Log_Delimiter {
            get {
                return ResourceManager.GetString("Task_Manager_Log_Delimiter", resourceCulture);
            }
        }
        
        public static string Task_Manager_Log_File_Dialog_Filter {
            get {
                return ResourceManager.GetString("Task_Manager_Log_File_Dialog_Filter", resourceCulture);
            }
        }
        
        public static string Task_Manager_Log_File_Extension {
            get {
                return ResourceManager.GetString("Task_Manager_Log_File_Extension", resourceCulture);
            }
        }
        
        public static string Task_Manager_Log_File_Name_Suffix {
            get {
                return ResourceManager.GetString("Task_Manager_Log_File_Name_Suffix", resourceCulture);
            }
        }
        
        public static string Task_Manager_Log_Message {
            get {
                return ResourceManager.GetString("Task_Manager_Log_Message", resourceCulture);
            }
        }
        
        public static string Task_Manager_Log_Message_Severity {
            get {
                return ResourceManager.GetString("Task_Manager_Log_Message_Severity", resourceCulture);
            }
        }
        
        public static string Task_Manager_Log_Message_Time {
            get {
                return ResourceManager.GetString("Task_Manager_Log_Message_Time", resourceCulture);
            }
        }
        
        public static string Task_Manager_Log_Save {
            get {
                return ResourceManager.GetString("Task_Manager_Log_Save", resourceCulture);
            }
        }
        
        public static string Task_Manager_Log_Save_Tooltip {
            get {
                return ResourceManager.GetString("Task_Manager_Log_Save_Tooltip", resourceCulture);
            }
        }
        
        public static string Task_Manager_Log_Task_Status {
            get {
                return ResourceManager.GetString("Task_Manager_Log_Task_Status", resourceCulture);
            }
        }
        
        public static string Task_Manager_Log_Title {
            get {
                return ResourceManager.GetString("Task_Manager_Log_Title", resourceCulture);
            }
        }
        
        public static string Task_Manager_Pause_ToolTip {
            get {
                return ResourceManager.GetString("Task_Manager_Pause_ToolTip", resourceCulture);
            }
        }
        
        public static string Task_Manager_Paused_Status {
            get {
                return ResourceManager.GetString("Task_Manager_Paused_Status", resourceCulture);
            }
        }
        
        public static string Task_Manager_Remove_ToolTip {
            get {
                return ResourceManager.GetString("Task_Manager_Remove_ToolTip", resourceCulture);
            }
        }
        
        public static string Task_Manager_Running_Status {
            get {
                return ResourceManager.GetString("Task_Manager_Running_Status", resourceCulture);
            }
        }
        
        public static string Task_Manager_SortMenu_Ascending_Label {
            get {
                return ResourceManager.GetString("Task_Manager_SortMenu_Ascending_Label", resourceCulture);
            }
        }
        
        public static string Task_Manager_SortMenu_CurrentStatus_Label {
            get {
                return ResourceManager.GetString("Task_Manager_SortMenu_CurrentStatus_Label", resourceCulture);
            }
        }
        
        public static string Task_Manager_SortMenu_Default_Label {
            get {
                return ResourceManager.GetString("Task_Manager_SortMenu_Default_Label", resourceCulture);
            }
        }
        
        public static string Task_Manager_SortMenu_Descending_Label {
            get {
                return ResourceManager.GetString("Task_Manager_SortMenu_Descending_Label", resourceCulture);
            }
        }
        
        public static string Task_Manager_SortMenu_ElapsedTime_Label {
            get {
                return ResourceManager.GetString("Task_Manager_SortMenu_ElapsedTime_Label", resourceCulture);
            }
        }
        
        public static string Task_Manager_SortMenu_EndTime_Label {
            get {
                return ResourceManager.GetString("Task_Manager_SortMenu_EndTime_Label", resourceCulture);
            }
        }
        
        public static string Task_Manager_SortMenu_SortingBy_Label {
            get {
                return ResourceManager.GetString("Task_Manager_SortMenu_SortingBy_Label", resourceCulture);
            }
        }
        
        public static string Task_Manager_SortMenu_StartTime_Label {
            get {
                return ResourceManager.GetString("Task_Manager_SortMenu_StartTime_Label", resourceCulture);
            }
        }
        
        public static string Task_Manager_SortMenu_TaskName_Label {
            get {
                return ResourceManager.GetString("Task_Manager_SortMenu_TaskName_Label", resourceCulture);
            }
        }
        
        public static string Task_Manager_Start_ToolTip {
            get {
                return ResourceManager.GetString("Task_Manager_Start_ToolTip", resourceCulture);
            }
        }
        
        public static string Task_Manager_TaskFailed_Message {
            get {
                return ResourceManager.GetString("Task_Manager_TaskFailed_Message", resourceCulture);
            }
        }
        
        public static string Task_Manager_Time_ToolTip_Created {
            get {
                return ResourceManager.GetString("Task_Manager_Time_ToolTip_Created", resourceCulture);
            }
        }
        
        public static string Task_Manager_Time_ToolTip_Default {
            get {
                return ResourceManager.GetString("Task_Manager_Time_ToolTip_Default", resourceCulture);
            }
        }
        
        public static string Task_Manager_Time_ToolTip_Elapsed {
            get {
                return ResourceManager.GetString("Task_Manager_Time_ToolTip_Elapsed", resourceCulture);
            }
        }
        
        public static string Task_Manager_Time_ToolTip_Total {
            get {
                return ResourceManager.GetString("Task_Manager_Time_ToolTip_Total", resourceCulture);
            }
        }
        
        public static string Task_Manager_ViewLog_ToolTip {
            get {
                return ResourceManager.GetString("Task_Manager_ViewLog_ToolTip", resourceCulture);
            }
        }
        
        public static string Task_Manager_Waiting_Message {
            get {
                return ResourceManager.GetString("Task_Manager_Waiting_Message", resourceCulture);
            }
        }
        
        public static string Task_Manager_Waiting_Status {
            get {
                return ResourceManager.GetString("Task_Manager_Waiting_Status", resourceCulture);
            }
        }
        
        public static string TaskManagerPreferences_Groupbox_Label {
            get {
                return ResourceManager.GetString("TaskManagerPreferences_Groupbox_Label", resourceCulture);
            }
        }
        
        public static string TaskManagerPreferences_ShowNotification_Label {
            get {
                return ResourceManager.GetString("TaskManagerPreferences_ShowNotification_Label", resourceCulture);
            }
        }
        
        public static string TaskManagerPreferences_ShowNotification_Tooltip {
            get {
                return ResourceManager.GetString("TaskManagerPreferences_ShowNotification_Tooltip", resourceCulture);
            }
        }
        
        public static string TaskManagerPreferences_ShowTaskId_Label {
            get {
                return ResourceManager.GetString("TaskManagerPreferences_ShowTaskId_Label", resourceCulture);
            }
        }
        
        public static string TaskManagerPreferences_ShowTaskId_Tooltip {
            get {
                return ResourceManager.GetString("TaskManagerPreferences_ShowTaskId_Tooltip", resourceCulture);
            }
        }
        
        public static string TaskManagerPreferences_ShowTaskWindow_Label {
            get {
                return ResourceManager.GetString("TaskManagerPreferences_ShowTaskWindow_Label", resourceCulture);
            }
        }
        
        public static string TaskManagerPreferences_ShowTaskWindow_Tooltip {
            get {
                return ResourceManager.GetString("TaskManagerPreferences_ShowTaskWindow_Tooltip", resourceCulture);
            }
        }
        
        public static string TaskManagerPreferences_Title {
            get {
                return ResourceManager.GetString("TaskManagerPreferences_Title", resourceCulture);
            }
        }
        
        public static string Theme_BarAtSize_Label {
            get {
                return ResourceManager.GetString("Theme_BarAtSize_Label", resourceCulture);
            }
        }
        
        public static string Theme_BarHeight_Label {
            get {
                return ResourceManager.GetString("Theme_BarHeight_Label", resourceCulture);
            }
        }
        
        public static string Theme_BarWidth_Label {
            get {
                return ResourceManager.GetString("Theme_BarWidth_Label", resourceCulture);
            }
        }
        
        public static string Theme_EditBarDimension_Header {
            get {
                return ResourceManager.GetString("Theme_EditBarDimension_Header", resourceCulture);
            }
        }
        
        public static string Theme_Pie_Size_Label {
            get {
                return ResourceManager.GetString("Theme_Pie_Size_Label", resourceCulture);
            }
        }
        
        public static string Theme_Pie_Value_Label {
            get {
                return ResourceManager.GetString("Theme_Pie_Value_Label", resourceCulture);
            }
        }
        
        public static string Title_Text {
            get {
                return ResourceManager.GetString("Title_Text", resourceCulture);
            }
        }
        
        public static string ToolManager_ContextMenuBtn_Tooltip_Text {
            get {
                return ResourceManager.GetString("ToolManager_ContextMenuBtn_Tooltip_Text", resourceCulture);
            }
        }
        
        public static string ToolManager_DefaultCommand_Text {
            get {
                return ResourceManager.GetString("ToolManager_DefaultCommand_Text", resourceCulture);
            }
        }
        
        public static string ToolManager_DefaultCommand_ToolTip_Description {
            get {
                return ResourceManager.GetString("ToolManager_DefaultCommand_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string ToolManager_DefaultCommand_ToolTip_Text {
            get {
                return ResourceManager.GetString("ToolManager_DefaultCommand_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string ToolManager_EditBtn_Tooltip_Text {
            get {
                return ResourceManager.GetString("ToolManager_EditBtn_Tooltip_Text", resourceCulture);
            }
        }
        
        public static string ToolManager_EditTool_Text {
            get {
                return ResourceManager.GetString("ToolManager_EditTool_Text", resourceCulture);
            }
        }
        
        public static string ToolManager_HelpBtn_Tooltip_Text {
            get {
                return ResourceManager.GetString("ToolManager_HelpBtn_Tooltip_Text", resourceCulture);
            }
        }
        
        public static string ToolManager_Image_FormatSupport {
            get {
                return ResourceManager.GetString("ToolManager_Image_FormatSupport", resourceCulture);
            }
        }
        
        public static string ToolManager_LoadBtn_Tooltip_Text {
            get {
                return ResourceManager.GetString("ToolManager_LoadBtn_Tooltip_Text", resourceCulture);
            }
        }
        
        public static string ToolManager_MB_FormatSupport {
            get {
                return ResourceManager.GetString("ToolManager_MB_FormatSupport", resourceCulture);
            }
        }
        
        public static string ToolManager_Popup_DefaultHeight {
            get {
                return ResourceManager.GetString("ToolManager_Popup_DefaultHeight", resourceCulture);
            }
        }
        
        public static string ToolManager_Popup_TabDescription_Width {
            get {
                return ResourceManager.GetString("ToolManager_Popup_TabDescription_Width", resourceCulture);
            }
        }
        
        public static string ToolManager_Popup_TabTooltip_Width {
            get {
                return ResourceManager.GetString("ToolManager_Popup_TabTooltip_Width", resourceCulture);
            }
        }
        
        public static string ToolManager_Recent_Text {
            get {
                return ResourceManager.GetString("ToolManager_Recent_Text", resourceCulture);
            }
        }
        
        public static string ToolManager_Register_Text {
            get {
                return ResourceManager.GetString("ToolManager_Register_Text", resourceCulture);
            }
        }
        
        public static string ToolManager_Registered_AutoLoad_Text {
            get {
                return ResourceManager.GetString("ToolManager_Registered_AutoLoad_Text", resourceCulture);
            }
        }
        
        public static string ToolManager_Registered_Text {
            get {
                return ResourceManager.GetString("ToolManager_Registered_Text", resourceCulture);
            }
        }
        
        public static string ToolManager_Running_Text {
            get {
                return ResourceManager.GetString("ToolManager_Running_Text", resourceCulture);
            }
        }
        
        public static string ToolManager_UnloadBtn_Tooltip_Text {
            get {
                return ResourceManager.GetString("ToolManager_UnloadBtn_Tooltip_Text", resourceCulture);
            }
        }
        
        public static string ToolManager_Unregister_Prompt_Text {
            get {
                return ResourceManager.GetString("ToolManager_Unregister_Prompt_Text", resourceCulture);
            }
        }
        
        public static string ToolManager_Unregister_Text {
            get {
                return ResourceManager.GetString("ToolManager_Unregister_Text", resourceCulture);
            }
        }
        
        public static string Utility_WindowGroup_Label {
            get {
                return ResourceManager.GetString("Utility_WindowGroup_Label", resourceCulture);
            }
        }
        
        public static string Welcome_Window_Suggestion_Text {
            get {
                return ResourceManager.GetString("Welcome_Window_Suggestion_Text", resourceCulture);
            }
        }
        
        public static string WelcomeScreen_Browse_For_Files {
            get {
                return ResourceManager.GetString("WelcomeScreen_Browse_For_Files", resourceCulture);
            }
        }
        
        public static string WelcomeScreen_WhatsNew_Title {
            get {
                return ResourceManager.GetString("WelcomeScreen_WhatsNew_Title", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_Blank_Workspace_Menu_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_Blank_Workspace_Menu_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_BlankWorkspace_Tooltip_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_BlankWorkspace_Tooltip_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_File_Header {
            get {
                return ResourceManager.GetString("WelcomeWindow_File_Header", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_FileLoading_Description_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_FileLoading_Description_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_FileLoading_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_FileLoading_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_GettingStarted_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_GettingStarted_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_Last_Workspace_Menu_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_Last_Workspace_Menu_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_LI3602ndTagline_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_LI3602ndTagline_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_LI360Tagline_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_LI360Tagline_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_LI360Title_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_LI360Title_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_TeltaTroNews_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_TeltaTroNews_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_MruLoading_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_MruLoading_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_NoInternet_Header_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_NoInternet_Header_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_NoInternet_Message_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_NoInternet_Message_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_Open_Mbx_Menu_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_Open_Mbx_Menu_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_Open_Samples_Menu_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_Open_Samples_Menu_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_Open_Tab_Menu_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_Open_Tab_Menu_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_Open_Wor_Menu_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_Open_Wor_Menu_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_OpenFile_Header {
            get {
                return ResourceManager.GetString("WelcomeWindow_OpenFile_Header", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_OtherProgram_Tooltip_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_OtherProgram_Tooltip_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_OtherTable_Tooltip_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_OtherTable_Tooltip_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_OtherWorkspace_Tooltip_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_OtherWorkspace_Tooltip_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_ProductManual_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_ProductManual_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_Program_Menu_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_Program_Menu_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_ProgramSelectDialog_Title {
            get {
                return ResourceManager.GetString("WelcomeWindow_ProgramSelectDialog_Title", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_ResourceBar_LI360Header_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_ResourceBar_LI360Header_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_ResourceBar_NoUpdateAvailableMessageText {
            get {
                return ResourceManager.GetString("WelcomeWindow_ResourceBar_NoUpdateAvailableMessageText", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_ResourceBar_ResourcesHeader_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_ResourceBar_ResourcesHeader_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_ResourceBar_UpdateAvailableMessageText {
            get {
                return ResourceManager.GetString("WelcomeWindow_ResourceBar_UpdateAvailableMessageText", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_ResourceBar_UpdateAvailableWithVersionMessageText {
            get {
                return ResourceManager.GetString("WelcomeWindow_ResourceBar_UpdateAvailableWithVersionMessageText", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_ResourceBar_UpdatesHeader_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_ResourceBar_UpdatesHeader_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_ResourceBar_VersionMessage_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_ResourceBar_VersionMessage_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_SamplesFolder_Tooltip_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_SamplesFolder_Tooltip_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_SampleWorkspace_Header_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_SampleWorkspace_Header_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_Tab_Menu_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_Tab_Menu_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_TabSelectDialog_Title {
            get {
                return ResourceManager.GetString("WelcomeWindow_TabSelectDialog_Title", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_Title {
            get {
                return ResourceManager.GetString("WelcomeWindow_Title", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_Title_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_Title_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_Wor_Menu_Text {
            get {
                return ResourceManager.GetString("WelcomeWindow_Wor_Menu_Text", resourceCulture);
            }
        }
        
        public static string WelcomeWindow_WorSelectDialog_Title {
            get {
                return ResourceManager.GetString("WelcomeWindow_WorSelectDialog_Title", resourceCulture);
            }
        }
        
        public static string WindowListPreferences_Groupbox_Label {
            get {
                return ResourceManager.GetString("WindowListPreferences_Groupbox_Label", resourceCulture);
            }
        }
        
        public static string WindowListPreferences_ShowTools_Label {
            get {
                return ResourceManager.GetString("WindowListPreferences_ShowTools_Label", resourceCulture);
            }
        }
        
        public static string WindowListPreferences_ShowTools_Tooltip {
            get {
                return ResourceManager.GetString("WindowListPreferences_ShowTools_Tooltip", resourceCulture);
            }
        }
        
        public static string WindowListPreferences_Title {
            get {
                return ResourceManager.GetString("WindowListPreferences_Title", resourceCulture);
            }
        }
        
        public static string WindowStatePreferences_DeleteDockingState_Notification {
            get {
                return ResourceManager.GetString("WindowStatePreferences_DeleteDockingState_Notification", resourceCulture);
            }
        }
        
        public static string WindowStatePreferences_DeleteRibbonState_Notification {
            get {
                return ResourceManager.GetString("WindowStatePreferences_DeleteRibbonState_Notification", resourceCulture);
            }
        }
        
        public static string WindowStatePreferences_SaveDockingState_Notification {
            get {
                return ResourceManager.GetString("WindowStatePreferences_SaveDockingState_Notification", resourceCulture);
            }
        }
        
        public static string WindowStatePreferences_SaveRibbonState_Notification {
            get {
                return ResourceManager.GetString("WindowStatePreferences_SaveRibbonState_Notification", resourceCulture);
            }
        }
        
        public static string WindowStatePreferences_TabTracking_ActiveWindow {
            get {
                return ResourceManager.GetString("WindowStatePreferences_TabTracking_ActiveWindow", resourceCulture);
            }
        }
        
        public static string WindowStatePreferences_TabTracking_Off {
            get {
                return ResourceManager.GetString("WindowStatePreferences_TabTracking_Off", resourceCulture);
            }
        }
        
        public static string WorkspacePreferences_MsgBox_ValueBetween {
            get {
                return ResourceManager.GetString("WorkspacePreferences_MsgBox_ValueBetween", resourceCulture);
            }
        }
        
        public static string WorkspacePreferences_MsgBox_ValueGreater {
            get {
                return ResourceManager.GetString("WorkspacePreferences_MsgBox_ValueGreater", resourceCulture);
            }
        }
        
        public static string WorkspacePreferences_MsgBox_ValueLesser {
            get {
                return ResourceManager.GetString("WorkspacePreferences_MsgBox_ValueLesser", resourceCulture);
            }
        }
        
        public static string WorkspacePreferences_SaveInteractive_Always {
            get {
                return ResourceManager.GetString("WorkspacePreferences_SaveInteractive_Always", resourceCulture);
            }
        }
        
        public static string WorkspacePreferences_SaveInteractive_WhenChanged {
            get {
                return ResourceManager.GetString("WorkspacePreferences_SaveInteractive_WhenChanged", resourceCulture);
            }
        }
        
        public static string YouTube_FallbackVideoTitle {
            get {
                return ResourceManager.GetString("YouTube_FallbackVideoTitle", resourceCulture);
            }
        }
        
        public static string YouTube_FallbackVideoToolTip {
            get {
                return ResourceManager.GetString("YouTube_FallbackVideoToolTip", resourceCulture);
            }
        }
    }
}
