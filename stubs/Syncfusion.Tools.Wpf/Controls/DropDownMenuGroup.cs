// Stand-in for Syncfusion's DropDownMenuGroup (paid licence, not used): a group of items listed
// in a drop-down.
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
    public class DropDownMenuGroup : ItemsControl
    {
    }
}
