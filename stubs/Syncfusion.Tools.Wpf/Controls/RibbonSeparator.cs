// Stand-in for Syncfusion's RibbonSeparator (paid licence, not used): a thin vertical line between
// buttons. Its look is in Themes/Generic.xaml.
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
    public class RibbonSeparator : Separator
    {
        static RibbonSeparator()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RibbonSeparator), new FrameworkPropertyMetadata(typeof(RibbonSeparator)));
        }
    }
}
