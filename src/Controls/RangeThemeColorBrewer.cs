/*
 * A WPF color palette picker that filters the color schemes from the base ColorBrewer's
 * ColorSchemesTask into three bound lists (sequential single hue, sequential multi hue and
 * diverging), keeping only groups whose color count fits the current BinCount.
 * InitializeColorPaletteValues rebuilds the lists on Loaded and again on every BinCount change. It
 * also updates the shared fields _maxSequentialBinCount and _maxDivergingBinCount, which UpdateUi
 * then reads to choose which panels are visible. When the user picks a group,
 * OnSelectedItemChanged resizes a clone of it to BinCount colors before raising the base class's
 * change event.
 */
namespace TeltaTro.Controls
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using Types.ColorPaletteUtilities;
    using Types.Controls;
    using Extensions;

    /// <summary>
    /// Provides the class definition for the range theme color brewer.
    /// </summary>
    public partial class RangeThemeColorBrewer : ColorBrewer
    {
        /// <summary>
        /// BinCount Dependency property
        /// </summary>
        public static readonly DependencyProperty BinCountProperty =
            DependencyProperty.Register("BinCount", typeof(int), typeof(RangeThemeColorBrewer), new PropertyMetadata(0, OnBinCountPropertyChanged));
        /// <summary>
        /// Starting limits, replaced by the largest NumOfColors found in the loaded schemes; a
        /// field keeps its previous value when its category has no groups.
        /// </summary>
        private int _maxSequentialBinCount = 9;
        private int _maxDivergingBinCount = 11;

        /// <summary>
        /// InitializeComponent must run before HookEvents, because HookEvents reads the named lists
        /// that it creates. Setting DataContext to this lets the markup bind to the collection and
        /// height properties below.
        /// </summary>
        public RangeThemeColorBrewer()
        {
            this.InitializeComponent();
            this.HookEvents();
            this.DataContext = this;
        }

 
        /// <summary>
        /// Gets or sets the BinCount value.
        /// Works only with RangeTheme UI 
        /// </summary>
        /// <value>
        /// The bin count.
        /// </value>
        public int BinCount
        {
            // The registered default is 0; every change goes through OnBinCountPropertyChanged.
            get { return (int)GetValue(BinCountProperty); }
            set { SetValue(BinCountProperty, value); }
        }

        private double _sequentialControlHeight;

        /// <summary>
        /// Gets or sets the height of the sequential control.
        /// </summary>
        /// <value>
        /// The height of the sequential control.
        /// </value>
        public double SequentialControlHeight
        {
            get
            {
                double height;
                // Each read parses the resource string again and overwrites the field, so the
                // getter returns the resource value, or 230 if it does not parse, and never a
                // value passed to the setter. The setter only raises the notification.
                _sequentialControlHeight = double.TryParse(Properties.Resources.RangeThemeColorBrewer_Sequential_Height, out height) ? height : 230d;
                return _sequentialControlHeight;
            }

            set
            {
                _sequentialControlHeight = value;
                NotifyPropertyChanged("SequentialControlHeight");
            }
        }

        private double _divergingControlHeight;

        /// <summary>
        /// Gets or sets the height of the diverging control.
        /// </summary>
        /// <value>
        /// The height of the diverging control.
        /// </value>
        public double DivergingControlHeight
        {
            get
            {
                double height;
                // Same pattern as SequentialControlHeight, with 120 as the fallback.
                _divergingControlHeight = double.TryParse(Properties.Resources.RangeThemeColorBrewer_Diverging_Height, out height) ? height : 120d;
                return _divergingControlHeight;
            }

            set
            {
                _divergingControlHeight = value;
                NotifyPropertyChanged("DivergingControlHeight");
            }
        }

        /// <summary>
        /// The three collection properties are replaced as a whole rather than edited, so each
        /// setter raises NotifyPropertyChanged to make the bound lists pick up the new instance.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<ColorGroup> _sequentialSingleHueColorGroups;

        /// <summary>
        /// Gets or sets the sequential single hue color groups.
        /// </summary>
        /// <value>
        /// The sequential single hue color groups.
        /// </value>
        public System.Collections.ObjectModel.ObservableCollection<ColorGroup> SequentialSingleHueColorGroups
        {
            get
            {
                return _sequentialSingleHueColorGroups;
            }

            set
            {
                _sequentialSingleHueColorGroups = value;
                NotifyPropertyChanged("SequentialSingleHueColorGroups");
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<ColorGroup> _sequentialMultiHueColorGroups;

        /// <summary>
        /// Gets or sets the sequential multi hue color groups.
        /// </summary>
        /// <value>
        /// The sequential multi hue color groups.
        /// </value>
        public System.Collections.ObjectModel.ObservableCollection<ColorGroup> SequentialMultiHueColorGroups
        {
            get
            {
                return _sequentialMultiHueColorGroups;
            }

            set
            {
                _sequentialMultiHueColorGroups = value;
                NotifyPropertyChanged("SequentialMultiHueColorGroups");
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<ColorGroup> _divergingColorGroups;

        /// <summary>
        /// Gets or sets the diverging color groups.
        /// </summary>
        /// <value>
        /// The diverging color groups.
        /// </value>
        public System.Collections.ObjectModel.ObservableCollection<ColorGroup> DivergingColorGroups
        {
            get
            {
                return _divergingColorGroups;
            }

            set
            {
                _divergingColorGroups = value;
                NotifyPropertyChanged("DivergingColorGroups");
            }
        }

        /// <summary>
        /// Both lists report a selection through the same ColorSelectionChanged handler. Each
        /// subscription is skipped if its list is null.
        /// </summary>
        private void HookEvents()
        {
            Loaded += RangeThemeColorBrewerOnLoaded;
            if (SequentialColorList != null)
            {
                SequentialColorList.SelectedColorGroupChanged += ColorSelectionChanged;
            }

            if (DivergingColorList != null)
            {
                DivergingColorList.SelectedColorGroupChanged += ColorSelectionChanged;
            }
        }

        private void RangeThemeColorBrewerOnLoaded(object sender, RoutedEventArgs e)
        {
            // This runs with whatever BinCount holds when the control loads, so the lists are
            // filled even if BinCount never changes after construction.
            InitializeColorPaletteValues(BinCount);
        }

        private void InitializeColorPaletteValues(int binCount)
        {
            // Reading Result blocks the calling UI thread until the schemes have loaded. Schemes
            // are keyed by the enum description string of each ColorGroupType.
            ColorSchemes = ColorSchemesTask.Result;

            var sequentialSingleHueColors = new System.Collections.Generic.List<ColorGroup>();
            if (ColorSchemes.ContainsKey(ColorGroupType.SequentialSingleHue.GetEnumDescription()))
            {
                sequentialSingleHueColors = ColorSchemes[ColorGroupType.SequentialSingleHue.GetEnumDescription()];
            }

            // Example: single-hue groups of 3 to 9 colors give a limit of 9. A binCount of 5
            // lowers it to 5, while a binCount of 12 leaves it at 9, so the list shows the largest
            // groups and OnSelectedItemChanged extends the chosen one.
            if (sequentialSingleHueColors.Count > 0)
            {
                _maxSequentialBinCount = sequentialSingleHueColors.Max(x => x.NumOfColors);
            }

            if (binCount < _maxSequentialBinCount)
            {
                _maxSequentialBinCount = binCount;
            }

            // A two-bin request shows three-color groups instead, because OnSelectedItemChanged
            // later removes their middle color.
            SequentialSingleHueColorGroups = _maxSequentialBinCount != 2 ? new System.Collections.ObjectModel.ObservableCollection<ColorGroup>(sequentialSingleHueColors.Where(x => x.NumOfColors == _maxSequentialBinCount)) :
                new System.Collections.ObjectModel.ObservableCollection<ColorGroup>(sequentialSingleHueColors.Where(x => x.NumOfColors == _maxSequentialBinCount + 1));

            var sequentialMultiHueColors = new System.Collections.Generic.List<ColorGroup>();
            if (ColorSchemes.ContainsKey(ColorGroupType.SequentialMultiHue.GetEnumDescription()))
            {
                sequentialMultiHueColors = ColorSchemes[ColorGroupType.SequentialMultiHue.GetEnumDescription()];
            }

            // Multi-hue groups are filtered with the limit derived from the single-hue groups.
            SequentialMultiHueColorGroups = _maxSequentialBinCount != 2 ? new System.Collections.ObjectModel.ObservableCollection<ColorGroup>(sequentialMultiHueColors.Where(x => x.NumOfColors == _maxSequentialBinCount)) :
                new System.Collections.ObjectModel.ObservableCollection<ColorGroup>(sequentialMultiHueColors.Where(x => x.NumOfColors == _maxSequentialBinCount + 1));

            var divergingColors = new System.Collections.Generic.List<ColorGroup>();
            if (ColorSchemes.ContainsKey(ColorGroupType.Diverging.GetEnumDescription()))
            {
                divergingColors = ColorSchemes[ColorGroupType.Diverging.GetEnumDescription()];
            }

            // Diverging groups are matched against the unclamped binCount, so a count larger than
            // any diverging group yields an empty list.
            DivergingColorGroups = binCount != 2 ? new System.Collections.ObjectModel.ObservableCollection<ColorGroup>(divergingColors.Where(x => x.NumOfColors == binCount)) :
                new System.Collections.ObjectModel.ObservableCollection<ColorGroup>(divergingColors.Where(x => x.NumOfColors == binCount + 1));

            // This maximum is only read by UpdateUi, after the diverging collection has been
            // built.
            if (divergingColors.Count > 0)
            {
                _maxDivergingBinCount = divergingColors.Max(x => x.NumOfColors);
            }
            
            UpdateUi(binCount);
        }

        /// <summary>
        /// Example: with a diverging maximum of 11, a binCount of 12 checks the sequential option
        /// and hides the scheme choice, while a binCount of 7 leaves the choice visible. When no
        /// schemes loaded at all, the final block hides everything and shows the error text
        /// instead.
        /// </summary>
        private void UpdateUi(int binCount)
        {
            if (binCount > _maxDivergingBinCount)
            {
                SequentialRadioButton.IsChecked = true;
            }

            SchemeOptionPanel.Visibility = binCount <= _maxDivergingBinCount ? Visibility.Visible : Visibility.Collapsed;

            if (ColorSchemes.Count == 0)
            {
                SchemeOptionPanel.Visibility = Visibility.Collapsed;
                SequentialColorList.Visibility = Visibility.Collapsed;
                DivergingColorList.Visibility = Visibility.Collapsed;
                ErrorTextBlock.Visibility = Visibility.Visible;
            }
        }
      
        /// <summary>
        /// Called when [selected item changed].
        /// </summary>
        /// <param name="selectedColor">Color.</param>
        protected override void OnSelectedItemChanged(ColorGroup selectedColor)
        {
            // All edits are made on the result of Clone, and the event carries that result, not
            // selectedColor.
            var newColorGroup = selectedColor.Clone();
            if (BinCount == 2)
            {
                // For two bins, a three-color group keeps only its first and last colors. Groups
                // of any other size pass through unchanged.
                if (newColorGroup.Colors.Count == 3)
                    newColorGroup.Colors.RemoveAt(1);
            }
            else if (BinCount > selectedColor.Colors.Count)
            {
                // Example: 5 colors and BinCount 8 give a median index of 2. Each channel step is
                // (last − median) / 6, truncated toward zero and negative if the channel falls.
                // Indices 4, 3 and 2 are removed, and six colors from median + step up to median +
                // 6·step are appended, giving 8 colors. The divisor is always positive, because
                // the median index is below Colors.Count, which is below BinCount.
                var medianColorIndex = (short)(selectedColor.Colors.Count / 2);
                var medianColor = newColorGroup.Colors[medianColorIndex];
                var lastColor = newColorGroup.Colors[newColorGroup.Colors.Count - 1];

                var incR = (short)((lastColor.R - medianColor.R) / (BinCount - medianColorIndex));
                var incG = (short)((lastColor.G - medianColor.G) / (BinCount - medianColorIndex));
                var incB = (short)((lastColor.B - medianColor.B) / (BinCount - medianColorIndex));

                var tempR = medianColor.R;
                var tempG = medianColor.G;
                var tempB = medianColor.B;

                // The median color itself is removed; the first color appended is one step past
                // it.
                for (var currIndex = newColorGroup.Colors.Count - 1; currIndex >= medianColorIndex; currIndex--)
                {
                    newColorGroup.Colors.RemoveAt(currIndex);
                }

                for (var i = medianColorIndex; i < BinCount; i++)
                {
                    tempR += incR;
                    tempG += incG;
                    tempB += incB;
                    newColorGroup.Colors.Add(new ColorPaletteColor() { R = tempR, G = tempG, B = tempB });
                }
            }

            RaiseSelectedColorGroupChangedEvent(newColorGroup);
        }

        private void SequentialRadioButton_OnChecked(object sender, RoutedEventArgs e)
        {
            // The null guard skips calls made before both named lists exist.
            if (DivergingColorList == null || SequentialColorList == null)
            {
                return;
            }

            // Only the checked state switches lists. Unchecking this button changes nothing here.
            if (SequentialRadioButton.IsChecked.GetValueOrDefault(false))
            {
                DivergingColorList.Visibility = Visibility.Collapsed;
                SequentialColorList.Visibility = Visibility.Visible;
            }
        }

        private void DivergingRadioButton_OnChecked(object sender, RoutedEventArgs e)
        {
            if (DivergingColorList == null || SequentialColorList == null)
            {
                return;
            }

            if (DivergingRadioButton.IsChecked.GetValueOrDefault(false))
            {
                SequentialColorList.Visibility = Visibility.Collapsed;
                DivergingColorList.Visibility = Visibility.Visible;
            }
        }

        private static void OnBinCountPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is RangeThemeColorBrewer rangeThemeColorBrewer)
            {
                // The registration makes the new value an int, so parsing its text succeeds. The
                // fallback of 0 covers any other value.
                if (!int.TryParse(e.NewValue.ToString(), out int binCount))
                {
                    binCount = 0;
                }

                // The lists are rebuilt at once, even before Loaded, and this also blocks on
                // ColorSchemesTask.
                rangeThemeColorBrewer.InitializeColorPaletteValues(binCount);
            }
        }
   }
}
