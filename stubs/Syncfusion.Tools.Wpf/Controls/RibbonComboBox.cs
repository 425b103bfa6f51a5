// Stand-in for Syncfusion's RibbonComboBox (paid licence, not used): a combo box whose items are
// RibbonComboBoxItems.
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
    public class RibbonComboBox : ComboBox
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RibbonComboBoxItem();
        }
    }
}
