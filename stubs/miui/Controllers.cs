// Stand-in for the host program (GIS application): its label and MapBasic window controllers.
using System.Collections.Generic;
using System.Windows.Media;

namespace TeltaTro.MiPro.Controllers
{
    /// <summary>
    /// A label font: family, size, colours and styles.
    /// </summary>
    public class LabelFontDefinition
    {
        public LabelFontDefinition()
        {
        }

        public LabelFontDefinition(LabelFontDefinition other)
        {
            other.CopyTo(this);
        }

        public FontFamily FontFamily { get; set; }
        public int? FontSize { get; set; }
        public Color FontColor { get; set; }
        public Color BackgroundColor { get; set; }
        public bool IsBold { get; set; }
        public bool IsItalics { get; set; }
        public bool IsUnderlined { get; set; }
        public bool IsStrikeOut { get; set; }
        public bool IsHalo { get; set; }
        public bool IsHighlight { get; set; }
        public bool IsAllCaps { get; set; }

        /// <summary>
        /// The font sizes offered, in points.
        /// </summary>
        public IList<int> FontSizes { get; } = new List<int> { 6, 7, 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };

        internal void CopyTo(LabelFontDefinition target)
        {
            target.FontFamily = FontFamily;
            target.FontSize = FontSize;
            target.FontColor = FontColor;
            target.BackgroundColor = BackgroundColor;
            target.IsBold = IsBold;
            target.IsItalics = IsItalics;
            target.IsUnderlined = IsUnderlined;
            target.IsStrikeOut = IsStrikeOut;
            target.IsHalo = IsHalo;
            target.IsHighlight = IsHighlight;
            target.IsAllCaps = IsAllCaps;
        }
    }

    /// <summary>
    /// Stores and restores the fonts of the selected text objects, e.g. around previews.
    /// </summary>
    public interface ILabelController
    {
        int NumSelectedTextObjects();
        void StoreSelectedTextFonts();
        void ApplyStoredTextFonts();
        void UpdateCurrentTools(LabelFontDefinition fontDefinition, int fontStyleType);
    }

    /// <summary>
    /// The controller of a MapBasic window.
    /// </summary>
    public interface IMapBasicController
    {
        /// <summary>
        /// Applies the MapBasic window font preference to the view.
        /// </summary>
        void SetFont();
    }

    /// <summary>
    /// The host's controller of a MapBasic window: it gives the view the host's MapBasic window font.
    /// </summary>
    public class MapBasicController : IMapBasicController
    {
        private readonly TeltaTro.MiPro.Controls.IMapBasicView _view;

        public MapBasicController(TeltaTro.MiPro.Controls.IMapBasicView view)
        {
            _view = view;
        }

        public void SetFont()
        {
            _view.SetFont("Courier New", 10, false, false, Colors.Black);
        }
    }
}
