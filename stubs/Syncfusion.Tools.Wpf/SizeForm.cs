// Stand-in for Syncfusion's SizeForm (paid licence, not used): the forms a ribbon button is shown in.
namespace Syncfusion.Windows.Tools
{
    /// <summary>
    /// How a <see cref="Controls.RibbonButton"/> is shown.
    /// </summary>
    public enum SizeForm
    {
        /// <summary>Icon and label side by side.</summary>
        Small,

        /// <summary>Icon only.</summary>
        ExtraSmall
    }
}
