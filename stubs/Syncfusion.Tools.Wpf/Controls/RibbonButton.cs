// Stand-in for Syncfusion's RibbonButton (paid licence, not used): a button showing its icon and
// label at its SizeForm, which can be shown as selected and can toggle. Its look is in Themes/Generic.xaml.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Syncfusion.Windows.Tools;

namespace Syncfusion.Windows.Tools.Controls
{
    public class RibbonButton : Button
    {
        public static readonly DependencyProperty LabelProperty =
            DependencyProperty.Register("Label", typeof(string), typeof(RibbonButton));

        public static readonly DependencyProperty SmallIconProperty =
            DependencyProperty.Register("SmallIcon", typeof(ImageSource), typeof(RibbonButton));

        public static readonly DependencyProperty SizeFormProperty =
            DependencyProperty.Register("SizeForm", typeof(SizeForm), typeof(RibbonButton));

        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(RibbonButton));

        public static readonly DependencyProperty IsToggleProperty =
            DependencyProperty.Register("IsToggle", typeof(bool), typeof(RibbonButton));

        static RibbonButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RibbonButton), new FrameworkPropertyMetadata(typeof(RibbonButton)));
        }

        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        public ImageSource SmallIcon
        {
            get { return (ImageSource)GetValue(SmallIconProperty); }
            set { SetValue(SmallIconProperty, value); }
        }

        /// <summary>
        /// Small shows the icon and the label (a TextBlock named "label" in the template);
        /// ExtraSmall shows the icon only.
        /// </summary>
        public SizeForm SizeForm
        {
            get { return (SizeForm)GetValue(SizeFormProperty); }
            set { SetValue(SizeFormProperty, value); }
        }

        /// <summary>
        /// Shows the button highlighted, e.g. for the active tool.
        /// </summary>
        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        /// <summary>
        /// A toggle button flips IsSelected when clicked, before its command runs.
        /// </summary>
        public bool IsToggle
        {
            get { return (bool)GetValue(IsToggleProperty); }
            set { SetValue(IsToggleProperty, value); }
        }

        protected override void OnClick()
        {
            if (IsToggle)
                IsSelected = !IsSelected;
            base.OnClick();
        }
    }
}
