// Stand-in for the host program (GIS application): its thematic controller. It keeps the theme
// models per map and layer; each change it is asked for is recorded in MapBasicLog and written to
// standard output, and applied to the model where the model holds that setting.
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using TeltaTro.MiPro.Dialogs;
using TeltaTro.MiPro.Models;
using TeltaTro.Types;

namespace GartaTix
{
    public interface IThematicController
    {
        bool IsUpdating { get; }
        ThemeModelBase GetThemeModel(int mapId, int layerId, bool refresh = false);
        ThemeType? GetThemeType(int mapId, int layerId);
        IEnumerable<string> ThemeGetFields(int mapId, int layerId, ref string fieldExpression);
        bool ThemeShowExpressionDialog(int mapId, int layerId, ref string expression);
        bool ThemeShowJoinDialog(int mapId, int layerId, ref string joinField);
        void ThemeShowSaveAsTemplateDialog(int mapId, int layerId);
        void ThemeSaveDefaultTheme(int mapId, int layerId, bool save);
        bool ThemeCanStoreDefaultTheme(int mapId, int layerId);
        bool ThemeHasDefaultTheme(int mapId, int layerId);
        bool ThemeRescanData(int mapId, int layerId);
        void ThemeSetMultiVarThemeScaleInfo(int mapId, int layerId);
        bool ThemeExecuteMapBasicCommand(int mapId, int layerId, bool isSetField, bool updateLegend);
        bool ThemeSetField(int mapId, int layerId, string field);
        bool ThemeSetGraduationMethod(int mapId, int layerId, GraduatedMethod method, GraduatedMethodVaryBy varyBy);
        bool ThemeBarSetChartTypeAndMethod(int mapId, int layerId, GraduatedMethod method, GraduatedMethodVaryBy varyBy, bool stacked);
        bool ThemeBarSetSize(int mapId, int layerId, double height, double width, double atValue, string unit);
        bool ThemeBarSetOrientation(int mapId, int layerId, ThemeObjOrientation orientation);
        bool ThemePieSetHalfPie(int mapId, int layerId, int halfPie);
        bool ThemePieSetOrientation(int mapId, int layerId, ThemeObjOrientation orientation);
        bool ThemePieSetMaxSize(int mapId, int layerId, double maxSize, double valueAtMaxSize, string unit);
        bool ThemePieSetStartAngle(int mapId, int layerId, int startAngle);
        bool ThemeDotDensitySetChartTypeMethod(int mapId, int layerId, bool square);
        bool ThemeDotdensitySetColor(int mapId, int layerId, Color color);
        bool ThemeDotDensitySetSizeAndValueAtMaxSize(int mapId, int layerId, int size, double valuePerDot);
        bool ThemeIndividualValueSetColors(int mapId, int layerId, List<Color> colors, string styleAttributes);
        bool ThemeRangeSetColors(int mapId, int layerId, List<Color> colors, string styleAttributes);
        bool ThemeRangeSetNumberofRanges(int mapId, int layerId, int ranges);
        bool ThemeRangeSetRangeRoundBy(int mapId, int layerId, double roundBy);
        bool ThemeRangeSetDistributionMethod(int mapId, int layerId, RangeDistributionMethod method);
        bool ThemeGraduatedSymbolSetShowNegativeValues(int mapId, int layerId, bool show);
        bool ThemeGraduatedSymbolSetNegativeSymbolValues(int mapId, int layerId);
        bool ThemeGraduatedSymbolSetPositiveSymbolValues(int mapId, int layerId);
        bool ThemeGraduatedSymbolSetSizeandValueAtMaxSize(int mapId, int layerId, short size, double valueAtMaxSize);
        BitmapSource ThemeGraduatedSymbolGetSymbolAsImage(int mapId, int layerId, int size, bool positive);
        List<ushort> ThemeGraduatedSymbolGetSymbolSizeList();
    }

    public class ThematicController : IThematicController
    {
        private readonly ICoreController _coreController;
        private readonly HashSet<(int, int)> _defaultThemes = new HashSet<(int, int)>();

        public ThematicController(ICoreController coreController)
        {
            _coreController = coreController;
        }

        /// <summary>
        /// The theme models, by (map id, layer id).
        /// </summary>
        public Dictionary<(int MapId, int LayerId), ThemeModelBase> ThemeModels { get; } = new Dictionary<(int, int), ThemeModelBase>();

        public bool IsUpdating => false;

        public ThemeModelBase GetThemeModel(int mapId, int layerId, bool refresh = false)
        {
            ThemeModelBase model;
            return ThemeModels.TryGetValue((mapId, layerId), out model) ? model : null;
        }

        /// <summary>
        /// The type of the layer's theme when it is one the library asks about (individual or range);
        /// otherwise null.
        /// </summary>
        public ThemeType? GetThemeType(int mapId, int layerId)
        {
            switch (GetThemeModel(mapId, layerId))
            {
                case IndividualThemeModel _: return ThemeType.Individual;
                case RangeThemeModel _: return ThemeType.Range;
                default: return null;
            }
        }

        /// <summary>
        /// The columns of the layer's table.
        /// </summary>
        public IEnumerable<string> ThemeGetFields(int mapId, int layerId, ref string fieldExpression)
        {
            var columns = new List<string>();
            var layer = _coreController.GetLayerDefinition(mapId, layerId);
            if (layer != null)
                _coreController.InteropGetAllTableColumns(layer.TableName.Value, columns);
            return columns;
        }

        /// <summary>
        /// The stand-in shows no dialog: it answers as if cancelled.
        /// </summary>
        public bool ThemeShowExpressionDialog(int mapId, int layerId, ref string expression)
        {
            return false;
        }

        /// <summary>
        /// The stand-in shows no dialog: it answers as if cancelled.
        /// </summary>
        public bool ThemeShowJoinDialog(int mapId, int layerId, ref string joinField)
        {
            return false;
        }

        public void ThemeShowSaveAsTemplateDialog(int mapId, int layerId)
        {
            Request(mapId, layerId, "save as template");
        }

        public void ThemeSaveDefaultTheme(int mapId, int layerId, bool save)
        {
            Request(mapId, layerId, save ? "save as default" : "remove default");
            if (save)
                _defaultThemes.Add((mapId, layerId));
            else
                _defaultThemes.Remove((mapId, layerId));
        }

        public bool ThemeCanStoreDefaultTheme(int mapId, int layerId)
        {
            return GetThemeModel(mapId, layerId) != null;
        }

        public bool ThemeHasDefaultTheme(int mapId, int layerId)
        {
            return _defaultThemes.Contains((mapId, layerId));
        }

        public bool ThemeRescanData(int mapId, int layerId)
        {
            return Request(mapId, layerId, "rescan data");
        }

        public void ThemeSetMultiVarThemeScaleInfo(int mapId, int layerId)
        {
            Request(mapId, layerId, "multi-variable scale info");
        }

        public bool ThemeExecuteMapBasicCommand(int mapId, int layerId, bool isSetField, bool updateLegend)
        {
            return Request(mapId, layerId, "apply");
        }

        public bool ThemeSetField(int mapId, int layerId, string field)
        {
            return Request(mapId, layerId, $"field {field}");
        }

        public bool ThemeSetGraduationMethod(int mapId, int layerId, GraduatedMethod method, GraduatedMethodVaryBy varyBy)
        {
            var model = GetThemeModel(mapId, layerId);
            if (model is BarThemeModel bar)
                bar.MethodVaryBy = varyBy;
            if (model is GraduatedSymbolThemeModel symbol)
                symbol.Method = varyBy;
            return Request(mapId, layerId, $"graduation {method} {varyBy}");
        }

        public bool ThemeBarSetChartTypeAndMethod(int mapId, int layerId, GraduatedMethod method, GraduatedMethodVaryBy varyBy, bool stacked)
        {
            if (GetThemeModel(mapId, layerId) is BarThemeModel bar)
                bar.MethodVaryBy = varyBy;
            return Request(mapId, layerId, $"bars {(stacked ? "stacked" : "multiple")} {method} {varyBy}");
        }

        public bool ThemeBarSetSize(int mapId, int layerId, double height, double width, double atValue, string unit)
        {
            return Request(mapId, layerId, $"bar size {height} x {width} {unit} at {atValue}");
        }

        public bool ThemeBarSetOrientation(int mapId, int layerId, ThemeObjOrientation orientation)
        {
            return Request(mapId, layerId, $"bar orientation {(int)orientation}");
        }

        public bool ThemePieSetHalfPie(int mapId, int layerId, int halfPie)
        {
            return Request(mapId, layerId, $"half pie {halfPie}");
        }

        public bool ThemePieSetOrientation(int mapId, int layerId, ThemeObjOrientation orientation)
        {
            return Request(mapId, layerId, $"pie orientation {(int)orientation}");
        }

        public bool ThemePieSetMaxSize(int mapId, int layerId, double maxSize, double valueAtMaxSize, string unit)
        {
            return Request(mapId, layerId, $"pie size {maxSize} {unit} at {valueAtMaxSize}");
        }

        public bool ThemePieSetStartAngle(int mapId, int layerId, int startAngle)
        {
            return Request(mapId, layerId, $"pie start angle {startAngle}");
        }

        public bool ThemeDotDensitySetChartTypeMethod(int mapId, int layerId, bool square)
        {
            if (GetThemeModel(mapId, layerId) is DotDensityThemeModel dots)
                dots.Method = square ? ThemeDotDensityMethod.ByNominal : ThemeDotDensityMethod.ThmDotDensCircleMethod;
            return Request(mapId, layerId, square ? "square dots" : "circle dots");
        }

        public bool ThemeDotdensitySetColor(int mapId, int layerId, Color color)
        {
            if (GetThemeModel(mapId, layerId) is DotDensityThemeModel dots)
                dots.DotColor = color;
            return Request(mapId, layerId, $"dot colour {color}");
        }

        public bool ThemeDotDensitySetSizeAndValueAtMaxSize(int mapId, int layerId, int size, double valuePerDot)
        {
            return Request(mapId, layerId, $"dot size {size} value per dot {valuePerDot}");
        }

        public bool ThemeIndividualValueSetColors(int mapId, int layerId, List<Color> colors, string styleAttributes)
        {
            return Request(mapId, layerId, $"colours {string.Join(" ", colors)}");
        }

        public bool ThemeRangeSetColors(int mapId, int layerId, List<Color> colors, string styleAttributes)
        {
            return Request(mapId, layerId, $"colours {string.Join(" ", colors)}");
        }

        public bool ThemeRangeSetNumberofRanges(int mapId, int layerId, int ranges)
        {
            return Request(mapId, layerId, $"ranges {ranges}");
        }

        public bool ThemeRangeSetRangeRoundBy(int mapId, int layerId, double roundBy)
        {
            return Request(mapId, layerId, $"round by {roundBy}");
        }

        public bool ThemeRangeSetDistributionMethod(int mapId, int layerId, RangeDistributionMethod method)
        {
            return Request(mapId, layerId, $"distribution {method}");
        }

        public bool ThemeGraduatedSymbolSetShowNegativeValues(int mapId, int layerId, bool show)
        {
            if (GetThemeModel(mapId, layerId) is GraduatedSymbolThemeModel symbol)
                symbol.ShowNegativeValueSymbol = show;
            return Request(mapId, layerId, $"show negative values {show}");
        }

        public bool ThemeGraduatedSymbolSetNegativeSymbolValues(int mapId, int layerId)
        {
            return Request(mapId, layerId, "negative symbol");
        }

        public bool ThemeGraduatedSymbolSetPositiveSymbolValues(int mapId, int layerId)
        {
            return Request(mapId, layerId, "positive symbol");
        }

        public bool ThemeGraduatedSymbolSetSizeandValueAtMaxSize(int mapId, int layerId, short size, double valueAtMaxSize)
        {
            return Request(mapId, layerId, $"symbol size {size} at {valueAtMaxSize}");
        }

        /// <summary>
        /// The stand-in draws no symbols: there is no image.
        /// </summary>
        public BitmapSource ThemeGraduatedSymbolGetSymbolAsImage(int mapId, int layerId, int size, bool positive)
        {
            return null;
        }

        /// <summary>
        /// The symbol sizes offered, in points.
        /// </summary>
        public List<ushort> ThemeGraduatedSymbolGetSymbolSizeList()
        {
            return new List<ushort> { 4, 6, 8, 9, 10, 12, 14, 16, 18, 20, 24, 28, 36, 48, 72 };
        }

        /// <summary>
        /// Records a change asked for the theme of a layer; true when the layer has a theme.
        /// </summary>
        private bool Request(int mapId, int layerId, string change)
        {
            MapBasicLog.Record($"theme of map {mapId} layer {layerId}: {change}");
            return GetThemeModel(mapId, layerId) != null;
        }
    }
}
