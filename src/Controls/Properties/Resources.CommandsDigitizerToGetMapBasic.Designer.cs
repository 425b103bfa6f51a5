namespace TeltaTro.Controls.Properties {
    public partial class Resources {
        
        public static string Command_DigitizerSetup_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_DigitizerSetup_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_DigitizerSetup_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_DigitizerSetup_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_Disabled_AddGuideline {
            get {
                return ResourceManager.GetString("Command_Disabled_AddGuideline", resourceCulture);
            }
        }
        
        public static string Command_Disabled_AddNode {
            get {
                return ResourceManager.GetString("Command_Disabled_AddNode", resourceCulture);
            }
        }
        
        public static string Command_Disabled_CanRemoveDefaultTheme {
            get {
                return ResourceManager.GetString("Command_Disabled_CanRemoveDefaultTheme", resourceCulture);
            }
        }
        
        public static string Command_Disabled_CanSaveThemeAsDefault {
            get {
                return ResourceManager.GetString("Command_Disabled_CanSaveThemeAsDefault", resourceCulture);
            }
        }
        
        public static string Command_Disabled_ClearMapObjects {
            get {
                return ResourceManager.GetString("Command_Disabled_ClearMapObjects", resourceCulture);
            }
        }
        
        public static string Command_Disabled_EraseTarget {
            get {
                return ResourceManager.GetString("Command_Disabled_EraseTarget", resourceCulture);
            }
        }
        
        public static string Command_Disabled_HotLinkCommand {
            get {
                return ResourceManager.GetString("Command_Disabled_HotLinkCommand", resourceCulture);
            }
        }
        
        public static string Command_Disabled_LabelUsing {
            get {
                return ResourceManager.GetString("Command_Disabled_LabelUsing", resourceCulture);
            }
        }
        
        public static string Command_Disabled_MoveMapTo {
            get {
                return ResourceManager.GetString("Command_Disabled_MoveMapTo", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedActiveAndEditableBrowser {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedActiveAndEditableBrowser", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedActiveBrowserWindow {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedActiveBrowserWindow", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedActiveLayoutWindow {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedActiveLayoutWindow", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedActiveLayoutWindow_EnableGuidelines {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedActiveLayoutWindow_EnableGuidelines", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedActiveLayoutWindow_HasGuidelines {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedActiveLayoutWindow_HasGuidelines", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedActiveLayoutWindow_HorizontalGuide {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedActiveLayoutWindow_HorizontalGuide", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedActiveLayoutWindow_MapLegend {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedActiveLayoutWindow_MapLegend", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedActiveLayoutWindow_SelectedLine {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedActiveLayoutWindow_SelectedLine", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedActiveLayoutWindow_SelectedMap {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedActiveLayoutWindow_SelectedMap", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedActiveLayoutWindow_SelectedObject {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedActiveLayoutWindow_SelectedObject", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedActiveLayoutWindow_SelectedObjects {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedActiveLayoutWindow_SelectedObjects", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedActiveLayoutWindow_SelectedRegion {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedActiveLayoutWindow_SelectedRegion", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedActiveLayoutWindow_SelectedText {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedActiveLayoutWindow_SelectedText", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedActiveLayoutWindow_VerticalGuide {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedActiveLayoutWindow_VerticalGuide", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedActiveLegend_HorizGuide {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedActiveLegend_HorizGuide", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedActiveLegend_VertGuide {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedActiveLegend_VertGuide", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedActiveLegendWindow {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedActiveLegendWindow", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedActiveLegendWindow_ThemeFrame {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedActiveLegendWindow_ThemeFrame", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedActiveMap {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedActiveMap", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedActiveMapEditableLayer {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedActiveMapEditableLayer", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedActiveMapEditableSelection {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedActiveMapEditableSelection", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedActiveMapPolylineSelection {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedActiveMapPolylineSelection", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedActiveRedistricterWindow {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedActiveRedistricterWindow", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedActiveWindow {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedActiveWindow", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedBaseMap {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedBaseMap", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedClipboardContent {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedClipboardContent", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedClipRegion {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedClipRegion", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedContent {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedContent", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedCosmeticObject {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedCosmeticObject", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedDigitizerSetup {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedDigitizerSetup", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedEditableLayer {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedEditableLayer", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedEditedTable {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedEditedTable", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedEdits {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedEdits", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedFME {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedFME", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedFrontDocumentWindow {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedFrontDocumentWindow", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedInstalledPdfDriverAndFrontDocumentWindow {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedInstalledPdfDriverAndFrontDocumentWindow", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedLibraryServices {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedLibraryServices", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedLinkedTableNoPendingEdits {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedLinkedTableNoPendingEdits", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedManagedTable {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedManagedTable", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedMapSelection {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedMapSelection", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedMultipleSelection {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedMultipleSelection", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedNonReadOnlyOpenTable {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedNonReadOnlyOpenTable", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedOneSelectedLayer {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedOneSelectedLayer", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedOpenBrowsable_Table {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedOpenBrowsable_Table", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedOpenDBMSConnection {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedOpenDBMSConnection", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedOpenMappable_Table {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedOpenMappable_Table", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedOpenOracleTables {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedOpenOracleTables", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedOpenOracleTablesWithPK {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedOpenOracleTablesWithPK", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedOpenOracleWorkspaces {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedOpenOracleWorkspaces", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedOpenRasterImageTable {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedOpenRasterImageTable", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedOpenTable {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedOpenTable", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedOpenTableOrLayoutWindow {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedOpenTableOrLayoutWindow", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedOpenTableWithNumericColumn {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedOpenTableWithNumericColumn", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedOpenUniversalDataTable {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedOpenUniversalDataTable", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedOpenWfsTable {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedOpenWfsTable", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedOpenWmsTable {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedOpenWmsTable", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedOpenWmtsTable {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedOpenWmtsTable", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedSelectedCommand {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedSelectedCommand", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedSelectedLabel {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedSelectedLabel", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedSelectedLayer {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedSelectedLayer", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedSelectedLayersWithLabelandLinesSupport {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedSelectedLayersWithLabelandLinesSupport", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedSelectedLayersWithLabelandPointsSupport {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedSelectedLayersWithLabelandPointsSupport", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedSelectedLayersWithLabelandRegionsSupport {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedSelectedLayersWithLabelandRegionsSupport", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedSelectedLayersWithLabelSupport {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedSelectedLayersWithLabelSupport", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedSelection {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedSelection", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedSetTarget {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedSetTarget", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedSetTargetSelect {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedSetTargetSelect", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedSetTargetSelectCut {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedSetTargetSelectCut", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedStyleOverride {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedStyleOverride", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedThematic {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedThematic", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedTwoOrMoreLabellableLayers {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedTwoOrMoreLabellableLayers", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedTwoOrMoreOpenTable {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedTwoOrMoreOpenTable", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedValidBingPremiumLicense {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedValidBingPremiumLicense", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedVersionedOracleTables {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedVersionedOracleTables", resourceCulture);
            }
        }
        
        public static string Command_Disabled_NeedViewChange {
            get {
                return ResourceManager.GetString("Command_Disabled_NeedViewChange", resourceCulture);
            }
        }
        
        public static string Command_Disabled_OpenTable_SortFilter {
            get {
                return ResourceManager.GetString("Command_Disabled_OpenTable_SortFilter", resourceCulture);
            }
        }
        
        public static string Command_Disabled_PolylineSplitAtNode {
            get {
                return ResourceManager.GetString("Command_Disabled_PolylineSplitAtNode", resourceCulture);
            }
        }
        
        public static string Command_Disabled_PrismWindow {
            get {
                return ResourceManager.GetString("Command_Disabled_PrismWindow", resourceCulture);
            }
        }
        
        public static string Command_Disabled_Redistricter {
            get {
                return ResourceManager.GetString("Command_Disabled_Redistricter", resourceCulture);
            }
        }
        
        public static string Command_Disabled_SelectControlPointsFromMap {
            get {
                return ResourceManager.GetString("Command_Disabled_SelectControlPointsFromMap", resourceCulture);
            }
        }
        
        public static string Command_Disabled_StackedStyles {
            get {
                return ResourceManager.GetString("Command_Disabled_StackedStyles", resourceCulture);
            }
        }
        
        public static string Command_Disabled_ThreeDWindow {
            get {
                return ResourceManager.GetString("Command_Disabled_ThreeDWindow", resourceCulture);
            }
        }
        
        public static string Command_DisableGuidelines_Label {
            get {
                return ResourceManager.GetString("Command_DisableGuidelines_Label", resourceCulture);
            }
        }
        
        public static string Command_DisableGuidelines_MenuItemToggleText {
            get {
                return ResourceManager.GetString("Command_DisableGuidelines_MenuItemToggleText", resourceCulture);
            }
        }
        
        public static string Command_DisableGuidelines_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_DisableGuidelines_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_DisableGuidelines_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_DisableGuidelines_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_DisableOracleVersioning_Label {
            get {
                return ResourceManager.GetString("Command_DisableOracleVersioning_Label", resourceCulture);
            }
        }
        
        public static string Command_DisableOracleVersioning_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_DisableOracleVersioning_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_DisableOracleVersioning_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_DisableOracleVersioning_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_Disaggregate_Label {
            get {
                return ResourceManager.GetString("Command_Disaggregate_Label", resourceCulture);
            }
        }
        
        public static string Command_Disaggregate_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_Disaggregate_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_Disaggregate_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_Disaggregate_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_DiscardOverlapLabel_Text {
            get {
                return ResourceManager.GetString("Command_DiscardOverlapLabel_Text", resourceCulture);
            }
        }
        
        public static string Command_DiscardOverlapLabel_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_DiscardOverlapLabel_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_DiscardOverlapLabel_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_DiscardOverlapLabel_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_DragMap_KeyGesture {
            get {
                return ResourceManager.GetString("Command_DragMap_KeyGesture", resourceCulture);
            }
        }
        
        public static string Command_DragMap_Label {
            get {
                return ResourceManager.GetString("Command_DragMap_Label", resourceCulture);
            }
        }
        
        public static string Command_DragMap_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_DragMap_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_DragMap_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_DragMap_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_DriveRegionsTable_Label {
            get {
                return ResourceManager.GetString("Command_DriveRegionsTable_Label", resourceCulture);
            }
        }
        
        public static string Command_DriveRegionsTable_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_DriveRegionsTable_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_DriveRegionsTable_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_DriveRegionsTable_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_EnableOracleVersioning_Label {
            get {
                return ResourceManager.GetString("Command_EnableOracleVersioning_Label", resourceCulture);
            }
        }
        
        public static string Command_EnableOracleVersioning_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_EnableOracleVersioning_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_EnableOracleVersioning_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_EnableOracleVersioning_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_Enclose_KeyGesture {
            get {
                return ResourceManager.GetString("Command_Enclose_KeyGesture", resourceCulture);
            }
        }
        
        public static string Command_Enclose_Label {
            get {
                return ResourceManager.GetString("Command_Enclose_Label", resourceCulture);
            }
        }
        
        public static string Command_Enclose_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_Enclose_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_Enclose_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_Enclose_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_EraseOutsideTarget_Label {
            get {
                return ResourceManager.GetString("Command_EraseOutsideTarget_Label", resourceCulture);
            }
        }
        
        public static string Command_EraseOutsideTarget_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_EraseOutsideTarget_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_EraseOutsideTarget_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_EraseOutsideTarget_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_EraseTarget_Label {
            get {
                return ResourceManager.GetString("Command_EraseTarget_Label", resourceCulture);
            }
        }
        
        public static string Command_EraseTarget_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_EraseTarget_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_EraseTarget_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_EraseTarget_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_Exit_KeyGesture {
            get {
                return ResourceManager.GetString("Command_Exit_KeyGesture", resourceCulture);
            }
        }
        
        public static string Command_Exit_Label {
            get {
                return ResourceManager.GetString("Command_Exit_Label", resourceCulture);
            }
        }
        
        public static string Command_Exit_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_Exit_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_Exit_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_Exit_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_ExplorerPreferences_Label {
            get {
                return ResourceManager.GetString("Command_ExplorerPreferences_Label", resourceCulture);
            }
        }
        
        public static string Command_ExplorerPreferences_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_ExplorerPreferences_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_ExplorerPreferences_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_ExplorerPreferences_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_Export_Label {
            get {
                return ResourceManager.GetString("Command_Export_Label", resourceCulture);
            }
        }
        
        public static string Command_Export_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_Export_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_Export_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_Export_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_Filter_Label {
            get {
                return ResourceManager.GetString("Command_Filter_Label", resourceCulture);
            }
        }
        
        public static string Command_Filter_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_Filter_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_Filter_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_Filter_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_Find_KeyGesture {
            get {
                return ResourceManager.GetString("Command_Find_KeyGesture", resourceCulture);
            }
        }
        
        public static string Command_Find_Label {
            get {
                return ResourceManager.GetString("Command_Find_Label", resourceCulture);
            }
        }
        
        public static string Command_Find_MenuItemText {
            get {
                return ResourceManager.GetString("Command_Find_MenuItemText", resourceCulture);
            }
        }
        
        public static string Command_Find_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_Find_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_Find_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_Find_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_FindAddress_Label {
            get {
                return ResourceManager.GetString("Command_FindAddress_Label", resourceCulture);
            }
        }
        
        public static string Command_FindAddress_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_FindAddress_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_FindAddress_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_FindAddress_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_FindFrontSelection_KeyGesture {
            get {
                return ResourceManager.GetString("Command_FindFrontSelection_KeyGesture", resourceCulture);
            }
        }
        
        public static string Command_FindFrontSelection_Label {
            get {
                return ResourceManager.GetString("Command_FindFrontSelection_Label", resourceCulture);
            }
        }
        
        public static string Command_FindFrontSelection_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_FindFrontSelection_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_FindFrontSelection_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_FindFrontSelection_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_FindSelection_KeyGesture {
            get {
                return ResourceManager.GetString("Command_FindSelection_KeyGesture", resourceCulture);
            }
        }
        
        public static string Command_FindSelection_Label {
            get {
                return ResourceManager.GetString("Command_FindSelection_Label", resourceCulture);
            }
        }
        
        public static string Command_FindSelection_MenuItemText {
            get {
                return ResourceManager.GetString("Command_FindSelection_MenuItemText", resourceCulture);
            }
        }
        
        public static string Command_FindSelection_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_FindSelection_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_FindSelection_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_FindSelection_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_FitInWindow_Label {
            get {
                return ResourceManager.GetString("Command_FitInWindow_Label", resourceCulture);
            }
        }
        
        public static string Command_FitInWindow_MenuItemText {
            get {
                return ResourceManager.GetString("Command_FitInWindow_MenuItemText", resourceCulture);
            }
        }
        
        public static string Command_FitInWindow_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_FitInWindow_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_FitInWindow_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_FitInWindow_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_FrameProperties_Label {
            get {
                return ResourceManager.GetString("Command_FrameProperties_Label", resourceCulture);
            }
        }
        
        public static string Command_FrameProperties_MenuItemText {
            get {
                return ResourceManager.GetString("Command_FrameProperties_MenuItemText", resourceCulture);
            }
        }
        
        public static string Command_FrameProperties_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_FrameProperties_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_FrameProperties_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_FrameProperties_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_Geocode_Label {
            get {
                return ResourceManager.GetString("Command_Geocode_Label", resourceCulture);
            }
        }
        
        public static string Command_Geocode_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_Geocode_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_Geocode_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_Geocode_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_GetInfo_KeyGesture {
            get {
                return ResourceManager.GetString("Command_GetInfo_KeyGesture", resourceCulture);
            }
        }
        
        public static string Command_GetInfo_Label {
            get {
                return ResourceManager.GetString("Command_GetInfo_Label", resourceCulture);
            }
        }
        
        public static string Command_GetInfo_MenuText {
            get {
                return ResourceManager.GetString("Command_GetInfo_MenuText", resourceCulture);
            }
        }
        
        public static string Command_GetInfo_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_GetInfo_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_GetInfo_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_GetInfo_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string Command_GetMapBasicUtilities_Label {
            get {
                return ResourceManager.GetString("Command_GetMapBasicUtilities_Label", resourceCulture);
            }
        }
        
        public static string Command_GetMapBasicUtilities_ToolTip_Description {
            get {
                return ResourceManager.GetString("Command_GetMapBasicUtilities_ToolTip_Description", resourceCulture);
            }
        }
        
        public static string Command_GetMapBasicUtilities_ToolTip_Text {
            get {
                return ResourceManager.GetString("Command_GetMapBasicUtilities_ToolTip_Text", resourceCulture);
            }
        }
    }
}
