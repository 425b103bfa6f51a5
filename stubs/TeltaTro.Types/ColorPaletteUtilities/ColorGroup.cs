// Stand-in for the host program (GIS application): its colour palettes (colour brewer schemes).
using System.Collections.Generic;
using System.Linq;

namespace TeltaTro.Types.ColorPaletteUtilities
{
    public enum ColorGroupType
    {
        SequentialSingleHue,
        SequentialMultiHue,
        Diverging
    }

    public class ColorPaletteColor
    {
        public int R { get; set; }
        public int G { get; set; }
        public int B { get; set; }
    }

    /// <summary>
    /// One colour scheme: its colours in order.
    /// </summary>
    public class ColorGroup
    {
        public List<ColorPaletteColor> Colors { get; set; } = new List<ColorPaletteColor>();

        public int NumOfColors => Colors.Count;

        public ColorGroup Clone()
        {
            return new ColorGroup { Colors = Colors.Select(c => new ColorPaletteColor { R = c.R, G = c.G, B = c.B }).ToList() };
        }
    }

    public static class ColorGroupExtensions
    {
        /// <summary>
        /// The colours of the scheme as the host's style attributes: "#RRGGBB" values separated by
        /// commas.
        /// </summary>
        public static string ToProStyleAttributes(this ColorGroup colorGroup)
        {
            return string.Join(",", colorGroup.Colors.Select(c => $"#{c.R:X2}{c.G:X2}{c.B:X2}"));
        }
    }
}
