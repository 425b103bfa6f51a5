// Stand-in for the host program (GIS application): its thematic map models and their settings.
using System.Collections.Generic;
using System.Windows.Media;
using TeltaTro.MiPro.Dialogs;

namespace TeltaTro.MiPro.Dialogs
{
    public enum ThemeType
    {
        Individual,
        Range
    }

    public enum GraduatedMethod
    {
        Graduated,
        DataDriven,
        GraduatedByLayer
    }

    /// <summary>
    /// How graduated symbols and charts vary with the value. The names in each group are the same
    /// method.
    /// </summary>
    public enum GraduatedMethodVaryBy
    {
        VaryByConstant,
        VaryBySquareRoot,
        VaryByLogarithmic,
        Constant = VaryByConstant,
        SquareRoot = VaryBySquareRoot,
        Logarithmic = VaryByLogarithmic,
        ThmGraduatedVaryByScaling = VaryByConstant,
        ThmGraduatedVaryBySquareRoot = VaryBySquareRoot,
        ThmGraduatedVaryByLog = VaryByLogarithmic
    }

    /// <summary>
    /// Position of a chart against its map object, 0 to 8.
    /// </summary>
    public enum ThemeObjOrientation
    {
    }

    public enum RangeDistributionMethod
    {
        EqualCount,
        EqualRange,
        NaturalBreaks,
        StdDeviation,
        Quantile,
        Custom
    }

    public enum ThemeDotDensityMethod
    {
        ByNominal,
        ThmDotDensCircleMethod
    }
}

namespace TeltaTro.MiPro.Models
{
    /// <summary>
    /// The settings of a theme on one map layer.
    /// </summary>
    public class ThemeModelBase
    {
        public IList<string> Fields { get; set; } = new List<string>();
    }

    public class IndividualThemeModel : ThemeModelBase
    {
    }

    public class RangeThemeModel : ThemeModelBase
    {
        public int Ranges { get; set; }
        public double RoundBy { get; set; }
    }

    public class BarThemeModel : ThemeModelBase
    {
        public GraduatedMethodVaryBy MethodVaryBy { get; set; }
        public double Height { get; set; }
        public double Width { get; set; }
        public double AtValue { get; set; }
        public string CurrentUnit { get; set; }
    }

    public class PieThemeModel : ThemeModelBase
    {
        public double MaxSize { get; set; }
        public double ValueAtMaxSize { get; set; }
        public string CurrentUnit { get; set; }
        public int StartAngle { get; set; }
    }

    public class GraduatedSymbolThemeModel : ThemeModelBase
    {
        public GraduatedMethodVaryBy Method { get; set; }
        public ushort SymbolSize { get; set; }
        public double SymbolMaxSizeValue { get; set; }
        public bool ShowNegativeValueSymbol { get; set; }
    }

    public class DotDensityThemeModel : ThemeModelBase
    {
        public ThemeDotDensityMethod Method { get; set; }
        public short Size { get; set; }
        public double ValuePerDot { get; set; }
        public Color DotColor { get; set; }
    }
}
