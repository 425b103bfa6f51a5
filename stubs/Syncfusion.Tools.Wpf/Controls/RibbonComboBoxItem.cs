// Stand-in for Syncfusion's RibbonComboBoxItem (paid licence, not used): an item of a RibbonComboBox.
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
    public class RibbonComboBoxItem : ComboBoxItem
    {
    }
}
