// Stand-in for Syncfusion's ButtonPanel (paid licence, not used): a row of ribbon controls.
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
    public class ButtonPanel : StackPanel
    {
        public ButtonPanel()
        {
            Orientation = Orientation.Horizontal;
        }
    }
}
