// Stand-in for the host program (GIS application): its symbol (point style) properties.
using System.Windows.Media;

namespace TeltaTro.MiPro.Controls
{
    /// <summary>
    /// A symbol: a character of a TrueType font (font symbol) or a picture of a custom (EFF) set.
    /// </summary>
    public class SymbolProperties
    {
        /// <summary>
        /// The kind of symbol. The names in each group are the same kind.
        /// </summary>
        public enum SymbolType
        {
            FontSymbol,
            EFFSymbol,
            TTF = FontSymbol,
            Font = FontSymbol,
            Eff = EFFSymbol
        }

        protected SymbolProperties(SymbolType type, short code, string symbolSetName, short size)
        {
            Type = type;
            Code = code;
            SymbolSetName = symbolSetName;
            Size = size;
        }

        public SymbolType Type { get; }
        public short Code { get; set; }
        public string SymbolSetName { get; }
        public short Size { get; }
    }

    public class FontSymbolInfo
    {
        public string FontFamily { get; set; }
        public Color FillColor { get; set; }
        public bool Bold { get; set; }
        public bool Shadow { get; set; }
        public Color HaloColor { get; set; }
        public Color ShadowColor { get; set; }
        public int Size { get; set; }
    }

    public class TTFSymbolProperties : SymbolProperties
    {
        public TTFSymbolProperties(short code, FontSymbolInfo symbolInfo, double angle, short size)
            : base(SymbolType.FontSymbol, code, symbolInfo.FontFamily, size)
        {
            SymbolInfo = symbolInfo;
            Angle = angle;
        }

        public FontSymbolInfo SymbolInfo { get; }
        public double Angle { get; set; }
        public TTFSymbolPatternInfo.TTFBackground Background { get; set; }
    }

    public class EFFSymbolProperties : SymbolProperties
    {
        public EFFSymbolProperties(short code, string symbolSetName, bool showBackground, bool applyColor, bool extended,
            bool renderNativeSize, bool reserved, string imageName, short size, Color color)
            : base(SymbolType.EFFSymbol, code, symbolSetName, size)
        {
            ShowBackground = showBackground;
            ApplyColor = applyColor;
            Extended = extended;
            RenderNativeSize = renderNativeSize;
            ImageName = imageName;
            Color = color;
        }

        public bool ShowBackground { get; }
        public bool ApplyColor { get; }
        public bool Extended { get; }
        public bool RenderNativeSize { get; }
        public string ImageName { get; }
        public Color Color { get; }
    }

    /// <summary>
    /// The background effects of a symbol.
    /// </summary>
    public class SymbolPatternInfo
    {
        public SymbolPatternInfo(SymbolProperties.SymbolType type)
        {
            Type = type;
        }

        public SymbolProperties.SymbolType Type { get; }
    }

    public class TTFSymbolPatternInfo : SymbolPatternInfo
    {
        /// <summary>
        /// NoTTFBackground and None are the same.
        /// </summary>
        public enum TTFBackground
        {
            NoTTFBackground,
            None = NoTTFBackground,
            Halo,
            Border
        }

        public TTFSymbolPatternInfo(TTFBackground background, bool dropShadow, bool bold)
            : base(SymbolProperties.SymbolType.FontSymbol)
        {
            Background = background;
            DropShadow = dropShadow;
            Bold = bold;
        }

        public TTFBackground Background { get; set; }
        public bool DropShadow { get; set; }
        public bool Bold { get; set; }
    }

    public class CustomSymbolPatternInfo : SymbolPatternInfo
    {
        public CustomSymbolPatternInfo(bool showBackground, bool applyColor, bool displayAtActualSize, bool disableApplyColor)
            : base(SymbolProperties.SymbolType.EFFSymbol)
        {
            ShowBackground = showBackground;
            ApplyColor = applyColor;
            DisplayAtActualSize = displayAtActualSize;
            DisableApplyColor = disableApplyColor;
        }

        public bool ShowBackground { get; set; }
        public bool ApplyColor { get; set; }
        public bool DisplayAtActualSize { get; set; }
        public bool DisableApplyColor { get; set; }
    }
}
