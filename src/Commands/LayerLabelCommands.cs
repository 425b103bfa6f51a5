using System.Collections.Generic;
using System.Windows.Media;
using TeltaTro.Constants;
using TeltaTro.MiPro.Controllers;
using GartaTix;

namespace TeltaTro.Commands
{
    /// <summary>
    /// The layer label style: its controller, shared by the label style controls.
    /// </summary>
    public static class LayerLabelCommands
    {
        public static LayerLabelController Controller { get; } = new LayerLabelController();
    }

    /// <summary>
    /// Sets the label font of the selected map layers by MapBasic. FontDefinition holds the font
    /// chosen; a preview draws another font on the layers until it is ended (kept) or reverted.
    /// </summary>
    public class LayerLabelController
    {
        private const string MbCommand = "Set Map Window {0} Layer {1} Label Font (\"{2}\",0,{3},{4},{5})";

        private readonly LabelFontDefinition _previewFont = new LabelFontDefinition();

        /// <summary>
        /// The font setting (TeltaTroConstants.ToolName...) being previewed, or 0 when no preview
        /// runs.
        /// </summary>
        private int _previewToolName;

        public LabelFontDefinition FontDefinition { get; } = new LabelFontDefinition
        {
            FontFamily = new FontFamily("Arial"),
            FontSize = 9,
            FontColor = Colors.Black,
            BackgroundColor = Colors.White
        };

        /// <summary>
        /// True while a font size preview runs, so the size box's text changes are not applied.
        /// </summary>
        public bool FontSizeChanging
        {
            get { return _previewToolName == TeltaTroConstants.ToolNameFontSize; }
        }

        public bool IsPreviewing()
        {
            return _previewToolName != 0;
        }

        public void StartFontSizePreview()
        {
            StartPreview(TeltaTroConstants.ToolNameFontSize);
        }

        public void StartFontFamilyPreview()
        {
            StartPreview(TeltaTroConstants.ToolNameFontFamily);
        }

        public void StartFontColorPreview()
        {
            StartPreview(TeltaTroConstants.ToolNameFontFgColor);
        }

        public void StartFontBackgroundColorPreview()
        {
            StartPreview(TeltaTroConstants.ToolNameFontBgColor);
        }

        public void SetPreviewFontSize(int size)
        {
            _previewFont.FontSize = size;
        }

        public void SetPreviewFontFamily(FontFamily fontFamily)
        {
            _previewFont.FontFamily = fontFamily;
        }

        /// <summary>
        /// The previewed font family, or null when no preview runs.
        /// </summary>
        public FontFamily GetPreviewFontFamily()
        {
            return IsPreviewing() ? _previewFont.FontFamily : null;
        }

        public void SetPreviewFontColor(Color color)
        {
            _previewFont.FontColor = color;
        }

        public void SetPreviewFontBackgroundColor(Color color)
        {
            _previewFont.BackgroundColor = color;
        }

        /// <summary>
        /// Draws the previewed font on the selected layers.
        /// </summary>
        public void ExecutePreview()
        {
            SetLayersFont(_previewFont);
        }

        /// <summary>
        /// Ends the preview and draws the chosen font again.
        /// </summary>
        public void RevertPreview()
        {
            _previewToolName = 0;
            SetLayersFont(FontDefinition);
        }

        /// <summary>
        /// Ends the preview, keeping the previewed setting as the chosen one; the layers already
        /// show it.
        /// </summary>
        public void EndPreview()
        {
            KeepPreview(_previewToolName);
            _previewToolName = 0;
        }

        /// <summary>
        /// Sets the chosen font on the selected layers. While previewing, the previewed value of
        /// the named setting is chosen first.
        /// </summary>
        public void UpdateSelectedLayers(int toolName)
        {
            if (IsPreviewing())
                KeepPreview(toolName);
            SetLayersFont(FontDefinition);
        }

        private void StartPreview(int toolName)
        {
            _previewToolName = toolName;
            _previewFont.FontFamily = FontDefinition.FontFamily;
            _previewFont.FontSize = FontDefinition.FontSize;
            _previewFont.FontColor = FontDefinition.FontColor;
            _previewFont.BackgroundColor = FontDefinition.BackgroundColor;
        }

        private void KeepPreview(int toolName)
        {
            if (toolName == TeltaTroConstants.ToolNameFontFamily)
                FontDefinition.FontFamily = _previewFont.FontFamily;
            else if (toolName == TeltaTroConstants.ToolNameFontSize)
                FontDefinition.FontSize = _previewFont.FontSize;
            else if (toolName == TeltaTroConstants.ToolNameFontFgColor)
                FontDefinition.FontColor = _previewFont.FontColor;
            else if (toolName == TeltaTroConstants.ToolNameFontBgColor)
                FontDefinition.BackgroundColor = _previewFont.BackgroundColor;
        }

        private static void SetLayersFont(LabelFontDefinition font)
        {
            var mapIds = new List<int>();
            var layerIds = new List<int>();
            var controller = MapBasicCommand.CommandController as ICoreController;
            if (controller == null || !controller.GetSelectedLayers(mapIds, layerIds))
                return;

            for (int i = 0; i < mapIds.Count; i++)
            {
                controller.RunMapBasicCommand(string.Format(MbCommand, mapIds[i], layerIds[i], font.FontFamily.Source, font.FontSize,
                    ToRgb(font.FontColor), ToRgb(font.BackgroundColor)), true, true);
            }
        }

        private static int ToRgb(Color color)
        {
            return color.R * 65536 + color.G * 256 + color.B;
        }
    }
}
