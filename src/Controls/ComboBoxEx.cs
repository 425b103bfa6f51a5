using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using TeltaTro.StyleResources;

namespace TeltaTro.Controls
{
    /// <summary>
    /// This class extends the WPF combobox to allow:
    /// Preview an item: when a combo item is highlighted, change the value of the "PreviewItem" property,
    ///    so preview details can be displayed when an item in a combo is highlighted, instead of chose.
    ///    One example is to preview the different basemaps in the map window, when user hover over a different basemap 
    /// </summary>
    public class ComboBoxEx : ComboBox
    {

        #region Members

        /// <summary>
        /// The callback runs only when the value really changes, so highlighting the same item
        /// again raises nothing.
        /// </summary>
        public static readonly DependencyProperty PreviewItemProperty = DependencyProperty.Register("PreviewItem", typeof(object),
            typeof(ComboBoxEx), new FrameworkPropertyMetadata(null, OnPreviewItemPropertyChanged));

        /// <summary>
        /// Gets/Sets the item to preview when hovering on it
        /// </summary>
        public object PreviewItem
        {
            get { return GetValue(PreviewItemProperty); }
            set { SetValue(PreviewItemProperty, value); }
        }

        #endregion

        #region Overrides and events

        /// <summary>
        /// Occurs when the <see cref="PreviewItem"/> is changed
        /// </summary>
        public event EventHandler<object> PreviewItemChanged;

        internal virtual void OnPreviewItemChanged(object e)
        {
            EventHandler<object> previewItemChangedHandler = PreviewItemChanged;
            if (previewItemChangedHandler != null)
            {
                previewItemChangedHandler(this, e);
            }
        }

        /// <summary>
        /// The event is caught when the drop down panel is left
        /// </summary>
        public event EventHandler<MouseEventArgs> DropDownMouseLeave;

        protected virtual void OnDropDownMouseLeave(MouseEventArgs e)
        {
            EventHandler<MouseEventArgs> dropDownMouseLeaveHandler = DropDownMouseLeave;
            if (dropDownMouseLeaveHandler != null)
            {
                dropDownMouseLeaveHandler(this, e);
            }
        }

        #endregion

        #region Others

        /// <summary>
        /// The template is loaded once for all instances. Any failure is swallowed, leaving
        /// _defaultTemplate null and the stock ComboBox template in use.
        /// </summary>
        static ComboBoxEx()
        {
            try
            {
                _defaultTemplate = new SharedResourceDictionary()
                    {
                        Source = new Uri("pack://application:,,,/TeltaTro.StyleResources;component/Styles/StyleDictionary.xaml", UriKind.RelativeOrAbsolute)
                    }["ComboBoxExControlTemplate"] as ControlTemplate;
            }
            catch
            {
            }
        }

        // Using a DependencyProperty as the backing store for PreviewItem.  This enables animation, styling, binding, etc...
        private static void OnPreviewItemPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var combo = d as ComboBoxEx;
            // PreviewItemChanged is not raised while the combo has no items.
            if (combo != null && combo.Items != null && combo.Items.Count > 0)
                combo.OnPreviewItemChanged(e.NewValue);
        }

        //Private private variable definition
        private readonly static ControlTemplate _defaultTemplate;
        private readonly static DependencyPropertyDescriptor _isDropDownOpenDescriptor = DependencyPropertyDescriptor.FromProperty(IsDropDownOpenProperty, typeof(ComboBoxEx));
        private readonly static DependencyPropertyDescriptor _isHighlightedDescriptor = DependencyPropertyDescriptor.FromProperty(ComboBoxItem.IsHighlightedProperty, typeof(ComboBoxItem));
        private Popup _popup;
        /// <summary>
        /// Constructor
        /// </summary>
        public ComboBoxEx()
        {
            // Watching IsDropDownOpen lets the preview revert whenever the dropdown closes,
            // however it was closed.
            Loaded += (s, e) =>
            {
                _isDropDownOpenDescriptor.RemoveValueChanged(this, OnDropDownOpenChanged);
                _isDropDownOpenDescriptor.AddValueChanged(this, OnDropDownOpenChanged);
            };
            Unloaded += (s, e) => _isDropDownOpenDescriptor.RemoveValueChanged(this, OnDropDownOpenChanged);

            if (null != _defaultTemplate)
            {
                // Setting Template in the constructor makes it a local value, which takes
                // precedence over a Template supplied by a style.
                this.Template = ComboBoxEx._defaultTemplate;
            }
        }

        /// <summary>
        /// When a container is generated, check to see if it is highlighted to preview the item.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            DependencyObject item = base.GetContainerForItemOverride();
            ComboBoxItem comboItem = item as ComboBoxItem;
            if (comboItem != null )
            {
                // Every generated container is watched so that highlighting it, by mouse or
                // keyboard, updates PreviewItem.
                _isHighlightedDescriptor.AddValueChanged(comboItem, OnItemHighlighted);
            }

            return item;
        }

        /// <summary>
        /// Watches the container again when it is prepared, so a reused container stays watched.
        /// </summary>
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            ComboBoxItem comboItem = element as ComboBoxItem;
            if (comboItem != null)
            {
                _isHighlightedDescriptor.RemoveValueChanged(comboItem, OnItemHighlighted);
                _isHighlightedDescriptor.AddValueChanged(comboItem, OnItemHighlighted);
            }
        }

        /// <summary>
        /// Stops watching a container when it is cleared.
        /// </summary>
        protected override void ClearContainerForItemOverride(DependencyObject element, object item)
        {
            ComboBoxItem comboItem = element as ComboBoxItem;
            if (comboItem != null)
            {
                _isHighlightedDescriptor.RemoveValueChanged(comboItem, OnItemHighlighted);
            }
            base.ClearContainerForItemOverride(element, item);
        }


        /// <summary>
        /// Register events after cobobox template is applied.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // If the template has no PART_Popup, DropDownMouseLeave is never raised.
            _popup = GetTemplateChild("PART_Popup") as Popup;

            if (_popup != null)
            {
                _popup.MouseLeave += Popup_MouseLeave;
                
            }
        }

        /// <summary>
        /// Event is triggered when mouse leaves
        /// </summary>
        void Popup_MouseLeave(object sender, MouseEventArgs e)
        {
            OnDropDownMouseLeave(e);
        }

        /// <summary>
        /// Updates the preview item and forwards the selection change
        /// only when an item is selected.
        /// </summary>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            // When the selection is cleared, the base call is skipped. The SelectionChanged event
            // is not raised and PreviewItem keeps its last value.
            if (SelectedItem != null)
            {
                PreviewItem = SelectedItem;
                base.OnSelectionChanged(e);
            }
        }

        /// <summary>
        /// Event handler to preview a combo item when it is highlighted.
        /// </summary>
        private void OnItemHighlighted(object sender, EventArgs e)
        {
            var comboBoxItem = sender as ComboBoxItem;
            if (comboBoxItem != null && comboBoxItem.IsHighlighted)
            {
                // A generated container's DataContext is its data item, so PreviewItem holds the
                // same kind of object as SelectedItem.
                PreviewItem = comboBoxItem.DataContext;
            }
        }

        /// <summary>
        /// Event handler to revert preview
        /// </summary>
        private void OnDropDownOpenChanged(object sender, EventArgs e)
        {
            // Closing without choosing restores the preview to the current selection, undoing any
            // hover preview.
            if (!IsDropDownOpen)
            {
                PreviewItem = SelectedItem;
            }

        }
        #endregion

    }
}
