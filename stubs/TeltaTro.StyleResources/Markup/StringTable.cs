// Stand-in for the host program's style assembly: its localized strings, in plain English, for the
// keys the library's XAML uses.
using System.Collections.Generic;

namespace TeltaTro.StyleResources.Markup
{
    internal static class StringTable
    {
        internal static readonly Dictionary<string, string> Texts = new Dictionary<string, string>
        {
            ["Symbol12_SpRecentlyUsedSymbol.Text"] = "Recently used symbols",
            ["Symbol12_LblCharCode.Content"] = "Character code:",
            ["Symbol12_StckplSymbolsSize.Content"] = "Size:",
            ["Symbol12_LblPreview.Text"] = "Preview:"
        };

        internal static readonly Dictionary<string, string[]> Lists = new Dictionary<string, string[]>
        {
            ["TextSymbol12_fntSzSource"] = new[] { "8", "9", "10", "11", "12", "14", "16", "18", "20", "24", "28", "36", "48", "72" }
        };
    }
}
