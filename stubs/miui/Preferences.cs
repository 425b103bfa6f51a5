// Stand-in for the host program (GIS application): its preferences, holding their defaults.
namespace TeltaTro.MiPro.Preferences
{
    public class WorkspaceExplorerPrefs
    {
        public bool ShowMaps { get; set; } = true;
        public bool ShowTables { get; set; } = true;
        public bool ShowWindows { get; set; } = true;
        public bool ShowConnections { get; set; } = true;
        public bool RememberSectionHeights { get; set; } = true;
        public string MapsHeight { get; set; } = "Auto";
        public string TablesHeight { get; set; } = "Auto";
        public string WindowsHeight { get; set; } = "Auto";
        public string ConnectionsHeight { get; set; } = "Auto";
        public bool ShowToolWindows { get; set; }
        public bool ShowTaskId { get; set; }
        public bool ShowTaskWindow { get; set; } = true;
        public bool ShowTaskCompleteNotification { get; set; } = true;
        public int TaskSortColumn { get; set; }
        public int TaskSortDirection { get; set; }
        public bool MapBasicOldCtrlKeyBehavior { get; set; }
        public bool MapBasicSyntaxHighlight { get; set; } = true;
    }

    public class RibbonPrefs
    {
        public int TabTrackingType { get; set; }
        public bool LoadOnStartup { get; set; } = true;
        public bool SaveOnExit { get; set; } = true;
        public bool HideKeyTip { get; set; }
    }

    public class DockingPrefs
    {
        public bool LoadOnStartup { get; set; } = true;
        public bool SaveOnExit { get; set; } = true;
    }

    public class WindowPrefs
    {
        public bool ShowRibbonInFloatingMode { get; set; } = true;
    }

    public class LayoutWindowPrefs : WindowPrefs
    {
        public bool EnableSingleClickDeactivation { get; set; }
    }

    public class WorkspacePrefs
    {
        public bool DocWindowPropertiesChanged { get; set; }
        public bool AutoSaveWorkspaceState { get; set; }
        public uint AutoSaveWorkspaceTime { get; set; } = 10;
        public bool BackupWorkspace { get; set; }
        public bool WriteToolWindowsToWorkspace { get; set; } = true;
        public bool SaveWorkspaceInteractive { get; set; }
        public int SaveWorkspaceInteractiveOption { get; set; }
    }

    /// <summary>
    /// The preferences of the running session.
    /// </summary>
    public class SessionPrefs
    {
        /// <summary>
        /// The stand-in keeps no session copy of the workspace preferences: nothing reads it.
        /// </summary>
        public void UpdateWorkSpaceSessionPreference(WorkspacePrefs workspacePrefs)
        {
        }
    }

    /// <summary>
    /// The host's preferences.
    /// </summary>
    public static class ProPrefs
    {
        public static WorkspaceExplorerPrefs WorkspaceExplorer { get; } = new WorkspaceExplorerPrefs();
        public static RibbonPrefs Ribbon { get; } = new RibbonPrefs();
        public static DockingPrefs Docking { get; } = new DockingPrefs();
        public static WindowPrefs MapWindow { get; } = new WindowPrefs();
        public static WindowPrefs BrowserWindow { get; } = new WindowPrefs();
        public static LayoutWindowPrefs LayoutWindow { get; } = new LayoutWindowPrefs();
        public static WindowPrefs RedistricterWindow { get; } = new WindowPrefs();
        public static WorkspacePrefs WorkspacePreferences { get; } = new WorkspacePrefs();
        public static SessionPrefs SessionPreferences { get; } = new SessionPrefs();
    }
}
