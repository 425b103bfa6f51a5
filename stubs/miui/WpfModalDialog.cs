// Stand-in for the host program (GIS application): the base class of its modal dialogs.
namespace TeltaTro.MiPro.Base
{
    /// <summary>
    /// Base class of the host's modal dialogs.
    /// </summary>
    public class WpfModalDialog : WpfWindow
    {
    }
}
