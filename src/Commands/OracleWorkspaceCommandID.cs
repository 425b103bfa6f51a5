namespace TeltaTro.Commands
{
    using TeltaTro.Controls;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// OracleCommands
    /// </summary>
    [Command(typeof(OracleWorkspaceCommands))]
    public enum OracleWorkspaceCommandID
    {
        /// <summary>
        /// Create the Oracle Workspace Version
        /// </summary>
        CreateWorkspace = 1804,

        /// <summary>
        /// Delete the Oracle Workspace Version
        /// </summary>
        DeleteWorkspace = 1805,

        /// <summary>
        /// Enables Oracle Version Management on selected table
        /// </summary>
        EnableOracleVersioning = 1806,

        /// <summary>
        /// Disable Oracle Version Management on selected tables
        /// </summary>
        DisableOracleVersioning = 1807,

        /// <summary>
        /// Because Oracle Version Management isn't workspace specific, the User needs to be aware 
        /// of updates in other Workspaces, which they can do with this command.
        /// </summary>
        MergeTable = 1808,

        /// <summary>
        /// Refreshing an Oracle table updates the TeltaTro metadata associated with the table. 
        /// This can be beneficial once table structure changes have been made to a table in the Oracle Spatial database.
        /// </summary>
        RefreshOracleTable = 1809
    }
}
