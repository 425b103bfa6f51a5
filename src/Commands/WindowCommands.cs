using System.Windows.Input;

namespace TeltaTro.Commands
{
    using Properties = TeltaTro.Controls.Properties;

    /// <summary> Application command set for window-related actions.</summary>
    /// <remarks>Do not call Dispose on any of these commands.</remarks>
    public static class WindowCommands
    {
        #region Private Fields

        /// <summary>
        /// Each field is static readonly and is assigned exactly once, in the static constructor
        /// below. Every property getter returns that same single instance, which is why each one
        /// says not to call Dispose. Disposing one would affect every menu, ribbon or binding that
        /// uses it for the rest of the run.
        /// </summary>
        private static readonly MapBasicRunMenuCommand StatisticsWindowCopyCommand;
        private static readonly MapBasicRunMenuCommand NewBrowserWindowCommand;
        private static readonly MapBasicRunMenuCommand NewMapWindowCommand;
        private static readonly MapBasicRunMenuCommand NewLayoutWindowCommand;
        private static readonly MapBasicRunMenuCommand ThreeDWindowCommand;
        private static readonly MapBasicRunMenuCommand PrismWindowCommand;
        private static readonly MapBasicRunMenuCommand MapBasicWindowCommand;
        private static readonly MapBasicRunMenuCommand StatisticsWindowCommand;
        private static readonly MapBasicRunMenuCommand LegendWindowCommand;
        private static readonly MapBasicRunMenuCommand RedistrictWindowCommand;
        private static readonly MapBasicRunMenuCommand RedrawWindowCommand;
        private static readonly MapBasicRunMenuCommand RecoverWindowsCommand;
        private static readonly MapBasicRunMenuCommand CloneWindowCommand;
        private static readonly MapBasicRunMenuCommand CustomColorsCommand;
        private static readonly MapBasicRunMenuCommand InfoWindowCommand;
        private static readonly MapBasicRunMenuCommand MessageWindowCommand;
        private static readonly MapBasicRunMenuCommand RulerWindowCommand;
        private static readonly MapBasicRunMenuCommand WindowListCommand;
        private static readonly MapBasicRunMenuCommand ToolManagerCommand;
        private static readonly MapBasicRunMenuCommand TaskManagerCommand;
        private static readonly MapBasicRunMenuCommand ConnectionListCommand;
        private static readonly MapBasicRunMenuCommand ClearMsgWinCommand;
        private static readonly MapBasicRunMenuCommand LayerControlCommand;
        private static readonly MapBasicRunMenuCommand TableListCommand;
        private static readonly MapBasicRunMenuCommand WorkspaceExplorerCommand;
        private static readonly MapBasicRunMenuCommand StatusBarWindowCommand;
        #endregion

        #region Constructor
        /// <summary> Initializes all commands. </summary>
        static WindowCommands()
        {
            // Each command is built in one expression and its screen tip is made on the next line.
            // The object initializer has already run by then, so the tip is built after Text,
            // icons, tooltips and enabled state are set. Keep that order when adding a command, or
            // the tip is made before those values exist.
            ClearMsgWinCommand = new MapBasicRunMenuCommand((int)WindowCommandID.ClearMsgWin, "ClearMsgWin", null) { Text = Properties.Resources.Command_ClearMsgWin_Label, SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Application/clearMapbasicWindow_16x16.png", LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Application/clearMapbasicWindow_32x32.png", ToolTipDescription = Properties.Resources.Command_ClearMsgWin_ToolTip_Description, ToolTipText = Properties.Resources.Command_ClearMsgWin_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_AlwaysEnabled, EnableCommand = false, Category = Properties.Resources.Command_Category_WindowCommands };
            // Builds the tooltip shown for this command from the values set in the initializer
            // above.
            ClearMsgWinCommand.CreateScreenTip();
            // The shortcut is read from a localized resource string through
            // TeltaTroCommand.GetGesture. Changing a shortcut is a resource edit, not a code edit. A
            // gesture already used by another command in the application would clash.
            MapBasicWindowCommand = new MapBasicRunMenuCommand((int)WindowCommandID.MapBasicWindow, "MapBasicWindow", TeltaTroCommand.GetGesture(Properties.Resources.Command_MapBasicWindow_KeyGesture)) { Text = Properties.Resources.Command_MapBasicWindow_Label, SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/mapbasicWindow_16x16.png", LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/mapbasicWindow_32x32.png", ToolTipDescription = Properties.Resources.Command_MapBasicWindow_ToolTip_Description, ToolTipText = Properties.Resources.Command_MapBasicWindow_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_AlwaysEnabled, EnableCommand = true, Category = Properties.Resources.Command_Category_WindowCommands };
            MapBasicWindowCommand.CreateScreenTip();
            // This command and the others created with null have no keyboard shortcut:
            // StatusBarWindow, CustomColors, RecoverWindows, MessageWindow, RulerWindow and
            // ConnectionList.
            StatusBarWindowCommand = new MapBasicRunMenuCommand((int)WindowCommandID.StatusBarWindow, "StatusBarWindow", null) { Text = Properties.Resources.Command_StatusBarWindow_Label, SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/statusBar_16x16.png", LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/statusBar_32X32.png", ToolTipDescription = Properties.Resources.Command_StatusBarWindow_ToolTip_Description, ToolTipText = Properties.Resources.Command_StatusBarWindow_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_AlwaysEnabled, EnableCommand = true, Category = Properties.Resources.Command_Category_WindowCommands };
            StatusBarWindowCommand.CreateScreenTip();
            StatisticsWindowCommand = new MapBasicRunMenuCommand((int)WindowCommandID.StatisticsWindow, "StatisticsWindow", TeltaTroCommand.GetGesture(Properties.Resources.Command_StatisticsWindow_KeyGesture)) { Text = Properties.Resources.Command_StatisticsWindow_Label, SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/statsWindow_16x16.png", LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/statsWindow_32x32.png", ToolTipDescription = Properties.Resources.Command_StatisticsWindow_ToolTip_Description, ToolTipText = Properties.Resources.Command_StatisticsWindow_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_AlwaysEnabled, EnableCommand = true, Category = Properties.Resources.Command_Category_WindowCommands };
            StatisticsWindowCommand.CreateScreenTip();
            LegendWindowCommand = new MapBasicRunMenuCommand((int)WindowCommandID.LegendWindow, "LegendWindow", TeltaTroCommand.GetGesture(Properties.Resources.Command_LegendWindow_KeyGesture)) { Text = Properties.Resources.Command_LegendWindow_Label, SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/themeLegend_16x16.png", LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/themeLegend_32x32.png", ToolTipDescription = Properties.Resources.Command_LegendWindow_ToolTip_Description, ToolTipText = Properties.Resources.Command_LegendWindow_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_AlwaysEnabled, EnableCommand = true, Category = Properties.Resources.Command_Category_WindowCommands };
            LegendWindowCommand.CreateScreenTip();
            // Redistricter starts disabled and has its own disabled tooltip. Something outside
            // this class has to turn it on when it becomes usable.
            RedistrictWindowCommand = new MapBasicRunMenuCommand((int)WindowCommandID.RedistrictWindow, "RedistricterWindow", TeltaTroCommand.GetGesture(Properties.Resources.Command_RedistricterWindow_KeyGesture)) { Text = Properties.Resources.Command_RedistricterWindow_Label, SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Mapping/redistricter_16x16.png", LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Mapping/redistricter_32x32.png", ToolTipDescription = Properties.Resources.Command_RedistricterWindow_ToolTip_Description, ToolTipText = Properties.Resources.Command_RedistricterWindow_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_Disabled_Redistricter, EnableCommand = false, Category = Properties.Resources.Command_Category_WindowCommands };
            RedistrictWindowCommand.CreateScreenTip();
            // NewBrowserWindow and NewMapWindow start disabled with the need-open-table tooltip.
            // They are meant to be enabled once a table is open.
            NewBrowserWindowCommand = new MapBasicRunMenuCommand((int)WindowCommandID.NewBrowserWindow, "NewBrowserWindow", TeltaTroCommand.GetGesture(Properties.Resources.Command_NewBrowserWindow_KeyGesture)) { Text = Properties.Resources.Command_NewBrowserWindow_Label, SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Mapping/newBrowser_16x16.png", LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Mapping/newBrowser_32x32.png", ToolTipDescription = Properties.Resources.Command_NewBrowserWindow_ToolTip_Description, ToolTipText = Properties.Resources.Command_NewBrowserWindow_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_Disabled_NeedOpenTable, EnableCommand = false, Category = Properties.Resources.Command_Category_WindowCommands };
            NewBrowserWindowCommand.CreateScreenTip();
            CustomColorsCommand = new MapBasicRunMenuCommand((int)WindowCommandID.CustomColors, "CustomColors", null) { Text = Properties.Resources.Command_CustomColors_Label, SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Mapping/customColors_16x16.png", LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Mapping/customColors_32x32.png", ToolTipDescription = Properties.Resources.Command_CustomColors_ToolTip_Description, ToolTipText = Properties.Resources.Command_CustomColors_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_AlwaysEnabled, EnableCommand = true, Category = Properties.Resources.Command_Category_WindowCommands };
            CustomColorsCommand.CreateScreenTip();
            NewMapWindowCommand = new MapBasicRunMenuCommand((int)WindowCommandID.NewMapWindow, "NewMapWindow", TeltaTroCommand.GetGesture(Properties.Resources.Command_NewMapWindow_KeyGesture)) { Text = Properties.Resources.Command_NewMapWindow_Label, SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Mapping/newMap_16x16.png", LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Mapping/newMap_32x32.png", ToolTipDescription = Properties.Resources.Command_NewMapWindow_ToolTip_Description, ToolTipText = Properties.Resources.Command_NewMapWindow_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_Disabled_NeedOpenTable, EnableCommand = false, Category = Properties.Resources.Command_Category_WindowCommands };
            NewMapWindowCommand.CreateScreenTip();
            // NewLayoutWindow uses the same need-open-table disabled tooltip, but starts enabled.
            NewLayoutWindowCommand = new MapBasicRunMenuCommand((int)WindowCommandID.NewLayoutWindow, "NewLayoutWindow", TeltaTroCommand.GetGesture(Properties.Resources.Command_NewLayoutWindow_KeyGesture)) { Text = Properties.Resources.Command_NewLayoutWindow_Label, SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Layout/newLayoutPage_16x16.png", LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Layout/newLayoutPage_32x32.png", ToolTipDescription = Properties.Resources.Command_NewLayoutWindow_ToolTip_Description, ToolTipText = Properties.Resources.Command_NewLayoutWindow_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_Disabled_NeedOpenTable, EnableCommand = true, Category = Properties.Resources.Command_Category_WindowCommands };
            NewLayoutWindowCommand.CreateScreenTip();
            // ThreeDWindow and PrismWindow each start disabled and have their own disabled
            // tooltip. Their menu ids, 817 and 818, sit next to each other.
            ThreeDWindowCommand = new MapBasicRunMenuCommand((int)WindowCommandID.ThreeDWindow, "ThreeDWindow", TeltaTroCommand.GetGesture(Properties.Resources.Command_3DWindow_KeyGesture)) { Text = Properties.Resources.Command_ThreeDWindow_Label, SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Mapping/new3DMap_16x16.png", LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Mapping/new3DMap_32x32.png", ToolTipDescription = Properties.Resources.Command_ThreeDWindow_ToolTip_Description, ToolTipText = Properties.Resources.Command_ThreeDWindow_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_Disabled_ThreeDWindow, EnableCommand = false, Category = Properties.Resources.Command_Category_WindowCommands };
            ThreeDWindowCommand.CreateScreenTip();
            PrismWindowCommand = new MapBasicRunMenuCommand((int)WindowCommandID.PrismWindow, "PrismWindow", TeltaTroCommand.GetGesture(Properties.Resources.Command_PrismWindow_KeyGesture)) { Text = Properties.Resources.Command_PrismWindow_Label, SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Mapping/newPrismMap_16x16.png", LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Mapping/newPrismMap_32x32.png", ToolTipDescription = Properties.Resources.Command_PrismWindow_ToolTip_Description, ToolTipText = Properties.Resources.Command_PrismWindow_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_Disabled_PrismWindow, EnableCommand = false, Category = Properties.Resources.Command_Category_WindowCommands };
            PrismWindowCommand.CreateScreenTip();
            // RedrawWindow starts disabled, and its disabled tooltip says a front document window
            // is needed.
            RedrawWindowCommand = new MapBasicRunMenuCommand((int)WindowCommandID.RedrawWindow, "RedrawWindow", TeltaTroCommand.GetGesture(Properties.Resources.Command_RedrawWindow_KeyGesture)) { Text = Properties.Resources.Command_RedrawWindow_Label, SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/redrawWindows_16x16.png", LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/redrawWindows_32x32.png", ToolTipDescription = Properties.Resources.Command_RedrawWindow_ToolTip_Description, ToolTipText = Properties.Resources.Command_RedrawWindow_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_Disabled_NeedFrontDocumentWindow, EnableCommand = false, Category = Properties.Resources.Command_Category_WindowCommands };
            RedrawWindowCommand.CreateScreenTip();
            // RecoverWindows is enabled from the start, has no shortcut, and uses the
            // always-enabled disabled text.
            RecoverWindowsCommand = new MapBasicRunMenuCommand((int)WindowCommandID.RecoverWindows, "RecoverWindows", null) { Text = Properties.Resources.Command_RecoverWindows_Label, SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/recoverWindows_16x16.png", LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/recoverWindows_32x32.png", ToolTipDescription = Properties.Resources.Command_RecoverWindows_ToolTip_Description, ToolTipText = Properties.Resources.Command_RecoverWindows_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_AlwaysEnabled, EnableCommand = true, Category = Properties.Resources.Command_Category_WindowCommands };
            RecoverWindowsCommand.CreateScreenTip();
            InfoWindowCommand = new MapBasicRunMenuCommand((int)WindowCommandID.InfoWindow, "InfoWindow", TeltaTroCommand.GetGesture(Properties.Resources.Command_InfoWindow_KeyGesture)) { Text = Properties.Resources.Command_InfoWindow_Label, SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Mapping/infoTool_16x16.png", LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Mapping/infoTool_32x32.png", ToolTipDescription = Properties.Resources.Command_InfoWindow_ToolTip_Description, ToolTipText = Properties.Resources.Command_InfoWindow_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_AlwaysEnabled, EnableCommand = true, Category = Properties.Resources.Command_Category_WindowCommands };
            InfoWindowCommand.CreateScreenTip();
            MessageWindowCommand = new MapBasicRunMenuCommand((int)WindowCommandID.MessageWindow, "MessageWindow", null) { Text = Properties.Resources.Command_MessageWindow_Label, SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/messageWindow_16x16.png", LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/messageWindow_32x32.png", ToolTipDescription = Properties.Resources.Command_MessageWindow_ToolTip_Description, ToolTipText = Properties.Resources.Command_MessageWindow_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_AlwaysEnabled, EnableCommand = true, Category = Properties.Resources.Command_Category_WindowCommands };
            MessageWindowCommand.CreateScreenTip();
            RulerWindowCommand = new MapBasicRunMenuCommand((int)WindowCommandID.RulerWindow, "RulerWindow", null) { Text = Properties.Resources.Command_RulerWindow_Label, SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/ruler_16x16.png", LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/ruler_32x32.png", ToolTipDescription = Properties.Resources.Command_RulerWindow_ToolTip_Description, ToolTipText = Properties.Resources.Command_RulerWindow_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_AlwaysEnabled, EnableCommand = true, Category = Properties.Resources.Command_Category_WindowCommands };
            RulerWindowCommand.CreateScreenTip();
            WindowListCommand = new MapBasicRunMenuCommand((int)WindowCommandID.WindowList, "WindowList", TeltaTroCommand.GetGesture(Properties.Resources.Command_WindowList_KeyGesture)) { Text = Properties.Resources.Command_WindowList_Label, SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/windowList_16x16.png", LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/windowList_32x32.png", ToolTipDescription = Properties.Resources.Command_WindowList_ToolTip_Description, ToolTipText = Properties.Resources.Command_WindowList_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_AlwaysEnabled, EnableCommand = true, Category = Properties.Resources.Command_Category_WindowCommands };
            WindowListCommand.CreateScreenTip();
            ToolManagerCommand = new MapBasicRunMenuCommand((int)WindowCommandID.ToolManager, "ToolManager", TeltaTroCommand.GetGesture(Properties.Resources.Command_ToolManager_KeyGesture)) { Text = Properties.Resources.Command_ToolManager_Label, SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/toolManager_16x16.png", LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/toolManager_32x32.png", ToolTipDescription = Properties.Resources.Command_ToolManager_ToolTip_Description, ToolTipText = Properties.Resources.Command_ToolManager_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_AlwaysEnabled, EnableCommand = true, Category = Properties.Resources.Command_Category_WindowCommands };
            ToolManagerCommand.CreateScreenTip();
            TaskManagerCommand = new MapBasicRunMenuCommand((int)WindowCommandID.TaskManager, "TaskManager", TeltaTroCommand.GetGesture(Properties.Resources.Command_TaskManager_KeyGesture)) { Text = Properties.Resources.Command_TaskManager_Label, SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/tasksWindow_16x16.png", LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/tasksWindow_32x32.png", ToolTipDescription = Properties.Resources.Command_TaskManager_ToolTip_Description, ToolTipText = Properties.Resources.Command_TaskManager_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_AlwaysEnabled, EnableCommand = true, Category = Properties.Resources.Command_Category_WindowCommands };
            TaskManagerCommand.CreateScreenTip();
            ConnectionListCommand = new MapBasicRunMenuCommand((int)WindowCommandID.ConnectionList, "ConnectionList", null) { Text = Properties.Resources.Command_ConnectionList_Label, SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/connectionsWindow_16x16.png", LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/connectionsWindow_32x32.png", ToolTipDescription = Properties.Resources.Command_ConnectionList_ToolTip_Description, ToolTipText = Properties.Resources.Command_ConnectionList_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_AlwaysEnabled, EnableCommand = true, Category = Properties.Resources.Command_Category_WindowCommands };
            ConnectionListCommand.CreateScreenTip();
            // TableList has menu id 1738, outside the 6xx and 8xx ranges the other window commands
            // use. The large icon file name starts with a capital T, unlike the small one.
            TableListCommand = new MapBasicRunMenuCommand((int)WindowCommandID.TableList, "TableList", TeltaTroCommand.GetGesture(Properties.Resources.Command_TableList_KeyGesture)) { Text = Properties.Resources.Command_TableList_Label, SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/tableList_16x16.png", LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/TableList_32x32.png", ToolTipDescription = Properties.Resources.Command_TableList_ToolTip_Description, ToolTipText = Properties.Resources.Command_TableList_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_AlwaysEnabled, EnableCommand = true, Category = Properties.Resources.Command_Category_WindowCommands };
            TableListCommand.CreateScreenTip();
            LayerControlCommand = new MapBasicRunMenuCommand((int)WindowCommandID.LayerControl, "LayerControl", TeltaTroCommand.GetGesture(Properties.Resources.Command_LayerControl_KeyGesture)) { Text = Properties.Resources.Command_LayerControl_Label, SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Mapping/layerControl_16x16.png", LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Mapping/layerControl_32x32.png", ToolTipDescription = Properties.Resources.Command_LayerControl_ToolTip_Description, ToolTipText = Properties.Resources.Command_LayerControl_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_AlwaysEnabled, EnableCommand = true, Category = Properties.Resources.Command_Category_WindowCommands };
            LayerControlCommand.CreateScreenTip();
            WorkspaceExplorerCommand = new MapBasicRunMenuCommand((int)WindowCommandID.WorkspaceExplorer, "WorkspaceExplorer", TeltaTroCommand.GetGesture(Properties.Resources.Command_WorkspaceExplorer_KeyGesture)) { Text = Properties.Resources.Command_WorkspaceExplorer_Label, SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/workspaceExplorerWindow_16x16.png", LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Window/workspaceExplorerWindow_32x32.png", ToolTipDescription = Properties.Resources.Command_WorkspaceExplorer_ToolTip_Description, ToolTipText = Properties.Resources.Command_WorkspaceExplorer_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_AlwaysEnabled, EnableCommand = true, Category = Properties.Resources.Command_Category_WindowCommands };
            WorkspaceExplorerCommand.CreateScreenTip();
            // CloneWindow sets MenuItemText in addition to Text, so its menu entry can read
            // differently from its button label. It starts enabled, but has its own
            // need-cloneable-window disabled tooltip.
            CloneWindowCommand = new MapBasicRunMenuCommand((int)WindowCommandID.CloneWindow, "CloneWindow", TeltaTroCommand.GetGesture(Properties.Resources.Command_CloneWindow_KeyGesture)) { Text = Properties.Resources.Command_CloneWindow_Label, MenuItemText = Properties.Resources.Command_CloneWindow_MenuItemText, SmallIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Mapping/CloneMap_16x16.png", LargeIcon = "pack://application:,,,/TeltaTro.StyleResources;component/Images/Mapping/CloneMap_32x32.png", ToolTipDescription = Properties.Resources.Command_CloneWindow_ToolTip_Description, ToolTipText = Properties.Resources.Command_CloneWindow_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_NeedCloneableWindow, EnableCommand = true, Category = Properties.Resources.Command_Category_WindowCommands };
            CloneWindowCommand.CreateScreenTip();
            // StatisticsWindowCopy is the only command here with no SmallIcon or LargeIcon. Any
            // place that shows it must cope with a missing image. It also sets MenuItemText, and
            // it starts disabled while using the always-enabled disabled text.
            StatisticsWindowCopyCommand = new MapBasicRunMenuCommand((int)WindowCommandID.StatisticsWindowCopy, "StatisticsWindowCopy", TeltaTroCommand.GetGesture(Properties.Resources.Command_StatisticsWindowCopy_KeyGesture)) { Text = Properties.Resources.Command_StatisticsWindowCopy_Label, MenuItemText = Properties.Resources.Command_StatisticsWindowCopy_MenuText, ToolTipDescription = Properties.Resources.Command_StatisticsWindowCopy_ToolTip_Description, ToolTipText = Properties.Resources.Command_StatisticsWindowCopy_ToolTip_Text, ToolTipDisabledText = Properties.Resources.Command_AlwaysEnabled, EnableCommand = false, Category = Properties.Resources.Command_Category_WindowCommands };
            // This is the last command built. When the static constructor returns, every field
            // above has been assigned, so no property getter can return null.
            StatisticsWindowCopyCommand.CreateScreenTip();
        }
        #endregion

        #region Exposed Window Commands

        /// <summary> ClearMsgWin command enables the user to clear the Message Window.</summary>
        /// <remarks>Do not call Dispose on this command.</remarks>
        public static TeltaTroCommand ClearMsgWin
        {
            // Exposed as the base type TeltaTroCommand, so callers only see the general command
            // surface. The instance is still the shared MapBasicRunMenuCommand created in the
            // static constructor.
            get { return ClearMsgWinCommand; }
        }

        /// <summary> MapBasicWindow command enables the user to manage the MapBasic application window. </summary>
        /// <remarks>Do not call Dispose on this command.</remarks>
        public static TeltaTroCommand MapBasicWindow
        {
            get { return MapBasicWindowCommand; }
        }

        /// <summary> StatisticsWindow command enables the user to calculate statistics about a table's column.</summary>
        /// <remarks>Do not call Dispose on this command.</remarks>
        public static TeltaTroCommand StatisticsWindow
        {
            // StatisticsWindow (id 836) and StatisticsWindowCopy (id 2301) are separate commands
            // with separate shortcut resources.
            get { return StatisticsWindowCommand; }
        }

        /// <summary> LegendWindow command enables the user to show a legend for a thematic layer.</summary>
        /// <remarks>Do not call Dispose on this command.</remarks>
        public static TeltaTroCommand LegendWindow
        {
            get { return LegendWindowCommand; }
        }

        /// <summary> RedistrictWindow command enables the user to redistrict a selection based on values in a column.</summary>
        /// <remarks>Do not call Dispose on this command.</remarks>
        public static TeltaTroCommand RedistrictWindow
        {
            get { return RedistrictWindowCommand; }
        }

        /// <summary> NewBrowserWindow command enables the user to open a new browser window containing the selected data.</summary>
        /// <remarks>Do not call Dispose on this command.</remarks>
        public static TeltaTroCommand NewBrowserWindow
        {
            get { return NewBrowserWindowCommand; }
        }

        /// <summary> NewMapWindow command enables the user to open a new map window containing the selected data.</summary>
        /// <remarks>Do not call Dispose on this command.</remarks>
        public static TeltaTroCommand NewMapWindow
        {
            get { return NewMapWindowCommand; }
        }

        /// <summary> NewLayoutWindow command enables the user to open a new window containing a new layout object.</summary>
        /// <remarks>Do not call Dispose on this command.</remarks>
        public static TeltaTroCommand NewLayoutWindow
        {
            get { return NewLayoutWindowCommand; }
        }

        /// <summary> ThreeDWindow command enables the user to open the current window using the 3D Map renderer.</summary>
        /// <remarks>Do not call Dispose on this command.</remarks>
        public static TeltaTroCommand ThreeDWindow
        {
            get { return ThreeDWindowCommand; }
        }

        /// <summary> PrismWindow command enables the user to open the current window using the Prism Map renderer.</summary>
        /// <remarks>Do not call Dispose on this command.</remarks>
        public static TeltaTroCommand PrismWindow
        {
            get { return PrismWindowCommand; }
        }

        /// <summary> RecoverWindows command enables the user to recover closed windows.</summary>
        /// <remarks>Do not call Dispose on this command.</remarks>
        public static TeltaTroCommand RecoverWindows
        {
            // Returns the shared RecoverWindows instance. Like every getter here, repeated calls
            // give the same object, so state changes such as enabling are seen by all users.
            get { return RecoverWindowsCommand; }
        }

        /// <summary> CloneWindow command enables the user to open a new copy of the current window.</summary>
        /// <remarks>Do not call Dispose on this command.</remarks>
        public static TeltaTroCommand CloneWindow
        {
            // Returns the shared CloneWindow instance, which starts enabled.
            get { return CloneWindowCommand; }
        }

        /// <summary> RedrawWindow command enables the user to fully redraw the current Map window.</summary>
        /// <remarks>Do not call Dispose on this command.</remarks>
        public static TeltaTroCommand RedrawWindow
        {
            get { return RedrawWindowCommand; }
        }

        /// <summary> InfoWindow command enables the user to display feature attributes in the Info Window.</summary>
        /// <remarks>Do not call Dispose on this command.</remarks>
        public static TeltaTroCommand InfoWindow
        {
            get { return InfoWindowCommand; }
        }

        /// <summary> MessageWindow command enables the user to show the Message Window.</summary>
        /// <remarks>Do not call Dispose on this command.</remarks>
        public static TeltaTroCommand MessageWindow
        {
            get { return MessageWindowCommand; }
        }

        /// <summary> RulerWindow command enables the user to measure distances along a path.</summary>
        /// <remarks>Do not call Dispose on this command.</remarks>
        public static TeltaTroCommand RulerWindow
        {
            get { return RulerWindowCommand; }
        }

        /// <summary> WindowList command enables the user to activate a document window from a list.</summary>
        /// <remarks>Do not call Dispose on this command.</remarks>
        public static TeltaTroCommand WindowList
        {
            get { return WindowListCommand; }
        }

        /// <summary> ToolManager command enables the user to access the Tool Manager dialog.</summary>
        /// <remarks>Do not call Dispose on this command.</remarks>
        public static TeltaTroCommand ToolManager
        {
            get { return ToolManagerCommand; }
        }

        /// <summary> TaskManager command enables the user to access the Task Manager dialog.</summary>
        /// <remarks>Do not call Dispose on this command.</remarks>
        public static TeltaTroCommand TaskManager
        {
            get { return TaskManagerCommand; }
        }

        /// <summary> ConnectionList command enables the user to access the Connection list manager.</summary>
        /// <remarks>Do not call Dispose on this command.</remarks>
        public static TeltaTroCommand ConnectionList
        {
            get { return ConnectionListCommand; }
        }

        /// <summary> LayerControl command enables the user to show/hide layers in the Current Mapper.</summary>
        /// <remarks>Do not call Dispose on this command.</remarks>
        public static TeltaTroCommand LayerControl
        {
            get { return LayerControlCommand; }
        }

        /// <summary> TableList command enables the user to access the open tables manager.</summary>
        /// <remarks>Do not call Dispose on this command.</remarks>
        public static TeltaTroCommand TableList
        {
            get { return TableListCommand; }
        }

        /// <summary> WorkspaceExplorer command enables the user to manage workspaces and the focus mapper.</summary>
        /// <remarks>Do not call Dispose on this command.</remarks>
        public static TeltaTroCommand WorkspaceExplorer
        {
            get { return WorkspaceExplorerCommand; }
        }

        /// <summary> StatusBarWindow command enables the user to show the status bar window.</summary>
        /// <remarks>Do not call Dispose on this command.</remarks>
        public static TeltaTroCommand StatusBarWindow
        {
            get { return StatusBarWindowCommand; }
        }

        /// <summary>
        /// CustomColors has no documentation comment, unlike its neighbours. It follows the same
        /// rule: it returns the shared instance, which must not be disposed. It has no shortcut and
        /// starts enabled.
        /// </summary>
        public static TeltaTroCommand CustomColors
        {
            get { return CustomColorsCommand; }
        }

        /// <summary> StatisticsWindowCopy command enables the user to copy stats from a column to a variable.</summary>
        /// <remarks>Do not call Dispose on this command.</remarks>
        public static TeltaTroCommand StatisticsWindowCopy
        {
            // Returns the shared StatisticsWindowCopy instance, the one command here without
            // icons.
            get { return StatisticsWindowCopyCommand; }
        }
        #endregion

        /// <summary>
        /// Builds a bare command from an id, a name and an optional gesture. Unlike the commands
        /// above, it sets no Text, icons, tooltips, category or enabled state, and it does not call
        /// CreateScreenTip. Callers must set those themselves. The desc argument is not used in the
        /// body.
        /// </summary>
        internal static MapBasicRunMenuCommand CreateCommand(string desc, string name, int id, InputGesture keyGesture)
        {
            // A new collection is made on every call, so commands built here never share a gesture
            // list.
            var gestures = new InputGestureCollection();
            // A null gesture leaves the collection empty, so the command has no shortcut.
            if (keyGesture != null)
                gestures.Add(keyGesture);
            // This overload takes a gesture collection. The constructor calls in the static
            // constructor pass a single gesture or null instead.
            return new MapBasicRunMenuCommand(id, name, gestures);
        }
    }
}
