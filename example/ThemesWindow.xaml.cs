// The example host's themes window: what the host's theme ribbon does for the selected layer. It keeps the host's
// state for it (a map with one layer of a table with numeric columns, selected; a theme model of each kind; the
// colour schemes), shows the library's theme view models, the range colour brewer and the pie size dialog, attaches
// the library's behaviours, and runs the bar, pie, range and theme file commands. Every request reaches the thematic
// controller stand-in, which writes it to standard output.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using GartaTix;
using TeltaTro.Application;
using TeltaTro.Behaviors;
using TeltaTro.Commands;
using TeltaTro.Controls.Dialogs;
using TeltaTro.Controls.Extensions;
using TeltaTro.Controls.ViewModels;
using TeltaTro.Controls.ViewModels.Thematics;
using TeltaTro.MiPro.Dialogs;
using TeltaTro.MiPro.Models;
using TeltaTro.Types.ColorPaletteUtilities;
using TeltaTro.Types.Controls;

namespace TeltaTro.Controls.Example
{
    /// <summary>
    /// The themes of the layer, a tab for each kind. The controller keeps one theme model per layer: opening a tab
    /// gives the layer its theme of that kind, and the tab is refreshed from the controller's model, as it is after
    /// each theme command.
    /// </summary>
    public partial class ThemesWindow : Window
    {
        private const int MapId = 10;
        private const int LayerId = 1;
        private const string Table = "County_Census";

        private static readonly ThemeCommandId[] FileIds = { ThemeCommandId.ThmSaveAsTemplate, ThemeCommandId.ThmSaveAsDefault, ThemeCommandId.ThmRemoveDefault, ThemeCommandId.ThmRefreshData };

        /// <summary>
        /// The bar, pie, range and theme file commands, one for each of their ids, made once as the host's ribbon
        /// makes them.
        /// </summary>
        private static readonly Dictionary<ThemeCommandId, ThemeCommandBase> Commands = Enum.GetValues(typeof(ThemeCommandId)).Cast<ThemeCommandId>()
            .Select(Create).Where(command => command != null).ToDictionary(command => command.ThemeCommandId);

        /// <summary>
        /// The layer's theme model of each kind, in the order of the tabs.
        /// </summary>
        private static readonly ThemeModelBase[] Models =
        {
            new IndividualThemeModel { Fields = { "Median_Income" } },
            new DotDensityThemeModel { Fields = { "Pop_2000" }, Method = ThemeDotDensityMethod.ThmDotDensCircleMethod, Size = 2, ValuePerDot = 1000, DotColor = Colors.Red },
            new GraduatedSymbolThemeModel { Fields = { "Pop_2000" }, Method = GraduatedMethodVaryBy.VaryBySquareRoot, SymbolSize = 24, SymbolMaxSizeValue = 1000000 },
            new RangeThemeModel { Fields = { "Median_Income" }, Ranges = 5, RoundBy = 1000 },
            new BarThemeModel { Fields = { "Pop_1990", "Pop_2000" }, MethodVaryBy = GraduatedMethodVaryBy.VaryBySquareRoot, Height = 0.5, Width = 0.25, AtValue = 1000000, CurrentUnit = "in" },
            new PieThemeModel { Fields = { "Pop_1990", "Pop_2000", "Households" }, MaxSize = 36, ValueAtMaxSize = 1000000, CurrentUnit = "pt", StartAngle = 180 }
        };

        private readonly ThematicController _thematic;
        private readonly PieThemeModelViewModel _pie = new PieThemeModelViewModel((PieThemeModel)Models[5]);
        private readonly Action<ThemeModelBase>[] _refresh;

        public ThemesWindow()
        {
            var core = MICore.Instance.CoreController;
            core.TableColumns[Table] = new List<string> { "Pop_1990", "Pop_2000", "Households", "Median_Income" };
            core.Layers[(MapId, LayerId)] = new LayerDefinition(Table, LayerType.FeatureLayer);
            // The layer is selected while the window is open; the host's selection comes back when it closes.
            var selection = core.SelectedLayers.ToList();
            core.SelectedLayers.Clear();
            core.SelectedLayers.Add((MapId, LayerId));
            Closed += (s, e) =>
            {
                core.SelectedLayers.Clear();
                core.SelectedLayers.AddRange(selection);
            };
            _thematic = (ThematicController)core.ThematicRibbonController;
            _thematic.ThemeModels[(MapId, LayerId)] = Models[0];
            ColorBrewer.ColorSchemesTask = Task.FromResult(ColorSchemes());
            var individual = new IndividualThemeViewModel(core, MapId, LayerId, UIntPtr.Zero);
            var dotDensity = new DotDensityThemeViewModel(core, MapId, LayerId, UIntPtr.Zero);
            var symbol = new GraduatedSymbolRibbonBarViewModel(core, MapId, LayerId, UIntPtr.Zero);
            var rangeField = new SetFieldViewModel(Models[3], _thematic, MapId, LayerId, Commands[ThemeCommandId.ThmRangeSetField]);
            _refresh = new Action<ThemeModelBase>[]
            {
                individual.RefreshState, dotDensity.RefreshState, symbol.RefreshState,
                model => { rangeField.PopulateFields(); rangeField.RefreshState(model); },
                model => { BarPanel.DataContext = null; BarPanel.DataContext = model; },
                model => { }
            };
            InitializeComponent();

            AddMenu("_Bar", "ThmBar");
            AddMenu("_Pie", "ThmPie");
            AddMenu("_Range", "ThmRange");
            AddMenu("_File", FileIds.Select(id => id.ToString()).ToArray());
            IndividualColors.ItemsSource = ColorBrewer.ColorSchemesTask.Result.Values.SelectMany(schemes => schemes).Where(scheme => scheme.NumOfColors == 5).ToList();
            RangeCount.ItemsSource = Enumerable.Range(2, 11).ToList();
            RangeMethods.ItemsSource = new[] { ThemeCommandId.ThmRangeEqualCount, ThemeCommandId.ThmRangeEqualRange, ThemeCommandId.ThmRangeNaturalBreak,
                ThemeCommandId.ThmRangeStdDev, ThemeCommandId.ThmRangeQuantile, ThemeCommandId.ThmRangeCustom }.Select(id => Commands[id]).ToList();
            BarWidth.Value = ((BarThemeModel)Models[4]).Width;
            IndividualPanel.DataContext = individual;
            DotDensityPanel.DataContext = dotDensity;
            SymbolPanel.DataContext = symbol;
            RangePanel.DataContext = Models[3];
            RangeField.DataContext = rangeField;
            BarPanel.DataContext = Models[4];
            PiePanel.DataContext = Models[5];
            PieSize.DataContext = _pie;

            // The library's behaviours, where the ribbon attaches them; each runs its command with the value the
            // control holds by then.
            DotColors.ColorChanged += (d, e) => ColorPickerPaletteAttachedBehavior.SetCommandParameter(DotColors, DotColors.Color);
            ColorPickerPaletteAttachedBehavior.SetColorChangedCommand(DotColors, dotDensity.DotDensitySetColor);
            DotColors.ColorChanged += (d, e) => Refresh();
            ComboBoxBehavior.SetSelectionChangedCommand(RangeCount, Commands[ThemeCommandId.ThmRangeSetRanges]);
            RangeMethods.SetBinding(ComboBoxBehavior.SelectionChangedCommand, new Binding(nameof(ComboBox.SelectedItem)) { Source = RangeMethods });
            UIElementBehaviour.SetLostFocusCommand(RoundBy, Commands[ThemeCommandId.ThmRangeSetRoundBy]);
            UIElementBehaviour.SetLostFocusCommand(BarHeight, Commands[ThemeCommandId.ThmBarHeight]);
            BarWidth.ValueChanged += (s, e) => ((BarThemeModel)Models[4]).Width = Math.Round(e.NewValue, 2);
            SliderBehavior.SetValueChangedCommand(BarWidth, Commands[ThemeCommandId.ThmBarWidth]);
            RadialSliderBehavior.SetPreviewMouseLeftButtonUpCommand(PieAngle, Commands[ThemeCommandId.ThmPieAngle]);

            // The colour schemes chosen run the colour commands, with the scheme as the event's source.
            IndividualColors.SelectedColorGroupChanged += (s, e) => individual.ThmIndividualValueColorPaletteColorChanged.Execute(e, IndividualColors);
            RangeColors.AddHandler(ColorBrewer.SelectedColorGroupChangedEvent, new RoutedEventHandler((s, e) => RangeColorsChanged.Execute(e, RangeColors)));

            AddHandler(CommandManager.ExecutedEvent, new ExecutedRoutedEventHandler((s, e) =>
            {
                if (e.Command is ThemeCommandBase)
                    Dispatcher.BeginInvoke(new Action(Refresh));
            }), true);
            // The tab is selected before the old tab's box loses focus, so the model is swapped after
            // that box's lost-focus command has run against the old one.
            Tabs.SelectionChanged += (s, e) =>
            {
                if (e.OriginalSource == Tabs)
                    Dispatcher.BeginInvoke(new Action(() => ShowTheme(Tabs.SelectedIndex)));
            };
            ShowTheme(0);
        }

        private static ThemeRangeCommand RangeColorsChanged { get; } = new ThemeRangeCommand(ThemeCommandId.ThemeColorPaletteColorChanged, "", null);

        private static ThemeCommandBase Create(ThemeCommandId id)
        {
            var name = id.ToString();
            if (name.StartsWith("ThmBar"))
                return new ThemeBarCommand(id, name, null);
            if (name.StartsWith("ThmPie"))
                return new PieThemeCommand(id, name, null);
            if (name.StartsWith("ThmRange"))
                return new ThemeRangeCommand(id, name, null);
            return FileIds.Contains(id) ? new ThemeFileCommand(id, name, null) : null;
        }

        /// <summary>
        /// A menu of the commands whose ids start with one of the prefixes; the orientation and placement items
        /// offer the nine positions.
        /// </summary>
        private void AddMenu(string header, params string[] prefixes)
        {
            var menu = new MenuItem { Header = header };
            foreach (var command in Commands.Values.Where(c => prefixes.Any(c.Name.StartsWith)))
            {
                var item = new MenuItem { Header = command.Text };
                if (command.ThemeCommandId == ThemeCommandId.ThmBarOrientation || command.ThemeCommandId == ThemeCommandId.ThmPiePlacement)
                    for (var position = 0; position <= 8; position++)
                        item.Items.Add(new MenuItem { Header = position, Command = command, CommandParameter = position });
                else
                    item.Command = command;
                menu.Items.Add(item);
            }
            CommandMenu.Items.Add(menu);
        }

        /// <summary>
        /// Gives the layer its theme of the tab's kind and refreshes the tab.
        /// </summary>
        private void ShowTheme(int tab)
        {
            _thematic.ThemeModels[(MapId, LayerId)] = Models[tab];
            Refresh();
        }

        /// <summary>
        /// Shows the controller's model of the layer's theme in its tab.
        /// </summary>
        private void Refresh()
        {
            var model = _thematic.GetThemeModel(MapId, LayerId, true);
            _refresh[Array.IndexOf(Models, model)](model);
        }

        private void EditPieSize(object sender, RoutedEventArgs e)
        {
            if (new PieThemeEditMaximumSizeDialog(_pie) { Owner = this }.ShowDialog() == true)
                Commands[ThemeCommandId.ThmPieSize].Execute(null, (IInputElement)sender);
        }

        /// <summary>
        /// The host's colour schemes by kind: each scheme in every size its kind offers, blended between its key
        /// colours.
        /// </summary>
        private static Dictionary<string, List<ColorGroup>> ColorSchemes()
        {
            return new Dictionary<string, List<ColorGroup>>
            {
                [ColorGroupType.SequentialSingleHue.GetEnumDescription()] = Schemes(9, new[] { 0xEFF3FF, 0x084594 }, new[] { 0xEDF8E9, 0x005A32 }, new[] { 0xFEEDDE, 0x8C2D04 }),
                [ColorGroupType.SequentialMultiHue.GetEnumDescription()] = Schemes(9, new[] { 0xFFFFCC, 0x41B6C4, 0x253494 }, new[] { 0xFFFFB2, 0xFD8D3C, 0xBD0026 }),
                [ColorGroupType.Diverging.GetEnumDescription()] = Schemes(11, new[] { 0xCA0020, 0xF7F7F7, 0x0571B0 }, new[] { 0xE66101, 0xF7F7F7, 0x5E3C99 })
            };
        }

        private static List<ColorGroup> Schemes(int maxColors, params int[][] keyColors)
        {
            return keyColors.SelectMany(keys => Enumerable.Range(3, maxColors - 2).Select(count => new ColorGroup
            {
                Colors = Enumerable.Range(0, count).Select(i => Blend(keys, (double)i / (count - 1))).ToList()
            })).ToList();
        }

        private static ColorPaletteColor Blend(int[] keys, double at)
        {
            var segment = Math.Min((int)(at * (keys.Length - 1)), keys.Length - 2);
            var t = at * (keys.Length - 1) - segment;
            int Channel(int shift) => (int)Math.Round(((keys[segment] >> shift) & 0xFF) * (1 - t) + ((keys[segment + 1] >> shift) & 0xFF) * t);
            return new ColorPaletteColor { R = Channel(16), G = Channel(8), B = Channel(0) };
        }
    }

    /// <summary>
    /// The brush of a colour of a colour scheme.
    /// </summary>
    public class ColorBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var color = (ColorPaletteColor)value;
            return new SolidColorBrush(Color.FromRgb((byte)color.R, (byte)color.G, (byte)color.B));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
