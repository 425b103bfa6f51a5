namespace TeltaTro.Engine
{
    using System.Windows;

    /// <summary>
    /// Represent an interface to access resources.
    /// </summary>
    public interface IResources
    {
        /// <summary>
        /// Looks up resName within the named resourceTable, not one global table.
        /// </summary>
        string GetTableString(string resourceTable, string resName);
    }
}
