// Stand-in for Syncfusion's ScreenTip (paid licence, not used): a tooltip with a Description, which
// the library reads as the label of the control it is set on.
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
    public class ScreenTip : ToolTip
    {
        public string Description { get; set; }
    }
}
