namespace TeltaTro.Commands
{
    /// <summary>
    /// Menu ids of the window list's context menu commands.
    /// </summary>
    [Command(typeof(WindowListCommands))]
    public enum WindowListCommandID
    {
        SelectAllOfType = 3001,
        HideSelectedWindow = 3002,
        ActivateSelectedWindow = 3003,
        CloseSelectedWindow = 3004,
        RenameSelectedWindow = 3005,
        CloneSelectedWindow = 3006
    }
}
