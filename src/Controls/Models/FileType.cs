namespace TeltaTro.Controls.Models
{
    /// <summary>
    /// The kind of a file in the host's recently used list, as the list's number gives it.
    /// </summary>
    public enum FileType
    {
        TableAccess,
        MapWorkspace,
        Application
    }
}
