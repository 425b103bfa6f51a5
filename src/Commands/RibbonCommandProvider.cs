namespace TeltaTro.Commands
{
    using Syncfusion.Windows.Tools.Controls;

    /// <summary>
    /// A ribbon button that shows a registered ribbon command; the mini toolbars show clones of it
    /// (see <see cref="CloneManager"/>).
    /// </summary>
    public class RibbonCommandProvider : RibbonButton
    {
    }
}
