using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using TeltaTro.MiPro.Controls;
using Drawing = System.Drawing;

namespace TeltaTro.Controls.ViewModels
{
    /// <summary>
    /// A symbol listed by the symbols view: a character code of a symbol set.
    /// </summary>
    public class Symbol
    {
        protected Symbol(SymbolProperties.SymbolType type, string symbolSetName, char charCode)
        {
            Type = type;
            SymbolSetName = symbolSetName;
            CharCode = charCode;
        }

        public SymbolProperties.SymbolType Type { get; }

        public string SymbolSetName { get; }

        /// <summary>
        /// Settable, because the character code box of the symbols view edits it.
        /// </summary>
        public ushort CharCode { get; set; }
    }

    /// <summary>
    /// A character of a TrueType symbol font; the symbol set name is the font family.
    /// </summary>
    public class FontSymbol : Symbol
    {
        public FontSymbol(string symbolSetName, char charCode)
            : base(SymbolProperties.SymbolType.FontSymbol, symbolSetName, charCode)
        {
        }

        /// <summary>
        /// The character drawn in the symbol set's font.
        /// </summary>
        public string Text
        {
            get { return ((char)CharCode).ToString(); }
        }
    }

    /// <summary>
    /// A picture of a custom (EFF) symbol set.
    /// </summary>
    public class EffSymbol : Symbol
    {
        public EffSymbol(string symbolSetName, char charCode, bool extended, Drawing.Bitmap bitmap, string name)
            : base(SymbolProperties.SymbolType.EFFSymbol, symbolSetName, charCode)
        {
            Extented = extended;
            Name = name;
            if (bitmap != null)
            {
                IntPtr hBitmap = bitmap.GetHbitmap();
                Image = Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                NativeMethods.DeleteObject(hBitmap);
            }
        }

        /// <summary>
        /// Whether the picture is an extended one, whose colour cannot be applied.
        /// </summary>
        public bool Extented { get; }

        /// <summary>
        /// The picture's image name.
        /// </summary>
        public string Name { get; }

        public BitmapSource Image { get; }
    }
}
