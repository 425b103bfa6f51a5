/*
 * Hosts the mini toolbar customization editor and provides a converter that tags list entries with
 * their position. The constructor gets the view model for the customization type from
 * DefaultMiniToolBarInstanceProvider, gives it the running application instance and makes it the
 * data context. The view model's Init runs later, on Loaded, once the visual tree exists.
 */
using Syncfusion.Windows.Tools.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace TeltaTro.Controls
{
    /// <summary>
    /// Interaction logic for Mapper Tool Bar Customization Control.
    /// </summary>
    public partial class MiniToolBarCustomizationControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MiniToolBarCustomizationControl" /> class.
        /// </summary>
        /// <param name="customizationType">Type of the customization.</param>
        public MiniToolBarCustomizationControl(MiniToolBarCustomizationType customizationType)
        {
            InitializeComponent();
            var instanceProvider = new DefaultMiniToolBarInstanceProvider();
            ViewModel = instanceProvider.GetViewModelInstance(customizationType);
            ViewModel.TeltaTroApplication = TeltaTro.Types.GartaTixApplication.ApplicationInstance;
            DataContext = ViewModel;
            Loaded += MiniToolBarCustomizationControl_Loaded;
        }

        public MiniToolBarCustomizationViewModel ViewModel { get; private set; }

        private void MiniToolBarCustomizationControl_Loaded(object sender, RoutedEventArgs e)
        {
            ViewModel.Init();
        }

        /// <summary>
        /// Return is marked handled here and in KeyUp, so Enter pressed in the name box does not
        /// reach handlers further along the routed event path, unless they ask for handled events
        /// too.
        /// </summary>
        private void TxtCustomizationName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
            }
        }

        private void TxtCustomizationName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
            }
        }
    }

    /// <summary>
    /// Expects three bound values: the ListBox or ComboBox, one of its item containers, and a tag
    /// string. It returns the tag followed by the container's index, so tag "Btn" on the third
    /// ListBoxItem gives "Btn2".
    /// </summary>
    public class ItemsControlIndexConverter : IMultiValueConverter
    {
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var indexedTag = string.Empty;

            // Any other value count or control type, a null container or an empty tag returns an
            // empty string. A container the control does not own gets index -1, giving for example
            // "Btn-1".
            if (values.Length == 3)
            {
                if (values[0] is ListBox)
                {
                    var lb = values[0] as ListBox;
                    var item = values[1] as ListBoxItem;
                    var itemTag = values[2] as string;

                    if (item != null && !string.IsNullOrEmpty(itemTag))
                    {
                        int index = lb.ItemContainerGenerator.IndexFromContainer(item);
                        indexedTag = itemTag + index;
                    }
                }
                else if (values[0] is ComboBox)
                {
                    var cmb = values[0] as ComboBox;
                    var item = values[1] as ComboBoxItem;
                    var itemTag = values[2] as string;

                    if (item != null && !string.IsNullOrEmpty(itemTag))
                    {
                        var index = cmb.ItemContainerGenerator.IndexFromContainer(item);
                        indexedTag = itemTag + index;
                    }
                }
            }
            return indexedTag;
        }

        /// <summary>
        /// The binding is one-way only, so converting a tag back is unsupported.
        /// </summary>
        public object[] ConvertBack(object value, System.Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
