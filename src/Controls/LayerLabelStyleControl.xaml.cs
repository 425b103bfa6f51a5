/*
 * Code-behind that connects the ribbon's label font size, font family, font color and background
 * color controls to the shared controller at LayerLabelCommands.Controller. Each control follows
 * the same cycle. Opening the drop-down or palette attaches a selection handler and, when
 * LabelPreviewController.Instance.IsPreviewOn, starts a preview for that property. Hovering or
 * moving over items sets a preview value and runs ExecutePreview, and a committed choice ends the
 * preview. Closing reverts any preview still running and detaches the handler. With preview off,
 * the chosen value is written straight into FontDefinition and pushed out through
 * UpdateSelectedLayers with a tool name constant.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using TeltaTro.Commands;
using TeltaTro.Constants;
using Syncfusion.Windows.Tools.Controls;

namespace TeltaTro.Controls
{
    /// <summary>
    /// Interaction logic for LayerLabelStyleControl.xaml
    /// </summary>
    public partial class LayerLabelStyleControl : UserControl
    {
        public LayerLabelStyleControl()
        {
            // Builds the visual tree from the XAML, which creates the named combo boxes and split
            // buttons that every handler below reads.
            InitializeComponent();
        }

        #region Font Size

        /// <summary>
        /// Attached only between opening and closing the size drop-down, so it reacts to a choice
        /// made in the open list. Ending the preview here is what the close handler's IsPreviewing
        /// check tests before it reverts.
        /// </summary>
        private void OnFontSizeSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (LabelPreviewController.Instance.IsPreviewOn)
            {
                if (LayerLabelCommands.Controller.IsPreviewing())
                {
                    LayerLabelCommands.Controller.EndPreview();
                }
            }
        }

        /// <summary>
        /// Hover handler for size items, so the sender must be a RibbonComboBoxItem whose Content
        /// is a boxed int. Comparing against the committed FontDefinition.FontSize skips needless
        /// previews: with size 12 committed, hovering 12 does nothing, while hovering 14 calls
        /// SetPreviewFontSize(14) and then ExecutePreview.
        /// </summary>
        private void OnFontSizeChanged(object sender, Object e)
        {
            // we are under preview control
            if (LabelPreviewController.Instance.IsPreviewOn)
            {
                RibbonComboBoxItem selectedItem = sender as RibbonComboBoxItem;
                if (selectedItem != null)
                {
                    int size = (int)selectedItem.Content;
                    if (!LayerLabelCommands.Controller.FontDefinition.FontSize.Equals(size))
                    {
                        LayerLabelCommands.Controller.SetPreviewFontSize(size);
                        LayerLabelCommands.Controller.ExecutePreview();
                    }
                }
            }
        }

        /// <summary>
        /// The selection handler is attached before the preview starts, so a choice made while the
        /// list is open is caught.
        /// </summary>
        private void OnFontSizeDropDownOpened(object sender, EventArgs e)
        {
            LayerLabelFontSizeComboBox.SelectionChanged += OnFontSizeSelectionChanged;

            if (LabelPreviewController.Instance.IsPreviewOn)
            {
                LayerLabelCommands.Controller.StartFontSizePreview();
            }
        }

        /// <summary>
        /// With preview on, a preview that is still running at close means nothing was committed,
        /// so it is reverted. With preview off, the drop-down's SelectedItem itself must be a boxed
        /// int, and it is applied to FontDefinition and the selected layers.
        /// </summary>
        private void OnFontSizeDropDownClosed(object sender, EventArgs e)
        {

            if (LabelPreviewController.Instance.IsPreviewOn)
            {
                if (LayerLabelCommands.Controller.IsPreviewing())
                {
                    LayerLabelCommands.Controller.RevertPreview();
                }
            }
            else
            {
                object selectedItem = LayerLabelFontSizeComboBox.SelectedItem;
                if (selectedItem != null)
                {
                    int size = (int)selectedItem;
                    LayerLabelCommands.Controller.FontDefinition.FontSize = size;
                    LayerLabelCommands.Controller.UpdateSelectedLayers(TeltaTroConstants.ToolNameFontSize);
                }
            }
            // Balances the subscription made on opening, so repeated open and close cycles leave
            // exactly one handler attached at a time.
            LayerLabelFontSizeComboBox.SelectionChanged -= OnFontSizeSelectionChanged;

        }

        /// <summary>
        /// Text Changed handlers
        /// </summary>
        private void LayerLabelFontSizeComboBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // Only acts with preview on, and skipped while the controller's FontSizeChanging flag
            // is set. Typed text that does not parse as an Int32, such as an empty box or "1a", is
            // ignored. Text such as "16" sets the size to 16 and updates the selected layers.
            if (LabelPreviewController.Instance.IsPreviewOn)
            {
                if (!LayerLabelCommands.Controller.FontSizeChanging)
                {
                    int result;
                    var isInteger = Int32.TryParse(LayerLabelFontSizeComboBox.Text, out result);
                    if (isInteger)
                    {
                        LayerLabelCommands.Controller.FontDefinition.FontSize = result;
                        LayerLabelCommands.Controller.UpdateSelectedLayers(TeltaTroConstants.ToolNameFontSize);
                    }
                }
            }
        }

        #endregion

        #region Font Family

        /// <summary>
        /// If a preview is running, ending it is the whole job and the method returns. Only when no
        /// preview runs is the selected FontFamily written to FontDefinition and applied; a null or
        /// non-FontFamily item changes nothing.
        /// </summary>
        private void OnFontFamilySelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (LayerLabelCommands.Controller.IsPreviewing())
            {
                LayerLabelCommands.Controller.EndPreview();
                return;
            }

            FontFamily family = GridlineLayerLabelFontFamilyComboBox.SelectedItem as FontFamily;
            if (family != null)
            {
                LayerLabelCommands.Controller.FontDefinition.FontFamily = family;
                LayerLabelCommands.Controller.UpdateSelectedLayers(TeltaTroConstants.ToolNameFontFamily);
            }
        }

        /// <summary>
        /// Mouse movement over a family item drives the live preview. The argument type is Object,
        /// so the handler does not depend on the event's argument class.
        /// </summary>
        private void OnFontFamilyItemMouseMove(object sender, Object e)
        {
            if (LabelPreviewController.Instance.IsPreviewOn)
            {
                UpdateFontFamilyPreview(sender);
            }
        }

        /// <summary>
        /// Escape is excluded so that key does not push another preview update.
        /// </summary>
        private void OnFontFamilyItemKeyUp(object sender, KeyEventArgs e)
        {
            if (LabelPreviewController.Instance.IsPreviewOn)
            {
                if (e.Key != Key.Escape)
                {
                    UpdateFontFamilyPreview(sender);
                }
            }
        }

        /// <summary>
        /// Two kinds of sender are handled. For a single item, its FontFamily content is compared
        /// with the controller's current preview family and executed only when it differs. For the
        /// whole combo box, its SelectedItem is previewed without that comparison.
        /// </summary>
        private void UpdateFontFamilyPreview(object sender)
        {
            RibbonComboBoxItem selectedItem = sender as RibbonComboBoxItem;
            if (selectedItem != null)
            {
                FontFamily fontFamily = selectedItem.Content as FontFamily;
                if (fontFamily != null)
                {
                    FontFamily currentFamily = LayerLabelCommands.Controller.GetPreviewFontFamily();
                    // A null preview family means no family has been previewed yet, so any family
                    // counts as a change.
                    if (currentFamily == null || !currentFamily.Equals(fontFamily))
                    {
                        LayerLabelCommands.Controller.SetPreviewFontFamily(fontFamily);
                        LayerLabelCommands.Controller.ExecutePreview();
                    }
                }
            }
            else
            {
                RibbonComboBox selectedFamilyItem = sender as RibbonComboBox;
                if (selectedFamilyItem != null)
                {
                    FontFamily family = selectedFamilyItem.SelectedItem as FontFamily;
                    if (family != null)
                    {
                        LayerLabelCommands.Controller.SetPreviewFontFamily(family);
                        LayerLabelCommands.Controller.ExecutePreview();
                    }
                }
            }
        }

        /// <summary>
        /// Same ordering as for size: attach the selection handler first, then start the family
        /// preview if previews are enabled.
        /// </summary>
        private void OnFontFamilyDropDownOpened(object sender, EventArgs e)
        {
            GridlineLayerLabelFontFamilyComboBox.SelectionChanged += OnFontFamilySelectionChanged;

            if (LabelPreviewController.Instance.IsPreviewOn)
            {
                LayerLabelCommands.Controller.StartFontFamilyPreview();
            }
        }

        /// <summary>
        /// A preview still running at close is undone so the labels show the committed family
        /// again; the selection handler is then detached.
        /// </summary>
        private void OnFontFamilyDropDownClosed(object sender, EventArgs e)
        {
            if (LabelPreviewController.Instance.IsPreviewOn)
            {
                if (LayerLabelCommands.Controller.IsPreviewing())
                {
                    LayerLabelCommands.Controller.RevertPreview();
                }
            }

            GridlineLayerLabelFontFamilyComboBox.SelectionChanged -= OnFontFamilySelectionChanged;
        }

        #endregion

        #region Font Color

        /// <summary>
        /// Previews the hovered palette color only when it differs from the committed
        /// FontDefinition.FontColor, so hovering the current color runs nothing.
        /// </summary>
        private void OnMouseOverFontColorChanged(object sender, EventArgs e)
        {
            // we are under preview control
            if (LabelPreviewController.Instance.IsPreviewOn)
            {
                if (!LayerLabelCommands.Controller.FontDefinition.FontColor.Equals(FontColorSplitButton.MouseOverColor))
                {
                    LayerLabelCommands.Controller.SetPreviewFontColor(FontColorSplitButton.MouseOverColor);
                    LayerLabelCommands.Controller.ExecutePreview();
                }
            }
        }

        /// <summary>
        /// With preview on, the layers are updated while the previewed color is in effect, and the
        /// preview is ended afterward. With preview off, the hovered MouseOverColor is copied into
        /// FontDefinition first and then applied.
        /// </summary>
        private void OnSelectedFontColorChanged(object sender, EventArgs e)
        {
            if (LabelPreviewController.Instance.IsPreviewOn)
            {
                LayerLabelCommands.Controller.UpdateSelectedLayers(TeltaTroConstants.ToolNameFontFgColor);
                LayerLabelCommands.Controller.EndPreview();
            }
            else
            {
                LayerLabelCommands.Controller.FontDefinition.FontColor = FontColorSplitButton.MouseOverColor;
                LayerLabelCommands.Controller.UpdateSelectedLayers(TeltaTroConstants.ToolNameFontFgColor);
            }
        }

        /// <summary>
        /// SelectedColorChanged is listened to only while the palette is open, and the open call
        /// also starts the color preview when previews are on.
        /// </summary>
        private void OnFontColorPaletteOpen(object sender, EventArgs e)
        {
            FontColorSplitButton.SelectedColorChanged += OnSelectedFontColorChanged;
            if (LabelPreviewController.Instance.IsPreviewOn)
            {
                LayerLabelCommands.Controller.StartFontColorPreview();
            }
        }

        /// <summary>
        /// Both conditions are checked together, so a preview already ended by a selection is not
        /// reverted.
        /// </summary>
        private void OnFontColorPaletteClosed(object sender, EventArgs e)
        {
            if (LabelPreviewController.Instance.IsPreviewOn && LayerLabelCommands.Controller.IsPreviewing())
            {
                LayerLabelCommands.Controller.RevertPreview();
            }

            FontColorSplitButton.SelectedColorChanged -= OnSelectedFontColorChanged;
        }

        #endregion

        #region Font Background

        /// <summary>
        /// Mirrors the font color hover logic for BackgroundColor, comparing with the committed
        /// background before previewing.
        /// </summary>
        private void OnMouseOverFontBackgroundColorChanged(object sender, EventArgs e)
        {
            // we are under preview control
            if (LabelPreviewController.Instance.IsPreviewOn)
            {
                if (!LayerLabelCommands.Controller.FontDefinition.BackgroundColor.Equals(BackgroundColorSplitButton.MouseOverColor))
                {
                    LayerLabelCommands.Controller.SetPreviewFontBackgroundColor(BackgroundColorSplitButton.MouseOverColor);
                    LayerLabelCommands.Controller.ExecutePreview();
                }
            }
        }

        /// <summary>
        /// Same commit order as font color: update layers, then end the preview, or with preview
        /// off copy MouseOverColor into BackgroundColor first.
        /// </summary>
        private void OnSelectedFontBackgroundColorChanged(object sender, EventArgs e)
        {
            if (LabelPreviewController.Instance.IsPreviewOn)
            {
                LayerLabelCommands.Controller.UpdateSelectedLayers(TeltaTroConstants.ToolNameFontBgColor);
                LayerLabelCommands.Controller.EndPreview();
            }
            else
            {
                LayerLabelCommands.Controller.FontDefinition.BackgroundColor = BackgroundColorSplitButton.MouseOverColor;
                LayerLabelCommands.Controller.UpdateSelectedLayers(TeltaTroConstants.ToolNameFontBgColor);
            }
        }

        /// <summary>
        /// Attaches the background selection handler for the lifetime of the open palette and
        /// starts the background preview when enabled.
        /// </summary>
        private void OnFontBackgroundColorPaletteOpen(object sender, EventArgs e)
        {
            BackgroundColorSplitButton.SelectedColorChanged += OnSelectedFontBackgroundColorChanged;
            if (LabelPreviewController.Instance.IsPreviewOn)
            {
                LayerLabelCommands.Controller.StartFontBackgroundColorPreview();
            }
        }

        /// <summary>
        /// Reverts an unfinished background preview, then detaches the handler added on opening.
        /// </summary>
        private void OnFontBackgroundColorPaletteClosed(object sender, EventArgs e)
        {
            if (LabelPreviewController.Instance.IsPreviewOn && LayerLabelCommands.Controller.IsPreviewing())
            {
                LayerLabelCommands.Controller.RevertPreview();
            }

            BackgroundColorSplitButton.SelectedColorChanged -= OnSelectedFontBackgroundColorChanged;
        }

        #endregion

    }
}
