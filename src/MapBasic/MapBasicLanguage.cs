using System.Windows;
using System.Windows.Media;

namespace MapBasic
{
    /// <summary>
    /// EditControl implementation for MapBasic.
    /// </summary>
    internal class MapBasicLanguage : Syncfusion.Windows.Edit.ProceduralLanguageBase
    {
        #region Constructor

        /// <summary>
        /// Constructs a new instance of this object and bind the EditControl to it.
        /// </summary>
        /// <param name="control">A reference to the EditControl that uses this MapBasicLanguage object as an editing core.</param>
        internal MapBasicLanguage(Syncfusion.Windows.Edit.EditControl control)
            : base(control)
        {
            // Only the display name, file extension and foreground are set here; IntelliSense and
            // outlining are switched off, so the editor offers neither completion lists nor
            // collapsible blocks for this language.
            this.Name = "MapBasic";
            this.FileExtension = "mb";
            this.SupportsIntellisense = false;
            this.SupportsOutlining = false;
            this.TextForeground = System.Windows.Media.Brushes.Black;
        }
        #endregion
    }
}
