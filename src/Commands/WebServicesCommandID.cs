namespace TeltaTro.Commands
{
    /// <summary>
    ///     WebServicesCommandID object
    /// </summary>
    [Command(typeof(WebServicesCommands))]
    public enum WebServicesCommandID
    {
        /// <summary>
        /// Create a WMS table.
        /// </summary>
        OpenWms = 118,

        /// <summary>
        /// Create a WFS table.
        /// </summary>
        OpenWfs = 119,

        /// <summary>
        /// Create a WMTS table.
        /// </summary>
        OpenWmts = 120,

        /// <summary>
        /// Edit the properties of a WMS table.
        /// </summary>
        WmsProps = 421,

        /// <summary>
        /// Refresh a WFS table.
        /// </summary>
        WfsRefresh = 422,

        /// <summary>
        /// Edit the properties of a WFS table.
        /// </summary>
        WfsProps = 423,

        /// <summary>
        /// Edit the properties of a WMTS table.
        /// </summary>
        WmtsProps = 427,

        /// <summary>
        /// Server list for server drop down which contains connection information
        /// </summary>
        ServerList = 236
    }
}
