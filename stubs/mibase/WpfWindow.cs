// Stand-in for the host program (GIS application): the base class of its WPF windows.
using System.Windows;

namespace TeltaTro.MiPro.Base
{
    /// <summary>
    /// Base class of the host's WPF windows and dialogs.
    /// </summary>
    public class WpfWindow : Window
    {
    }
}
