// Stand-in for Syncfusion's DropDownMenuItem (paid licence, not used): a menu entry of a drop-down.
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
    public class DropDownMenuItem : MenuItem
    {
    }
}
