// Stand-in for the host program (GIS application): its colour brewer controls, which list colour
// schemes and report the one chosen.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using TeltaTro.Types.ColorPaletteUtilities;

namespace TeltaTro.Types.Controls
{
    /// <summary>
    /// A list of colour schemes. Choosing one raises <see cref="SelectedColorGroupChangedEvent"/>
    /// with the <see cref="ColorGroup"/> as its source.
    /// </summary>
    public class ColorScheme : ListBox
    {
        public static readonly RoutedEvent SelectedColorGroupChangedEvent =
            EventManager.RegisterRoutedEvent("SelectedColorGroupChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ColorScheme));

        public event RoutedEventHandler SelectedColorGroupChanged
        {
            add { AddHandler(SelectedColorGroupChangedEvent, value); }
            remove { RemoveHandler(SelectedColorGroupChangedEvent, value); }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (SelectedItem is ColorGroup colorGroup)
                RaiseEvent(new RoutedEventArgs(SelectedColorGroupChangedEvent, colorGroup));
        }
    }

    /// <summary>
    /// A list of sequential colour schemes: the single-hue schemes, then the multi-hue ones.
    /// </summary>
    public class DualColorScheme : ColorScheme
    {
        public static readonly DependencyProperty SingleHueColorGroupsProperty =
            DependencyProperty.Register("SingleHueColorGroups", typeof(IEnumerable<ColorGroup>), typeof(DualColorScheme), new PropertyMetadata(null, OnColorGroupsChanged));

        public static readonly DependencyProperty MultiHueColorGroupsProperty =
            DependencyProperty.Register("MultiHueColorGroups", typeof(IEnumerable<ColorGroup>), typeof(DualColorScheme), new PropertyMetadata(null, OnColorGroupsChanged));

        public IEnumerable<ColorGroup> SingleHueColorGroups
        {
            get { return (IEnumerable<ColorGroup>)GetValue(SingleHueColorGroupsProperty); }
            set { SetValue(SingleHueColorGroupsProperty, value); }
        }

        public IEnumerable<ColorGroup> MultiHueColorGroups
        {
            get { return (IEnumerable<ColorGroup>)GetValue(MultiHueColorGroupsProperty); }
            set { SetValue(MultiHueColorGroupsProperty, value); }
        }

        private static void OnColorGroupsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var scheme = (DualColorScheme)d;
            scheme.ItemsSource = (scheme.SingleHueColorGroups ?? Enumerable.Empty<ColorGroup>())
                .Concat(scheme.MultiHueColorGroups ?? Enumerable.Empty<ColorGroup>()).ToList();
        }
    }

    /// <summary>
    /// Base of the colour brewer controls: holds the host's colour schemes by scheme type and
    /// reports the chosen scheme through <see cref="SelectedColorGroupChangedEvent"/>, whose source
    /// is the <see cref="ColorGroup"/>.
    /// </summary>
    public class ColorBrewer : UserControl, INotifyPropertyChanged
    {
        public static readonly RoutedEvent SelectedColorGroupChangedEvent =
            EventManager.RegisterRoutedEvent("SelectedColorGroupChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ColorBrewer));

        /// <summary>
        /// The host's colour schemes, keyed by the description of their <see cref="ColorGroupType"/>.
        /// Empty until the host supplies its schemes.
        /// </summary>
        public static Task<Dictionary<string, List<ColorGroup>>> ColorSchemesTask { get; set; } =
            Task.FromResult(new Dictionary<string, List<ColorGroup>>());

        public event PropertyChangedEventHandler PropertyChanged;

        public Dictionary<string, List<ColorGroup>> ColorSchemes { get; set; }

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Handles the choice of a scheme in one of the scheme lists.
        /// </summary>
        protected void ColorSelectionChanged(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
            if (e.OriginalSource is ColorGroup colorGroup)
                OnSelectedItemChanged(colorGroup);
        }

        protected virtual void OnSelectedItemChanged(ColorGroup selectedColor)
        {
            RaiseSelectedColorGroupChangedEvent(selectedColor);
        }

        protected void RaiseSelectedColorGroupChangedEvent(ColorGroup colorGroup)
        {
            RaiseEvent(new RoutedEventArgs(SelectedColorGroupChangedEvent, colorGroup));
        }
    }
}
