namespace TeltaTro.Commands
{
    /// <summary>
    /// Menu ids of the preference commands.
    /// </summary>
    [Command(typeof(PreferenceCommands))]
    public enum PreferenceCommandID
    {
        LayoutPreferences = 221,
        WorkspacePreferences = 225,
        MapBasicWindowPreferences = 226,
        ExplorerPreferences = 227,
        WindowStatePreferences = 228
    }
}
