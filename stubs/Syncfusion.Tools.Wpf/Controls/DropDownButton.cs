// Stand-in for Syncfusion's DropDownButton (paid licence, not used): a button that shows its items
// in a drop-down while IsDropDownOpen. Its look is in Themes/Generic.xaml.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Syncfusion.Windows.Tools.Controls
{
    public class DropDownButton : ItemsControl
    {
        public static readonly DependencyProperty SmallIconProperty =
            DependencyProperty.Register("SmallIcon", typeof(ImageSource), typeof(DropDownButton));

        public static readonly DependencyProperty LargeIconProperty =
            DependencyProperty.Register("LargeIcon", typeof(ImageSource), typeof(DropDownButton));

        public static readonly DependencyProperty IsDropDownOpenProperty =
            DependencyProperty.Register("IsDropDownOpen", typeof(bool), typeof(DropDownButton),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        static DropDownButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DropDownButton), new FrameworkPropertyMetadata(typeof(DropDownButton)));
        }

        /// <summary>
        /// A click on an item in the drop-down closes it.
        /// </summary>
        public DropDownButton()
        {
            AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(OnItemClick));
            AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(OnItemClick));
        }

        public ImageSource SmallIcon
        {
            get { return (ImageSource)GetValue(SmallIconProperty); }
            set { SetValue(SmallIconProperty, value); }
        }

        public ImageSource LargeIcon
        {
            get { return (ImageSource)GetValue(LargeIconProperty); }
            set { SetValue(LargeIconProperty, value); }
        }

        public bool IsDropDownOpen
        {
            get { return (bool)GetValue(IsDropDownOpenProperty); }
            set { SetValue(IsDropDownOpenProperty, value); }
        }

        private void OnItemClick(object sender, RoutedEventArgs e)
        {
            // The button parts of the template raise Click too; those leave the drop-down alone.
            var source = e.OriginalSource as FrameworkElement;
            if (source != null && source.TemplatedParent != this)
            {
                IsDropDownOpen = false;
            }
        }
    }
}
