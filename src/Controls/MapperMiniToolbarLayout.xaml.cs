/*
 * Edits the font of the selected map labels from a two-row mini toolbar and lets the user
 * rearrange that toolbar. The font name, size, style and color controls send their changes through
 * MapBasicCommand.CommandController: with several labels selected, SetSelectedLabelsFontStyle gets
 * a FontStyleType naming the one property that changed, and otherwise SetSelectedLabelFont gets
 * the whole definition. Each list or palette runs a preview cycle through an ILabelController.
 * Opening it clears a committed flag and stores the label fonts; hovering, typing or keyboard
 * moves apply trial fonts; a selection sets the flag; closing either restores the stored fonts or
 * pushes _fontInfo into the current tools. The layout is rebuilt whenever the customization
 * serializer reports a Mapper change: the old panels are emptied, and the saved items, or the
 * default controls captured once in _allControlList, are placed into a fresh two-row Grid.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using TeltaTro.Application;
using TeltaTro.Commands;
using static TeltaTro.Commands.ToolCommands;
using TeltaTro.MiPro.Controllers;
using TeltaTro.MiPro.Controls;
using TeltaTro.MiPro.Interop;
using TeltaTro.Types;
using Syncfusion.Windows.Shared;
using Syncfusion.Windows.Tools;
using Syncfusion.Windows.Tools.Controls;

#endregion

namespace TeltaTro.Controls
{
    /// <summary>
    /// Interaction logic for MapperMiniToolbarLayout.xaml
    /// </summary>
    internal partial class MapperMiniToolbarLayout : StackPanel, INotifyPropertyChanged, ICustomizableMiniToolBar, IDisposable
    {
        /// <summary>
        /// Prefix for the horizontal group panels that AddNewControls creates.
        /// RemoveAllNonFixedControls matches panel names by this prefix. Each group gets the suffix
        /// _Horizontal_ plus a running number, so the first group of a rebuild is named
        /// MapperMiniToolbarCustomizationPanel_Horizontal_1.
        /// </summary>
        private const string RuntimePanelName = "MapperMiniToolbarCustomizationPanel";
        #region Public members

        /// <summary>
        /// The font state the controls edit and the handlers send. Replacing the whole definition
        /// raises PropertyChanged for FontInfo through CallerMemberName. Changing a member of the
        /// current definition raises nothing from this class, so UpdateMiniToolBarProperties raises
        /// the FontInfo notice itself after it edits the style flags.
        /// </summary>
        public LabelFontDefinition FontInfo
        {
            get { return _fontInfo; }
            set { _fontInfo = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Reads through to the FontSizes list of whatever definition FontInfo holds at the time.
        /// </summary>
        public IList<int> FontSizes
        {
            get { return _fontInfo.FontSizes; }
        }

        /// <summary>
        /// Runs OnToggleFontStyleCommandClicked, which accepts either a FontStyleType or a Color as
        /// its parameter.
        /// </summary>
        public ICommand ToggleFontStyleCommand { get; set; }
        /// <summary>
        /// The popup that hosts this layout. Handlers set its IsOpen to false after a change, and
        /// every such use first checks it for null, so the layout also works without a host.
        /// </summary>
        public MiniToolbar ParentBar { get; set; }
        /// <summary>
        /// Created once in the constructor. The store, restore and current-tools helpers call it
        /// without a null check.
        /// </summary>
        private ILabelController LabelController { get; set; }
        #endregion

        #region Private members
        /// <summary>
        /// The font is Arial 9 point black until a definition arrives. The builders in the handlers
        /// fall back to the same size 9 and the same Arial family when FontSize or FontFamily is
        /// null.
        /// </summary>
        private LabelFontDefinition _fontInfo = new LabelFontDefinition
                                                {
                                                    FontFamily = new FontFamily("Arial"),
                                                    FontSize = 9,
                                                    FontColor = Colors.Black
                                                };

        /// <summary>
        /// The default controls: index 0 holds the top row and index 1 the bottom row.
        /// AddAllControlsToList captures them once from the initial visual tree. Every rebuild
        /// reuses these same control instances rather than copies.
        /// </summary>
        private readonly List<List<Control>> _allControlList = new List<List<Control>>(); 
        private bool _hasSameFontFamilySelections = true;
        /// <summary>
        /// Family and color start as true but size starts as false, so HasSameFontSizeSelections
        /// reports false until UpdateMiniToolBarProperties sets it.
        /// </summary>
        private bool _hasSameFontSizeSelections;
        private bool _hasSameFontColorSelections = true;
        /// <summary>
        /// While this is false, the font command and the selection and preview-changed handlers
        /// return without touching any label. It is public, so any code can switch it. Within this
        /// class it is only ever set to true, here and at the end of UpdateMiniToolBarProperties.
        /// </summary>
        public bool HasDataContextSet = true;

        private int _initialFontSize = 9;
        private bool _disposed = false;
        /// <summary>
        /// These hold the last family and size applied by hover preview. A mouse move over the same
        /// item returns early, so moving the pointer inside one item does not reapply the same font
        /// on every move.
        /// </summary>
        private FontFamily _previousMouseHoverFontFamily = null;
        private int _previousMouseHoverFontSize;
        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="MapperMiniToolbarLayout"/> class.
        /// </summary>
        public MapperMiniToolbarLayout()
        {
            // The command is built before InitializeComponent. The property raises no change
            // notice, so it must already hold its value by the time anything reads it.
            ToggleFontStyleCommand = new DelegateCommand<object>(OnToggleFontStyleCommandClicked);
            InitializeComponent();            

            // These subscriptions use named controls that InitializeComponent creates, so they
            // must come after it. The handlers only flip the shared IsMiniToolBarDropDownOpened
            // flag, and Dispose removes the same three.
            FontNameBox.DropDownOpened += FontNameBox_DropDownOpened;
            FontNameBox.DropDownClosed += FontNameBox_DropDownClosed;

            // Only the size box's close event is hooked here. FontSizeOnDropDownOpened raises the
            // same flag itself when the size list opens.
            FontSizeBox.DropDownClosed += FontSizeBox_DropDownClosed;

            // Each layout gets its own label controller. It must exist before any list or palette
            // opens, because the preview helpers call it directly.
            LabelController = TeltaTro.Application.MICore.Instance.CoreController.CreateLabelController();

            // Shows the saved customization, and rebuilds whenever one is applied or reset.
            MiniToolBarItemStates savedStates = MiniToolbarCustomizationSerializer.Instance().GetAppliedMiniToolBarItems(MiniToolBarCustomizationType.Mapper);
            // Without saved states, the controls stay where InitializeComponent put them. A
            // rebuild then happens only when a Mapper StateChanged event arrives.
            if (savedStates != null)
            {
                RebuildFromStates(savedStates);
            }
            // While subscribed, the serializer holds a delegate to this instance. Only
            // Dispose(true) removes that delegate; the finalizer path does not.
            MiniToolbarCustomizationSerializer.Instance().StateChanged += OnCustomizationStateChanged;
        }

        /// <summary>
        /// Events for other toolbar types are ignored. The applied items are fetched from the
        /// serializer again rather than taken from the event args, and a null result rebuilds the
        /// default layout.
        /// </summary>
        private void OnCustomizationStateChanged(object sender, MiniToolBarEventArgs e)
        {
            if (e.MiniToolBarCustomizationType == MiniToolBarCustomizationType.Mapper)
            {
                RebuildFromStates(MiniToolbarCustomizationSerializer.Instance().GetAppliedMiniToolBarItems(MiniToolBarCustomizationType.Mapper));
            }
        }

        /// <summary>
        /// Lays the toolbar out anew from saved item states, or with its default controls when there
        /// are none.
        /// </summary>
        private void RebuildFromStates(MiniToolBarItemStates states)
        {
            // Removal must come first. It captures the default rows into _allControlList while the
            // original controls are still in place. It also detaches the controls from their old
            // parents so AddNewControls can add them again, since a WPF element can have only one
            // parent.
            RemoveAllNonFixedControls();
            // The default path copies each row into a new List<UIElement>. This gives the
            // list-of-lists type that AddNewControls takes, without handing over the stored row
            // lists themselves.
            AddNewControls(states != null ? GetControlsPresentInCustomizationFile(states) : _allControlList.Select(row => row.ToList<UIElement>()).ToList());
        }

        /// <summary>
        /// Runs only when Dispose was never called. With disposing false it just marks the object
        /// disposed and does not touch handlers held by other objects.
        /// </summary>
        ~MapperMiniToolbarLayout()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // The finalizer is skipped, because Dispose(true) has already done all the cleanup.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A second call does nothing, because _disposed is already set. Only the disposing path
        /// removes the handlers added in the constructor.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Removing the same four handlers that were added stops the combo boxes and
                    // the serializer from calling into a disposed layout.
                    FontNameBox.DropDownOpened -= FontNameBox_DropDownOpened;
                    FontNameBox.DropDownClosed -= FontNameBox_DropDownClosed;
                    FontSizeBox.DropDownClosed -= FontSizeBox_DropDownClosed;
                    MiniToolbarCustomizationSerializer.Instance().StateChanged -= OnCustomizationStateChanged;
                }
                _disposed = true;
            }
        }
        /// <summary>
        /// Both close handlers clear the shared flag. The constructor's font name open handler and
        /// FontSizeOnDropDownOpened are what set it.
        /// </summary>
        void FontSizeBox_DropDownClosed(object sender, EventArgs e)
        {
            MICore.Instance.MIApplication.IsMiniToolBarDropDownOpened = false;
        }
        void FontNameBox_DropDownClosed(object sender, EventArgs e)
        {
            MICore.Instance.MIApplication.IsMiniToolBarDropDownOpened = false;
        }

        /// <summary>
        /// Sets the shared flag for the font name list only; this is separate from the preview
        /// session started in FontNameBox_OnDropDownOpened.
        /// </summary>
        void FontNameBox_DropDownOpened(object sender, EventArgs e)
        {
            MICore.Instance.MIApplication.IsMiniToolBarDropDownOpened = true;
        }

        #region MiniToolbar Controls Properties

        /// <summary>
        /// Not set anywhere in this class. In every handler it chooses between the per-property
        /// SetSelectedLabelsFontStyle route and the whole-font SetSelectedLabelFont route.
        /// </summary>
        public bool IsMultipleLabelsSelected { get; set; }

        /// <summary>
        /// Setting it to false clears the font name box, so a mixed selection shows no family.
        /// Setting it to true leaves the box as it is.
        /// </summary>
        public bool HasSameFontFamilySelections
        {
            get { return _hasSameFontFamilySelections; }

            set
            {
                _hasSameFontFamilySelections = value;
                if (!_hasSameFontFamilySelections)
                {
                    // Clearing the selection raises SelectionChanged with no added items.
                    // FontNameBox_OnSelectionChanged sends nothing to the labels in its
                    // multi-label branch when that happens.
                    FontNameBox.SelectedIndex = -1;
                    // Due to a bug in .NET 4, the combo box does not resize to fit the text string
                    // of an empty (null) item, the following line works around it
                    TextBlock txtBlock = MiVisualTreeHelper.FindChild<TextBlock>(FontNameBox);
                    if (txtBlock != null)
                    {
                        txtBlock.SetCurrentValue(TextBlock.TextProperty, string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same rule as the family property: false empties the size box, and true
        /// changes nothing.
        /// </summary>
        public bool HasSameFontSizeSelections
        {
            get { return _hasSameFontSizeSelections; }
            set
            {
                _hasSameFontSizeSelections = value;
                if (!value)
                {
                    FontSizeBox.SelectedIndex = -1;
                    // A typed size that is not listed leaves no selection to clear, so its text is
                    // cleared too; the text handler ignores an empty box.
                    FontSizeBox.SetCurrentValue(ComboBox.TextProperty, string.Empty);
                }
            }
        }

        /// <summary>
        /// A mixed color selection falls back to showing black. The change goes into the current
        /// FontInfo object, and this setter raises no notice itself; UpdateMiniToolBarProperties
        /// raises one afterward.
        /// </summary>
        public bool HasSameFontColorSelections
        {
            get { return _hasSameFontColorSelections; }
            set
            {
                _hasSameFontColorSelections = value;
                if (!_hasSameFontColorSelections)
                {
                    FontInfo.FontColor = Colors.Black;
                }
            }
        }

        /// <summary>
        /// Each committed flag is set by its selection or Enter handler and read when its list or
        /// palette closes. False at close means no choice was made, so the stored fonts are
        /// restored. Each flag is reset when its list opens and again after a commit.
        /// </summary>
        private bool FontSizeCommitted { get; set; }

        private bool FontFamilyCommitted { get; set; }

        private bool FontColorCommitted { get; set; }

        #endregion

        #region Main mini toolbar methods
        /// <summary>
        /// Merges the fonts of the selected labels into the toolbar state. Family, size and color
        /// are compared with the first definition. A style flag stays on only if every label has
        /// that style. Example: sizes 10, 10 and 12, with bold on two of the three labels, give
        /// hasSameFontSize false, which empties the size box, and IsBold false. A null, empty or
        /// single-item list changes nothing, not even HasDataContextSet.
        /// </summary>
        public void UpdateMiniToolBarProperties(List<LabelFontDefinition> fontDefinitions)
        {
            if ((null == fontDefinitions) || (fontDefinitions.Count < 1))
            {
                return;
            }
            // We must have at least one control therefore don't use null font size
            LabelFontDefinition firstFontDef = fontDefinitions[0];
            if (fontDefinitions.Count <= 1)
            {
                // One control only don't need to do anything
                return;
            }

            // Positive indicator
            bool isBold = true;
            bool isItalic = true;
            bool isOutline = true;
            bool isAllCaps = true;
            bool isUnderLined = true;

            // Negative indicator
            bool hasSameFontSize = true;
            bool hasSameFontFamily = true;
            bool hasSameFontColor = true;

            // The first size is read through Value, so the first definition must carry a size.
            int nFontSize = firstFontDef.FontSize.Value;

            FontFamily fontFamily = firstFontDef.FontFamily;
            Color fontColor = firstFontDef.FontColor;

            // The loop also visits the first definition. It always matches itself in the equality
            // checks, and its style flags count like those of every other label.
            for (int i = 0; i < fontDefinitions.Count; i++)
            {
                LabelFontDefinition fontDef = fontDefinitions[i];

                // Trying to identify whether they have all the same properties
                if (nFontSize != fontDef.FontSize)
                {
                    // An int is compared with a nullable size here, so a definition with no size
                    // also counts as different.
                    hasSameFontSize = false;
                }

                // FontFamily.Equals decides sameness; the first family must not be null, since
                // Equals is called on it.
                if (!fontFamily.Equals(fontDef.FontFamily))
                {
                    hasSameFontFamily = false;
                }

                if (!fontColor.Equals(fontDef.FontColor))
                {
                    hasSameFontColor = false;
                }

                // Trying to identify whether they have all the same font attributes
                if (isBold && !fontDef.IsBold)
                {
                    // Once a style flag turns false it stays false, because each check first tests
                    // the flag. The result is true only if every label has that style.
                    isBold = false;
                }

                if (isItalic && !fontDef.IsItalics)
                {
                    isItalic = false;
                }

                // IsHalo feeds the variable named isOutline, which is written back to
                // FontInfo.IsHalo.
                if (isOutline && !fontDef.IsHalo)
                {
                    isOutline = false;
                }

                if (isAllCaps && !fontDef.IsAllCaps)
                {
                    isAllCaps = false;
                }

                if (isUnderLined && !fontDef.IsUnderlined)
                {
                    isUnderLined = false;
                }
            }

            // A setter given false clears its control; one given true leaves it alone. The style
            // flags are written into the existing FontInfo, and then a single FontInfo notice
            // makes bindings on its members read them again.
            HasSameFontFamilySelections = hasSameFontFamily;
            HasSameFontSizeSelections = hasSameFontSize;
            HasSameFontColorSelections = hasSameFontColor;
            FontInfo.IsBold = isBold;
            FontInfo.IsItalics = isItalic;
            FontInfo.IsHalo = isOutline;
            FontInfo.IsAllCaps = isAllCaps;
            FontInfo.IsUnderlined = isUnderLined;

            OnPropertyChanged("FontInfo");
            // Marks the toolbar as ready, so the handlers guarded by HasDataContextSet act again.
            HasDataContextSet = true;
        }
        #endregion

        #region Events and Handlers

        /// <summary>
        /// Lets a SplitButton remember the last menu command chosen. It acts only when all of these
        /// hold: the released button sits in a DropDownMenuGroup whose parent is a SplitButton, the
        /// button's command can run with a null parameter, and the SplitButton has
        /// RememberLastCommandProperty set. The split button then takes the clicked button's
        /// DataContext and Command.
        /// </summary>
        private void DropDownButton_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The original source itself must be a ButtonBase. A release whose original source is
            // an element inside a button, such as its text, returns here.
            if (!(e.OriginalSource is ButtonBase))
            {
                return;
            }
            DropDownMenuGroup ddmg = (e.OriginalSource as ButtonBase).Parent as DropDownMenuGroup;
            if (ddmg == null)
            {
                return;
            }
            SplitButton sb = ddmg.Parent as SplitButton;
            if (sb == null)
            {
                return;
            }
            // A null command, or one that cannot run with a null parameter, leaves the split
            // button unchanged.
            ICommand command = (e.OriginalSource as ButtonBase).Command;
            if ((command == null) || (!command.CanExecute(null)))
            {
                return;
            }
            // The attached property is unboxed as a bool, so it must hold a bool value on every
            // SplitButton that reaches this point.
            if ((bool) sb.GetValue(TeltaTroControlCustomProperties.RememberLastCommandProperty))
            {
                sb.DataContext = (e.OriginalSource as ButtonBase).DataContext;
                BindingExpression be = sb.GetBindingExpression(DataContextProperty);
                if (be != null)
                {
                    be.UpdateTarget();
                }
                // With the command assigned, the split button's main part now runs whatever was
                // clicked last.
                sb.Command = command;
            }
        }

        /// <summary>
        /// Keeps a SplitButton sender enabled: whenever it turns disabled, IsEnabled is set back to
        /// true. Other senders, and changes to enabled, are ignored.
        /// </summary>
        protected void OnIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            SplitButton button = sender as SplitButton;
            if ((button != null) && !button.IsEnabled)
            {
                button.IsEnabled = true;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied to a local first, so an unsubscribe between the null check and the
        /// call cannot leave a null delegate. CallerMemberName supplies the calling property's
        /// name, which is why FontInfo's setter raises FontInfo.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Sends the current _fontInfo to the labels. It changes no field of _fontInfo, so the
        /// toggled style or color must already be in FontInfo when the command runs. It returns
        /// without any label change when there is no command controller or HasDataContextSet is
        /// false. After either route it closes the popup.
        /// </summary>
        private void OnToggleFontStyleCommandClicked(object param)
        {
            if (MapBasicCommand.CommandController == null || (!HasDataContextSet))
            {
                return;
            }

            // The per-property route is taken only when several labels are selected and the
            // parameter is a FontStyleType or a Color. Any other parameter, or a single label,
            // sends the whole font instead.
            if ((IsMultipleLabelsSelected && param is FontStyleType) || (IsMultipleLabelsSelected && param is Color))
            {
                // A Color parameter keeps this default, because only a FontStyleType overrides it.
                FontStyleType fontTypeChanged = FontStyleType.FontColor;
                if (param is FontStyleType){
                    fontTypeChanged = (FontStyleType)param;
                }
                //for change in font style draw previous fontstyle
                LabelFontDefinition paramFontDefinition = new LabelFontDefinition
                {
                    IsBold = _fontInfo.IsBold,
                    IsHalo = _fontInfo.IsHalo,
                    IsHighlight = _fontInfo.IsHighlight,
                    IsAllCaps = _fontInfo.IsAllCaps,
                    IsItalics = _fontInfo.IsItalics,
                    IsStrikeOut = _fontInfo.IsStrikeOut,
                    IsUnderlined = _fontInfo.IsUnderlined,
                    FontSize = _fontInfo.FontSize ?? 9,
                    FontColor = _fontInfo.FontColor,
                    FontFamily = _fontInfo.FontFamily ?? new FontFamily("Arial"),
                    BackgroundColor = _fontInfo.BackgroundColor
                };

                // The copy lists each style member by hand and replaces a null size with 9 and a
                // null family with Arial, so the definition sent never lacks either. The int value
                // of the FontStyleType names the property that changed.
                MapBasicCommand.CommandController.SetSelectedLabelsFontStyle(paramFontDefinition, (int)fontTypeChanged);
            }
            else
            {
                // A single label receives _fontInfo itself, not a copy.
                MapBasicCommand.CommandController.SetSelectedLabelFont(_fontInfo);
            }
            // The popup closes after any change made by this command, whichever route was taken.
            if (ParentBar != null)
            {
                ParentBar.IsOpen = false;
            }
        }

        /// <summary>
        /// Commits a font family chosen from the list. For several labels, the new family is built
        /// from the added item's text. For one label, _fontInfo is sent as it stands.
        /// FontFamilyCommitted makes the close handler keep the change and push it into the current
        /// tools instead of reverting.
        /// </summary>
        private void FontNameBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (MapBasicCommand.CommandController == null || (!HasDataContextSet))
            {
                return;
            }

            if (IsMultipleLabelsSelected)
            {
                // An empty AddedItems, as when the selection is cleared for mixed families, sends
                // nothing and leaves the committed flag alone; the popup still closes below.
                if ((e.AddedItems != null) && (e.AddedItems.Count > 0))
                {
                    //for change in FontFamily draw previous fontstyle
                    LabelFontDefinition paramFontDefinition = new LabelFontDefinition
                    {
                        IsBold = _fontInfo.IsBold,
                        IsHalo = _fontInfo.IsHalo,
                        IsHighlight = _fontInfo.IsHighlight,
                        IsAllCaps = _fontInfo.IsAllCaps,
                        IsItalics = _fontInfo.IsItalics,
                        IsStrikeOut = _fontInfo.IsStrikeOut,
                        IsUnderlined = _fontInfo.IsUnderlined,
                        FontSize = _fontInfo.FontSize ?? 9,
                        FontFamily = new FontFamily(e.AddedItems[0].ToString()),
                        FontColor = _fontInfo.FontColor,
                        BackgroundColor = _fontInfo.BackgroundColor
                    };

                    // Passes FontFamily as the changed property, with the other members taken from
                    // _fontInfo.
                    MapBasicCommand.CommandController.SetSelectedLabelsFontStyle(paramFontDefinition,(int) FontStyleType.FontFamily);

                    FontFamilyCommitted = true;
                }
            }
            else
            {
                MapBasicCommand.CommandController.SetSelectedLabelFont(_fontInfo);
                // In the single-label branch the flag is set even when no item was added.
                FontFamilyCommitted = true;
            }
            if (ParentBar != null)
            {
                ParentBar.IsOpen = false;
            }
        }
        
        /// <summary>
        /// Applies a family as a trial while the list is open; args carries the family name as
        /// text, and a null args does nothing. Nothing is committed here, so closing the list
        /// without a selection restores the fonts stored when it opened.
        /// </summary>
        private void OnFontNamePreviewChanged(object sender, object args)
        {
            if (MapBasicCommand.CommandController == null || args == null || (!HasDataContextSet))
            {
                return;
            }

            // The trial definition carries _fontInfo's styles and color, with a null size replaced
            // by 9.
            LabelFontDefinition fontDef = new LabelFontDefinition
            {
                IsBold = _fontInfo.IsBold,
                IsHalo = _fontInfo.IsHalo,
                IsHighlight = _fontInfo.IsHighlight,
                IsAllCaps = _fontInfo.IsAllCaps,
                IsItalics = _fontInfo.IsItalics,
                IsStrikeOut = _fontInfo.IsStrikeOut,
                IsUnderlined = _fontInfo.IsUnderlined,
                FontSize = _fontInfo.FontSize ?? 9,
                FontFamily = new FontFamily(args.ToString()),
                FontColor = _fontInfo.FontColor,
                BackgroundColor = _fontInfo.BackgroundColor
            };
            
            if (IsMultipleLabelsSelected)
            {
                MapBasicCommand.CommandController.SetSelectedLabelsFontStyle(fontDef, (int) FontStyleType.FontFamily);
            }
            else
            {
                MapBasicCommand.CommandController.SetSelectedLabelFont(fontDef);
            }
        }

        /// <summary>
        /// Previews the family under the pointer. It climbs the visual tree from the element that
        /// was hit, checking each ancestor in turn. At a ComboBoxItem with content, it builds a
        /// font from the content text and applies it through the same two routes as the other
        /// handlers. The climb does not stop at a match; it continues to the root.
        /// </summary>
        private void FontNameBox_OnPreviewMouseMove(object sender, MouseEventArgs e)
        {
            // A mouse move whose original source is not a FrameworkElement is ignored.
            FrameworkElement fe = e.OriginalSource as FrameworkElement;
            if (fe == null)
            {
                return;
            }

            while (VisualTreeHelper.GetParent(fe) != null)
            {
                fe = VisualTreeHelper.GetParent(fe) as FrameworkElement;
                ComboBoxItem comboItem = fe as ComboBoxItem;
                if ((comboItem != null) && (comboItem.Content != null))
                {
                    FontFamily fontFamily = new FontFamily(comboItem.Content.ToString());
                    // A move over the family previewed last returns early, so moving the pointer
                    // inside one item sends that font only once.
                    if (_previousMouseHoverFontFamily != null && fontFamily.Equals(_previousMouseHoverFontFamily))
                    {
                        return;
                    }
                    //for change in FontFamily draw previous fontstyle
                    LabelFontDefinition fontDef = new LabelFontDefinition
                    {
                        IsBold = _fontInfo.IsBold,
                        IsHalo = _fontInfo.IsHalo,
                        IsHighlight = _fontInfo.IsHighlight,
                        IsAllCaps = _fontInfo.IsAllCaps,
                        IsItalics = _fontInfo.IsItalics,
                        IsStrikeOut = _fontInfo.IsStrikeOut,
                        IsUnderlined = _fontInfo.IsUnderlined,
                        FontSize = _fontInfo.FontSize ?? 9,
                        FontFamily = fontFamily,
                        FontColor = _fontInfo.FontColor,
                        BackgroundColor = _fontInfo.BackgroundColor
                    };
                    
                    if (IsMultipleLabelsSelected)
                    {
                        MapBasicCommand.CommandController.SetSelectedLabelsFontStyle(fontDef, (int) FontStyleType.FontFamily);
                    }
                    else
                    {
                        MapBasicCommand.CommandController.SetSelectedLabelFont(fontDef);
                    }
                    // The family is remembered only after the labels were changed, for the repeat
                    // check above.
                    _previousMouseHoverFontFamily = fontFamily;
                }
            }
        }

        /// <summary>
        /// Starts a preview session. It clears the commit flag and has the label controller store
        /// the selected text fonts, which the close handler restores unless a family was committed.
        /// </summary>
        private void FontNameBox_OnDropDownOpened(object sender, EventArgs e)
        {
            FontFamilyCommitted = false;
            LabelControllerStartPreview();
        }

        /// <summary>
        /// Without a commit, the stored fonts are applied back, undoing every hover and trial
        /// preview. With a commit, _fontInfo is pushed into the current tools for FontFamily, and
        /// the flag is cleared for the next opening.
        /// </summary>
        private void FontNameBox_OnDropDownClosed(object sender, EventArgs e)
        {
            if (!FontFamilyCommitted)
            {
                LabelControllerRevertPreview();
                return;
            }
            LabelControllerSetCurrentTools(FontStyleType.FontFamily);
            FontFamilyCommitted = false;
        }

        /// <summary>
        /// Applies a size to the labels; typing, hover, keyboard moves and selection all use it. It
        /// copies the style members of _fontInfo and sets the new size. Unlike the other builders,
        /// it keeps a null family as null here, and the multi-label branch then fills it from the
        /// selected label.
        /// </summary>
        private void SetFontSize(int fontSize)
        {
            //for change in FontSize draw previous fontstyle
            LabelFontDefinition paramFontDefinition = new LabelFontDefinition
            {
                IsBold = _fontInfo.IsBold,
                IsHalo = _fontInfo.IsHalo,
                IsHighlight = _fontInfo.IsHighlight,
                IsAllCaps = _fontInfo.IsAllCaps,
                IsItalics = _fontInfo.IsItalics,
                IsStrikeOut = _fontInfo.IsStrikeOut,
                IsUnderlined = _fontInfo.IsUnderlined,
                FontColor = _fontInfo.FontColor,
                FontSize = fontSize,
                FontFamily = _fontInfo.FontFamily,
                BackgroundColor = _fontInfo.BackgroundColor
            };

            // With several labels, the change is sent as a FontSize style change covering all of
            // them.
            if (IsMultipleLabelsSelected)
            {
                //if no font family is set yet, take the one of the selected label
                if (paramFontDefinition.FontFamily == null)
                {
                    LabelFontDefinition defaultFontdefinition = new LabelFontDefinition();
                    // GetSelectedLabelFont fills the definition it is given, so the family is read
                    // from that object afterward.
                    MapBasicCommand.CommandController.GetSelectedLabelFont(
                                defaultFontdefinition);
                    paramFontDefinition.FontFamily = defaultFontdefinition.FontFamily;
                }
                MapBasicCommand.CommandController.SetSelectedLabelsFontStyle(paramFontDefinition, (int) FontStyleType.FontSize);
            }
            else
            {
                //Checking if the font size if different for the selected text than what is being set.
                LabelFontDefinition currentFontDef = new LabelFontDefinition();
                MapBasicCommand.CommandController.GetSelectedLabelFont(currentFontDef);
                // Example: a label already at size 12, with 12 chosen, gets no call at all;
                // choosing 14 sends the whole definition with size 14.
                if (currentFontDef.FontSize != fontSize)
                {
                    MapBasicCommand.CommandController.SetSelectedLabelFont(paramFontDefinition);
                }                    
            }
        }

        /// <summary>
        /// Applies on each keystroke, e.g. typing 12 applies 1 and then 12. TryParse yields 0 for
        /// text that is not a number, and 0 or less is ignored. A typed size never sets
        /// FontSizeCommitted. It is kept in FontInfo, where a size that is not listed leaves the
        /// box's selection empty, so the next style change sends it too.
        /// </summary>
        private void FontSizeBoxOnTextChanged(object sender, TextChangedEventArgs e)
        {
            int fontSize;
            Int32.TryParse(FontSizeBox.Text, out fontSize);
            if (fontSize > 0)
            {
                _initialFontSize = fontSize;
                _fontInfo.FontSize = fontSize;
                SetFontSize(fontSize);
            }
        }

        /// <summary>
        /// Previews the size of the list item under the pointer, found by the same upward climb as
        /// the family preview. The item's content must parse to a positive integer. The event is
        /// marked handled whenever such an item is found, whether the size is new or a repeat.
        /// </summary>
        private void FontSizeBoxOnPreviewMouseMove(object sender, MouseEventArgs e)
        {
            FrameworkElement fe = e.OriginalSource as FrameworkElement;
            if (fe == null)
            {
                return;
            }

            while (VisualTreeHelper.GetParent(fe) != null)
            {
                fe = VisualTreeHelper.GetParent(fe) as FrameworkElement;

                ComboBoxItem comboItem = fe as ComboBoxItem;
                if ((comboItem != null) && (comboItem.Content != null))
                {
                    int fontSize;
                    Int32.TryParse(comboItem.Content.ToString(), out fontSize);
                    if (fontSize > 0)
                    {
                        if ((_previousMouseHoverFontSize > 0) && (_previousMouseHoverFontSize == fontSize))
                        {
                            // Here we have to mark e as Handled, else the event will bubble up and cause another handler down the line
                            // to throw an exception, if in a multi-select case
                            e.Handled = true;
                            return;
                        }
                        SetFontSize(fontSize);
                        // The size is remembered only after the labels were changed, for the
                        // repeat check above.
                        _previousMouseHoverFontSize = fontSize;
                        // Here we have to mark e as Handled, else the event will bubble up and cause another handler down the line
                        // to throw an exception, if in a multi-select case
                        e.Handled = true;                        
                    }
                }
            }
        }

        /// <summary>
        /// Escape restores the fonts stored when the list opened, closes the popup and marks the
        /// key handled. Enter does nothing when there is no ParentBar. Otherwise it records a size
        /// only when the sender is a ComboBoxItem whose content parses to a positive integer, sets
        /// FontSizeCommitted so the close handler keeps that size, and closes the popup in either
        /// case.
        /// </summary>
        private void FontSizeBoxOnKeyDown(object sender, KeyEventArgs e)
        {
            // We want to restore the previous font size here
            if (e.Key == Key.Escape)
            {
                LabelControllerRevertPreview();
                if (ParentBar != null)
                {
                    ParentBar.IsOpen = false;
                }
                // Here we have to mark e as Handled, else the event will bubble up and cause another handler down the line
                // to throw an exception, if in a multi-select case
                e.Handled = true;
            }
            if (e.Key == Key.Return)
            {
                if (ParentBar != null)
                {
                    var item = sender as System.Windows.Controls.ComboBoxItem;
                    if (item != null && item.Content != null)
                    {
                        int fontSize;
                        Int32.TryParse(item.Content.ToString(), out fontSize);
                        if (fontSize > 0)
                        {
                            // The size is stored in FontInfo here but is not sent to the labels by
                            // this handler.
                            FontInfo.FontSize = fontSize;
                            _initialFontSize = fontSize;
                            FontSizeCommitted = true;
                        }
                    }
                    ParentBar.IsOpen = false;
                }
            }
        }

        /// <summary>
        /// Starts a size preview. It reads the selected size into _initialFontSize, raises the
        /// shared drop-down flag, clears the commit flag and stores the current label fonts.
        /// </summary>
        private void FontSizeOnDropDownOpened(object sender, EventArgs e)
        {
            // With no selection, _initialFontSize keeps its last value. A selected value that does
            // not parse makes TryParse write 0 into it.
            if (FontSizeBox.SelectedValue != null)
            {
                Int32.TryParse(FontSizeBox.SelectedValue.ToString(), out _initialFontSize);
            }
            MICore.Instance.MIApplication.IsMiniToolBarDropDownOpened = true;
            FontSizeCommitted = false;
            // Stores the label fonts as they are at this opening; FontSizeOnDropDownClosed applies
            // them back if no size is chosen.
            LabelControllerStartPreview();
        }

        /// <summary>
        /// Mirrors the family close handler for FontSize: it reverts when nothing was chosen, and
        /// otherwise updates the current tools from _fontInfo. The constructor's
        /// FontSizeBox_DropDownClosed clears the shared flag on its own.
        /// </summary>
        private void FontSizeOnDropDownClosed(object sender, EventArgs e)
        {
            if (!FontSizeCommitted)
            {
                LabelControllerRevertPreview();
                return;
            }
            LabelControllerSetCurrentTools(FontStyleType.FontSize);
            FontSizeCommitted = false;
        }

        /// <summary>
        /// Previews the size of an item reached by keyboard. Here the sender is the item itself,
        /// and only positive integer content is applied. Nothing is committed, so closing without a
        /// selection reverts this preview.
        /// </summary>
        private void FontSizeBoxPopUpOnKeyPress(object sender, RoutedEventArgs e)
        {
            var item = sender as System.Windows.Controls.ComboBoxItem;
            if ((item != null) && (item.Content != null))
            {
                int fontSize;
                Int32.TryParse(item.Content.ToString(), out fontSize);
                if (fontSize > 0)
                {
                    SetFontSize(fontSize);
                }
            }                       
        }

        private void FontSizeBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Here we need to parse the SelectionChangedEventArgs since the sender is actually the child TextBlock,
            // therefore the 'SelectedValue' property will return NULL here in most instances
            if (!HasDataContextSet)
            {
                return;
            }
            // Only the first added item counts. A cleared selection, as for mixed sizes, adds
            // nothing and leaves both the labels and the commit flag alone. Example: choosing 14
            // applies 14 to the labels and marks it committed, so closing the list keeps it.
            if ((e.AddedItems != null) && (e.AddedItems.Count > 0))
            {
                int fontSize;
                Int32.TryParse(e.AddedItems[0].ToString(), out fontSize);
                if (fontSize > 0)
                {
                    _initialFontSize = fontSize;
                    SetFontSize(fontSize);
                    FontSizeCommitted = true;
                }
            }
        }

        /// <summary>
        /// Each hover over a palette color sends that color to the labels at once; the palette's
        /// open handler has already stored the fonts for a revert.
        /// </summary>
        private void FontColor_OnMouseOverColorChanged(object sender, EventArgs e)
        {
            SetFontColor(ColorPickerSplitButton.MouseOverColor);
        }

        /// <summary>
        /// Applies the palette's mouse-over color, the same value the hover handler uses, and marks
        /// it committed so that closing the palette keeps it.
        /// </summary>
        private void FontColor_OnSelectedColorChanged(object sender, EventArgs e)
        {
            SetFontColor(ColorPickerSplitButton.MouseOverColor);
            FontColorCommitted = true;
        }

        /// <summary>
        /// Starts the same session as the drop-down lists do: no commit yet, and the label fonts
        /// stored.
        /// </summary>
        private void FontColor_OnColorPaletteOpen(object sender, EventArgs e)
        {
            FontColorCommitted = false;
            LabelControllerStartPreview();
        }

        /// <summary>
        /// Reverts when no color was picked; otherwise it pushes _fontInfo into the current tools
        /// for FontColor and clears the flag.
        /// </summary>
        private void FontColor_OnColorPaletteClosed(object sender, EventArgs e)
        {
            if (!FontColorCommitted)
            {
                LabelControllerRevertPreview();
                return;
            }
            LabelControllerSetCurrentTools(FontStyleType.FontColor);
            FontColorCommitted = false;
        }

        /// <summary>
        /// Unlike the other builders, this copies _fontInfo with its copy constructor and replaces
        /// only the color. For several labels, a null family is filled from the selected label
        /// first, as in SetFontSize. A single label is changed only when its current color differs
        /// from the new one.
        /// </summary>
        private void SetFontColor(Color fontColor)
        {
            //for change in FontColor draw previous fontstyle
            LabelFontDefinition paramFontDefinition = new LabelFontDefinition(_fontInfo)
                                                      {
                                                          FontColor = fontColor
                                                      };
            // Several labels receive a FontColor style change covering all of them.
            if (IsMultipleLabelsSelected)
            {
                //if no font family is set yet, take the one of the selected label
                if (paramFontDefinition.FontFamily == null)
                {
                    LabelFontDefinition defaultFontdefinition = new LabelFontDefinition();
                    MapBasicCommand.CommandController.GetSelectedLabelFont(
                                defaultFontdefinition);
                    paramFontDefinition.FontFamily = defaultFontdefinition.FontFamily;
                }
                MapBasicCommand.CommandController.SetSelectedLabelsFontStyle(paramFontDefinition, (int) FontStyleType.FontColor);
            }
            else
            {
                //Checking if the font color if different for the selected text than what is being set.
                LabelFontDefinition currentFontDef = new LabelFontDefinition();
                MapBasicCommand.CommandController.GetSelectedLabelFont(currentFontDef);
                // Example: hovering black over a single label that is already black sends nothing.
                if (!currentFontDef.FontColor.Equals(fontColor))
                {
                    MapBasicCommand.CommandController.SetSelectedLabelFont(paramFontDefinition);
                }                
            }
        }

        /// <summary>
        /// Takes the snapshot of the selected text fonts that LabelControllerRevertPreview applies
        /// back; every open handler calls this.
        /// </summary>
        private void LabelControllerStartPreview()
        {
            LabelController.StoreSelectedTextFonts();
        }

        /// <summary>
        /// Applies the stored snapshot back, undoing every trial font sent since the list or
        /// palette opened.
        /// </summary>
        private void LabelControllerRevertPreview()
        {
            LabelController.ApplyStoredTextFonts();
        }

        /// <summary>
        /// Updates the current tools only while at least one text object is selected. The int value
        /// of the FontStyleType names the property that was committed.
        /// </summary>
        private void LabelControllerSetCurrentTools(FontStyleType fontStyleType)
        {
            if (LabelController.NumSelectedTextObjects() > 0)
            {
                LabelController.UpdateCurrentTools(_fontInfo, (int)fontStyleType);
            }
        }
        #endregion


        #region ICustomizableMiniToolBar Members

        /// <summary>
        /// One flat list of items across both rows for the customization UI. The control lists are
        /// built on first use. Buttons with an TeltaTroCommand get their name and label from the
        /// MiniToolBarItem constructor; other buttons take the ScreenTip description.
        /// </summary>
        public List<MiniToolBarItem> GetAllControls()
        {
            // The lists are built on demand, so the customization UI can ask for items before any
            // rebuild has run.
            if (_allControlList.Count == 0)
            {
                AddAllControlsToList();
            }
            
            // The items come top row first, then bottom row, each in list order.
            List<MiniToolBarItem> items = new List<MiniToolBarItem>();
            for (int j = 0; j < _allControlList.Count; j++)
            {
                foreach (var element in _allControlList[j])
                {
                    if (element is SplitButton)
                    {
                        // A ColorPaletteSplitButton is tested before the plain SplitButton case,
                        // because it is a SplitButton too. It gets the font color label and the
                        // font color icon, and the icon's pack URI text is kept in IconPath.
                        if (element is ColorPaletteSplitButton)
                        {
                            var item = new MiniToolBarItem(element as SplitButton);
                            item.Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header;
                            item.Label = Properties.Resources.MapperMiniToolBar_FontColor_ToolTip_Description;
                            item.Name = (element as ColorPaletteSplitButton).Name;
                            item.SmallIcon =
                                new BitmapImage(
                                    new Uri(
                                        "pack://application:,,,/TeltaTro.StyleResources;component/Images/Layout/fontColor_16x16.png",
                                        UriKind.RelativeOrAbsolute));
                            item.IconPath = item.SmallIcon.ToString();
                            items.Add(item);
                        }
                        else
                        {
                            // Every other split button is listed as the selection drop-down, with
                            // the small icon of Select.
                            var item = new MiniToolBarItem(element as SplitButton);
                            item.Name = (element as SplitButton).Name;
                            item.Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header;
                            item.Label = Properties.Resources.MinitoolbarCustomization_SelectionDropdown_Header;
                            item.SmallIcon = new BitmapImage(new Uri(Select.SmallIcon, UriKind.RelativeOrAbsolute));
                            items.Add(item);
                        }
                    }
                    if (element is RibbonButton)
                    {
                        //For Ribbon Button which are part of Minitoolbar that are defined in xaml.
                        if ((element as RibbonButton).Command is TeltaTroCommand)
                        {
                            var item = new MiniToolBarItem(element as RibbonButton);
                            items.Add(item);
                        }
                            //For Ribbon Button which are part of Minitoolbar that are defined other than xaml.
                        else
                        {
                            var item = new MiniToolBarItem(element as RibbonButton);
                            // A button whose tooltip is not a ScreenTip keeps the label the
                            // constructor gave it.
                            ScreenTip tip = (element as RibbonButton).ToolTip as ScreenTip;
                            if (tip != null)
                            {
                                item.Label = tip.Description;
                            }
                            item.Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header;
                            item.Name = (element as RibbonButton).Name;
                            items.Add(item);
                        }
                    }
                    // Combo boxes keep the constructor's label and get only a category and a name.
                    if (element is ComboBox)
                    {
                        var item = new MiniToolBarItem(element as ComboBox)
                                       {
                                           Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header,
                                           Name = (element as ComboBox).Name
                                       };
                        items.Add(item);
                    }
                }

            }
            return items;
        }

        /// <summary>
        /// Finds a default control by Name and prepares it for a new layout. It sets top-left
        /// alignment and an automation ID equal to the name. The automation name comes from
        /// resource text, the button label or the ScreenTip. Both rows must already exist in
        /// _allControlList, which the rebuild path ensures by calling RemoveAllNonFixedControls
        /// first. An unknown name returns null, and the caller skips it.
        /// </summary>
        private UIElement GetCoreControlFromSavedList(string name)
        {
            // The top row is searched first, so a name found in both rows resolves to the top one.
            Control tempControl = _allControlList[0].FirstOrDefault(x => x.Name == name);

            if (tempControl == null)
            {
                tempControl = _allControlList[1].FirstOrDefault(x => x.Name == name);
            }

            if (tempControl != null)
            {
                // Left and Top alignment keep the control at its natural size instead of
                // stretching to fill its new grid cell.
                tempControl.HorizontalAlignment = HorizontalAlignment.Left;
                tempControl.VerticalAlignment = VerticalAlignment.Top;
                // The color split button takes the SmallIcon of ColorPickerSplitButton and a
                // resource-based automation name.
                if (tempControl.Name == "ColorPickerSplitButton")
                {
                    (tempControl as SplitButton).SmallIcon = ColorPickerSplitButton.SmallIcon;
                    tempControl.SetValue(AutomationProperties.NameProperty, Properties.Resources.MapperMiniToolBar_FontColor_ToolTip_Description);
                }
                if (tempControl.Name == "MapSelectionToolsSplitButton")
                {
                    tempControl.SetValue(AutomationProperties.NameProperty, Properties.Resources.MinitoolbarCustomization_SelectionDropdown_Header);
                }

                //Automation ID
                tempControl.SetValue(AutomationProperties.AutomationIdProperty, tempControl.Name);
                
                RibbonButton ribbon = tempControl as RibbonButton;
                if (ribbon != null)
                {
                    // Buttons with a TeltaTroCommand are named by their label; other buttons are
                    // named by their ScreenTip description when there is one.
                    if (ribbon.Command is TeltaTroCommand)
                    {                        
                        ribbon.SetValue(AutomationProperties.NameProperty, ribbon.Label);
                    }
                    else
                    {
                        ScreenTip tip = ribbon.ToolTip as ScreenTip;
                        if (tip != null)
                        {                            
                            ribbon.SetValue(AutomationProperties.NameProperty, tip.Description);                            
                        }
                    }
                }
                // For combo boxes, the automation name comes from a ScreenTip tooltip when one
                // exists.
                var comboBox = tempControl as System.Windows.Controls.ComboBox;
                if(comboBox != null)
                {
                    ScreenTip tip = comboBox.ToolTip as ScreenTip;
                    if (tip != null)
                    {
                        comboBox.SetValue(AutomationProperties.NameProperty, tip.Description);
                    }
                }
            }
            return tempControl;
        }

        /// <summary>
        /// Unlike GetAllControls, this leaves out ribbon buttons whose command is an TeltaTroCommand.
        /// </summary>
        public List<MiniToolBarItem> GetCoreControls()
        {
            if (_allControlList.Count == 0)
            {
                AddAllControlsToList();
            }

            List<MiniToolBarItem> items = new List<MiniToolBarItem>();
            for (int j = 0; j < _allControlList.Count; j++)
            {
                foreach (var element in _allControlList[j])
                {
                    // Every split button is listed. The selection split button is recognized by
                    // its name and gets its label; any other split button gets the font color
                    // icon.
                    if (element is SplitButton)
                    {
                        MiniToolBarItem item = new MiniToolBarItem(element);
                        item.Name = (element as SplitButton).Name;
                        if (item.Name == "MapSelectionToolsSplitButton")
                        {
                            item.Label = Properties.Resources.MinitoolbarCustomization_SelectionDropdown_Header;
                        }
                        else
                        {
                            item.SmallIcon =
                                new BitmapImage(
                                    new Uri(
                                        "pack://application:,,,/TeltaTro.StyleResources;component/Images/Layout/fontColor_16x16.png",
                                        UriKind.RelativeOrAbsolute));
                            item.IconPath = item.SmallIcon.ToString();
                        }
                        item.Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header;
                        items.Add(item);
                    }
                    if (element is ComboBox)
                    {
                        items.Add(new MiniToolBarItem(element)
                                      {
                                          Category =
                                              Properties.Resources.MinitoolbarCustomization_CustomControls_Header,
                                          Name = (element as ComboBox).Name
                                      });
                    }

                    // Ribbon buttons driven by a TeltaTroCommand are skipped here; the rest take
                    // their label from a ScreenTip description.
                    if (element is RibbonButton && !((element as RibbonButton).Command is TeltaTroCommand))
                    {
                        MiniToolBarItem item = new MiniToolBarItem(element);
                        ScreenTip tip = (element as RibbonButton).ToolTip as ScreenTip;
                        item.Name = (element as RibbonButton).Name;
                        if (tip != null)
                        {
                            item.Label = tip.Description;
                        }
                        item.Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header;
                        items.Add(item);
                    }
                }

            }
            return items;
        }

        /// <summary>
        /// Captures the default controls, once, from the StackPanel children of this panel. Inside
        /// each panel, a split button or ribbon button at an even position goes to the top row and
        /// one at an odd position to the bottom row. Combo boxes always go to the top row. Ribbon
        /// buttons inside a nested panel named FontButtonPanel or FontSizeChildrenPanel go to the
        /// bottom row. Anything marked as user added is left out.
        /// </summary>
        private void AddAllControlsToList()
        {
            // Later calls keep the first lists, including the calls RemoveAllNonFixedControls
            // makes on every rebuild.
            if (_allControlList.Count > 0)
            {
                // Already Created
                return;
            }
            List<Control> firstList = new List<Control>();
            List<Control> secondlist = new List<Control>();

            for (int i = 0; i < Children.Count; i++)
            {
                UIElement element = Children[i];

                if (element is StackPanel)
                {
                    for (int j = 0; j < (element as StackPanel).Children.Count; j++)
                    {
                        UIElement childElement = (element as StackPanel).Children[j];
                        if (childElement is StackPanel)
                        {
                            for (int k = 0; k < (childElement as StackPanel).Children.Count; k++)
                            {
                                UIElement subChild = (childElement as StackPanel).Children[k];
                                if (subChild is RibbonButton)
                                {
                                    // The user-added check is made on the nested panel as a whole,
                                    // not on each button inside it.
                                    if (TeltaTroControlCustomProperties.GetIsUserAdded(childElement as StackPanel) == false)
                                    {
                                        // Nested panels with any other name contribute nothing.
                                        if ((childElement as StackPanel).Name == "FontButtonPanel" ||
                                            (childElement as StackPanel).Name == "FontSizeChildrenPanel")
                                        {
                                            secondlist.Add(subChild as Control);
                                        }
                                    }
                                }
                            }
                        }
                        else if (childElement is SplitButton)
                        {
                            if (TeltaTroControlCustomProperties.GetIsUserAdded(childElement as SplitButton) == false)
                            {
                                // Example: children at positions 0, 1 and 2 go to top, bottom and
                                // top. The position counts every child of the panel, including
                                // nested panels and combo boxes, not only buttons.
                                if (j % 2 == 0)
                                {
                                    firstList.Add(childElement as Control);
                                }
                                else
                                {
                                    secondlist.Add(childElement as Control);
                                }
                            }
                        }
                        else if (childElement is RibbonButton)
                        {
                            if (TeltaTroControlCustomProperties.GetIsUserAdded(childElement as RibbonButton) == false)
                            {
                                if (j % 2 == 0)
                                {
                                    firstList.Add(childElement as Control);
                                }
                                else
                                {
                                    secondlist.Add(childElement as Control);
                                }
                            }
                        }
                        else if (childElement is System.Windows.Controls.ComboBox)
                        {
                            // Combo boxes go to the top row wherever they sit in their panel.
                            if (TeltaTroControlCustomProperties.GetIsUserAdded(childElement as System.Windows.Controls.ComboBox) == false)
                            {
                                firstList.Add(childElement as Control);
                            }
                        }
                    }
                }
            }

            // Both rows are added even when empty, so later code can always index 0 and 1.
            _allControlList.Add(firstList); // first toolbar
            _allControlList.Add(secondlist); // second toolbar
        }

        /// <summary>
        /// Empties the layout ahead of a rebuild. The default rows are captured first, while the
        /// original controls are still in place. Walking backward keeps the remaining indices valid
        /// as children are removed. A direct child is removed when it is a panel whose name starts
        /// with MapTools, FontTools or the runtime group prefix, or when it is any Grid.
        /// </summary>
        public void RemoveAllNonFixedControls()
        {
            AddAllControlsToList();
            for (int j = Children.Count - 1; j >= 0; j--)
            {
                var panel = Children[j] as Panel;
                // Names are matched by prefix, so runtime groups with their numbered suffixes
                // match too.
                if (panel != null && (panel.Name.StartsWith("MapTools") || panel.Name.StartsWith(RuntimePanelName) || panel.Name.StartsWith("FontTools")))
                {
                    // Remove all the child controls
                    RemoveChildControls(panel);
                    panel.Children.Clear();
                    Children.Remove(panel);
                }
                else
                    {
                        // These are not containg any control(One first Time)
                        var grid = Children[j] as Grid;
                        if (grid != null)
                        {
                            // Remove all the child controls
                            RemoveChildControls(grid);
                            grid.Children.Clear();
                            Children.Remove(grid);
                        }
                    }
                }
            }

        /// <summary>
        /// Detaches every element depth first, last child first, so each control can be added to a
        /// new parent; WPF throws when an element that still has a parent is added to another
        /// panel.
        /// </summary>
        private void RemoveChildControls(Panel panel)
        {
            for (int j = panel.Children.Count - 1; j >= 0; j--)
            {
                var tempPanel = panel.Children[j] as Panel;
                if (tempPanel != null)
                {
                    // A nested panel is emptied before it is removed from its own parent, so the
                    // controls inside it are freed as well.
                    RemoveChildControls(tempPanel);
                }
                panel.Children.Remove(panel.Children[j]);
            }
        }

        /// <summary>
        /// Lays out two rows of controls in a new two-row Grid; both lists must exist. Each control
        /// keeps its list index as its column. The exception is the items under a font combo box in
        /// the other row, which are packed into one horizontal StackPanel in that combo box's
        /// column: five under FontNameBox and two under FontSizeBox. The group shrinks to four when
        /// the combo boxes sit in different rows, close together. Items after a group move left by
        /// its size minus one.
        /// </summary>
        public void AddNewControls(List<List<UIElement>> controls)
        {
            // These hold the row and position of FontNameBox and FontSizeBox, or -1 when a combo
            // box is in neither list.
            int partIndexOfFirstListForComboBox = -1,
                indexOfFirstListForComboBox = -1,
                partIndexOfSecondListForComboBox = -1,
                indexOfSecondListForComboBox = -1;
            int runtimeAddedPanelIndex = 0;
            for (int i = 0; i < controls.Count; i++)
            {
                List<UIElement> controlList = controls[i];
                for (int j = 0; j < controlList.Count; j++)
                {
                    UIElement control = controlList[j];
                    if (control is ComboBox)
                    {
                        if ((control as ComboBox).Name == "FontNameBox")
                        {
                            partIndexOfFirstListForComboBox = i;
                            indexOfFirstListForComboBox = j;
                        }
                        else if ((control as ComboBox).Name == "FontSizeBox")
                        {
                            partIndexOfSecondListForComboBox = i;
                            indexOfSecondListForComboBox = j;
                        }
                        if (partIndexOfSecondListForComboBox > -1 && partIndexOfFirstListForComboBox > -1)
                        {
                            break;
                        }
                    }
                }
                // Both positions are known, so the outer loop stops as well.
                if (partIndexOfSecondListForComboBox > -1 && partIndexOfFirstListForComboBox > -1)
                {
                    break;
                }
            }

            // Group numbering starts again at 1 in every call, so group names are unique within
            // one grid.
            runtimeAddedPanelIndex = 0;
            // This check is meaningful only when both combo boxes were found; when neither was
            // found, the first branch handles the layout.
            bool twoComboBoxPartIndexSame = partIndexOfFirstListForComboBox == partIndexOfSecondListForComboBox;
            // These copies keep the original positions, because the same-row branches shift the
            // index variables while they walk the row.
            int fontNameBoxColumn = indexOfFirstListForComboBox;
            int fontSizeBoxColumn = indexOfSecondListForComboBox;

            // With neither combo box present, nothing is grouped; the grid is as wide as the
            // longer row, and each control keeps its index.
            if (partIndexOfFirstListForComboBox == -1 && partIndexOfSecondListForComboBox == -1)
            {
                // Count depend upon which count is more like list 1 has 21 and list 2 has 24

                int count = controls[0].Count;
                int count2 = controls[1].Count;
                int maxCount = count > count2 ? count : count2;

                Grid tempGrid = new Grid();
                tempGrid.RowDefinitions.Add(new RowDefinition());
                tempGrid.RowDefinitions.Add(new RowDefinition());

                // Create the column defination based on max count
                for (int i = 0; i < maxCount; i++)
                {
                    tempGrid.ColumnDefinitions.Add(new ColumnDefinition());
                }

                // Set the first level of controls

                List<UIElement> firstList = controls[0];
                List<UIElement> secondlist = controls[1];

                // An empty top row gets one hidden 24 by 24 button per bottom control in row 0.
                // Each is named from the bottom count; for six bottom controls that is
                // dummyInvisibleControl6.
                if (firstList.Count == 0)
                {
                    for (var k = 0; k < secondlist.Count; k++)
                    {
                        // This will not work while initializing, hence this kind of work around is used, this was not a part of version 2015, but need to remain for having same number of columns in two list

                        Button dummy = new Button { Height = 24, Width = 24, Content = string.Empty, Visibility = Visibility.Hidden };
                        dummy.Name = "dummyInvisibleControl" + secondlist.Count;
                        dummy.SetValue(Grid.RowProperty, 0);
                        dummy.SetValue(Grid.ColumnProperty, k);
                        tempGrid.Children.Add(dummy);

                        secondlist[k].SetValue(Grid.RowProperty, 1);
                        secondlist[k].SetValue(Grid.ColumnProperty, k);
                        tempGrid.Children.Add(secondlist[k]);
                    }
                }
                else
                {
                    // Top controls go to row 0 and bottom controls to row 1, each at its own
                    // index.
                    for (var k = 0; k < firstList.Count; k++)
                    {
                        firstList[k].SetValue(Grid.RowProperty, 0);
                        firstList[k].SetValue(Grid.ColumnProperty, k);

                        tempGrid.Children.Add(firstList[k]);
                    }

                    for (var k = 0; k < secondlist.Count; k++)
                    {
                        secondlist[k].SetValue(Grid.RowProperty, 1);
                        secondlist[k].SetValue(Grid.ColumnProperty, k);

                        tempGrid.Children.Add(secondlist[k]);
                    }
                }
                // This grid is added at the end of MapperMainPanel, while the branches with a
                // combo box insert theirs at the front.
                MapperMainPanel.Children.Add(tempGrid);
            }
            else if (partIndexOfFirstListForComboBox > -1 && partIndexOfSecondListForComboBox == -1)
            {
                // FontNameBox is in the top row, so the five bottom controls starting under it
                // share one cell. Example: nine bottom controls with FontNameBox at 2 put items 0
                // and 1 in columns 0 and 1, items 2 to 6 in the group at column 2, and items 7 and
                // 8 in columns 3 and 4. The bottom row needs 9 - 4 = 5 columns.
                if (partIndexOfFirstListForComboBox == 0)
                {
                    int count = controls[0].Count;
                    int count2 = controls[1].Count - 4;
                    int maxCount = count > count2 ? count : count2;
                    Grid tempGrid = new Grid();
                    tempGrid.RowDefinitions.Add(new RowDefinition());
                    tempGrid.RowDefinitions.Add(new RowDefinition());

                    // Create the column defination based on max count
                    for (int i = 0; i < maxCount; i++)
                    {
                        ColumnDefinition columnDefination = new ColumnDefinition();
                        if (indexOfFirstListForComboBox == i)
                        {
                            columnDefination.SetValue(Grid.ColumnSpanProperty, 5);
                        }
                        tempGrid.ColumnDefinitions.Add(columnDefination);
                    }

                    // Set the first level of controls

                    List<UIElement> firstList = controls[0];
                    List<UIElement> secondlist = controls[1];

                    // Top controls keep their list index as their column.
                    for (var i = 0; i < firstList.Count; i++)
                    {
                        firstList[i].SetValue(Grid.RowProperty, 0);
                        firstList[i].SetValue(Grid.ColumnProperty, i);

                        tempGrid.Children.Add(firstList[i]);
                    }

                    // A value of -1 means the group has not started. From the combo box index the
                    // count rises to 5, and once it reaches 5 it stays there, marking every later
                    // item for the shift of four.
                    int countControlsSecondList = -1;
                    StackPanel groupPanel = new StackPanel { Orientation = Orientation.Horizontal };
                    groupPanel.Name = RuntimePanelName + "_" + groupPanel.Orientation + "_" + (++runtimeAddedPanelIndex);

                    for (var i = 0; i < secondlist.Count; i++)
                    {
                        // At the FontNameBox index, the group is placed in row 1 at that same
                        // column.
                        if (indexOfFirstListForComboBox == i)
                        {
                            groupPanel.SetValue(Grid.RowProperty, 1);
                            groupPanel.SetValue(Grid.ColumnProperty, i);
                            countControlsSecondList = 0;
                        }
                        if (countControlsSecondList >= 0 && countControlsSecondList < 5)
                        {
                            groupPanel.Children.Add(secondlist[i]);
                            countControlsSecondList = countControlsSecondList + 1;
                        }
                        else
                        {
                            // Items before the group keep their index; items after a full group
                            // move left by four.
                            secondlist[i].SetValue(Grid.RowProperty, 1);
                            if (countControlsSecondList == 5)
                            {
                                secondlist[i].SetValue(Grid.ColumnProperty, i - 4);
                            }
                            else
                            {
                                secondlist[i].SetValue(Grid.ColumnProperty, i);
                            }
                            tempGrid.Children.Add(secondlist[i]);
                        }
                    }

                    // The group panel is added after the single controls; its row and column were
                    // set when the combo box index was reached.
                    tempGrid.Children.Add(groupPanel);

                    // Inserting at index 0 puts the new grid in front of whatever MapperMainPanel
                    // already holds.
                    MapperMainPanel.Children.Insert(0, tempGrid);
                }
                else
                {
                    // FontNameBox is in the bottom row, which mirrors the case above: five top
                    // controls above it are grouped, and the top row needs four fewer columns.
                    int count = controls[0].Count - 4;
                    int count2 = controls[1].Count;
                    int maxCount = count > count2 ? count : count2;
                    Grid tempGrid = new Grid();
                    tempGrid.RowDefinitions.Add(new RowDefinition());
                    tempGrid.RowDefinitions.Add(new RowDefinition());

                    for (int i = 0; i < maxCount; i++)
                    {
                        ColumnDefinition columnDefination = new ColumnDefinition();
                        if (indexOfFirstListForComboBox == i)
                        {
                            columnDefination.SetValue(Grid.ColumnSpanProperty, 5);
                        }
                        tempGrid.ColumnDefinitions.Add(columnDefination);
                    }

                    List<UIElement> firstList = controls[0];
                    List<UIElement> secondlist = controls[1];

                    int countControlsFirstList = -1;
                    StackPanel groupPanel = new StackPanel { Orientation = Orientation.Horizontal };
                    groupPanel.Name = RuntimePanelName + "_" + groupPanel.Orientation + "_" + (++runtimeAddedPanelIndex);

                    // The top row is walked the same way the bottom row is in the case above, with
                    // the group placed in row 0.
                    for (var i = 0; i < firstList.Count; i++)
                    {
                        if (indexOfFirstListForComboBox == i)
                        {
                            groupPanel.SetValue(Grid.RowProperty, 0);
                            groupPanel.SetValue(Grid.ColumnProperty, i);
                            countControlsFirstList = 0;
                        }
                        if (countControlsFirstList >= 0 && countControlsFirstList < 5)
                        {
                            groupPanel.Children.Add(firstList[i]);
                            countControlsFirstList = countControlsFirstList + 1;
                        }
                        else
                        {
                            // Top items after the full group move left by four; those before it
                            // keep their index.
                            firstList[i].SetValue(Grid.RowProperty, 0);
                            if (countControlsFirstList == 5)
                            {
                                firstList[i].SetValue(Grid.ColumnProperty, i - 4);
                            }
                            else
                            {
                                firstList[i].SetValue(Grid.ColumnProperty, i);
                            }
                            tempGrid.Children.Add(firstList[i]);
                        }
                    }

                    // The bottom row is placed after the group, one control per column, since
                    // nothing in it is grouped.
                    tempGrid.Children.Add(groupPanel);



                    for (var i = 0; i < secondlist.Count; i++)
                    {
                        secondlist[i].SetValue(Grid.RowProperty, 1);
                        secondlist[i].SetValue(Grid.ColumnProperty, i);
                        tempGrid.Children.Add(secondlist[i]);
                    }
                    MapperMainPanel.Children.Insert(0, tempGrid);
                }
            }
            else if (partIndexOfSecondListForComboBox > -1 && partIndexOfFirstListForComboBox == -1)
            {
                // Only FontSizeBox is present, in the top row. The two bottom controls starting
                // under it form the group, and later bottom controls move left by one. Example:
                // bottom items 0 to 5 with FontSizeBox at 1 give item 0 column 0, the group at
                // column 1 holding items 1 and 2, and items 3, 4 and 5 columns 2, 3 and 4.
                if (partIndexOfSecondListForComboBox == 0)
                {
                    // After the font styles and miseclleaneous

                    int count = controls[0].Count;
                    int count2 = controls[1].Count - 1;
                    int maxCount = count > count2 ? count : count2;
                    Grid tempGrid = new Grid();
                    tempGrid.RowDefinitions.Add(new RowDefinition());
                    tempGrid.RowDefinitions.Add(new RowDefinition());

                    // Create the column defination based on max count
                    for (int i = 0; i < maxCount; i++)
                    {
                        ColumnDefinition columnDefination = new ColumnDefinition();
                        if (indexOfSecondListForComboBox == i)
                        {
                            columnDefination.SetValue(Grid.ColumnSpanProperty, 2);
                        }
                        tempGrid.ColumnDefinitions.Add(columnDefination);
                    }

                    // Set the first level of controls

                    List<UIElement> firstList = controls[0];
                    List<UIElement> secondlist = controls[1];

                    // The top row is placed unchanged.
                    for (var i = 0; i < firstList.Count; i++)
                    {
                        firstList[i].SetValue(Grid.RowProperty, 0);
                        firstList[i].SetValue(Grid.ColumnProperty, i);

                        tempGrid.Children.Add(firstList[i]);
                    }

                    int countControlsSecondList = -1;
                    StackPanel groupPanel = new StackPanel { Orientation = Orientation.Horizontal };
                    groupPanel.Name = RuntimePanelName + "_" + groupPanel.Orientation + "_" + (++runtimeAddedPanelIndex);
                    for (var i = 0; i < secondlist.Count; i++)
                    {
                        if (indexOfSecondListForComboBox == i)
                        {
                            groupPanel.SetValue(Grid.RowProperty, 1);
                            groupPanel.SetValue(Grid.ColumnProperty, i);
                            countControlsSecondList = 0;
                        }
                        // The group takes exactly two items: the one under FontSizeBox and the
                        // next one.
                        if (countControlsSecondList >= 0 && countControlsSecondList < 2)
                        {
                            groupPanel.Children.Add(secondlist[i]);
                            countControlsSecondList = countControlsSecondList + 1;
                        }
                        else
                        {
                            // Items after the full group move left by one; earlier items keep
                            // their index.
                            secondlist[i].SetValue(Grid.RowProperty, 1);
                            if (countControlsSecondList == 2)
                            {
                                secondlist[i].SetValue(Grid.ColumnProperty, i - 1);
                            }
                            else
                            {
                                secondlist[i].SetValue(Grid.ColumnProperty, i);
                            }

                            tempGrid.Children.Add(secondlist[i]);
                        }
                    }

                    tempGrid.Children.Add(groupPanel);

                    MapperMainPanel.Children.Insert(0, tempGrid);
                }
                else
                {
                    // FontSizeBox is in the bottom row, so two top controls above it are grouped,
                    // and the top row needs one fewer column.
                    int count = controls[0].Count - 1;
                    int count2 = controls[1].Count;
                    int maxCount = count > count2 ? count : count2;
                    Grid tempGrid = new Grid();
                    tempGrid.RowDefinitions.Add(new RowDefinition());
                    tempGrid.RowDefinitions.Add(new RowDefinition());

                    // Create the column defination based on max count
                    for (int i = 0; i < maxCount; i++)
                    {
                        ColumnDefinition columnDefination = new ColumnDefinition();
                        if (indexOfSecondListForComboBox == i)
                        {
                            columnDefination.SetValue(Grid.ColumnSpanProperty, 2);
                        }
                        tempGrid.ColumnDefinitions.Add(columnDefination);
                    }

                    // Set the first level of controls

                    List<UIElement> firstList = controls[0];
                    List<UIElement> secondlist = controls[1];

                    int countControlsFirstList = -1;
                    StackPanel groupPanel = new StackPanel { Orientation = Orientation.Horizontal };
                    groupPanel.Name = RuntimePanelName + "_" + groupPanel.Orientation + "_" + (++runtimeAddedPanelIndex);
                    // The top row is walked with the two-item group placed in row 0.
                    for (int i = 0; i < firstList.Count; i++)
                    {
                        if (indexOfSecondListForComboBox == i)
                        {
                            groupPanel.SetValue(Grid.RowProperty, 0);
                            groupPanel.SetValue(Grid.ColumnProperty, i);
                            countControlsFirstList = 0;
                        }
                        if (countControlsFirstList >= 0 && countControlsFirstList < 2)
                        {
                            groupPanel.Children.Add(firstList[i]);
                            countControlsFirstList = countControlsFirstList + 1;
                        }
                        else
                        {
                            firstList[i].SetValue(Grid.RowProperty, 0);
                            if (countControlsFirstList == 2)
                            {
                                firstList[i].SetValue(Grid.ColumnProperty, i - 1);
                            }
                            else
                            {
                                firstList[i].SetValue(Grid.ColumnProperty, i);
                            }
                            tempGrid.Children.Add(firstList[i]);
                        }
                    }

                    tempGrid.Children.Add(groupPanel);

                    // The bottom row is placed unchanged, one control per column.
                    for (var i = 0; i < secondlist.Count; i++)
                    {
                        secondlist[i].SetValue(Grid.RowProperty, 1);
                        secondlist[i].SetValue(Grid.ColumnProperty, i);

                        tempGrid.Children.Add(secondlist[i]);
                    }
                    MapperMainPanel.Children.Insert(0, tempGrid);
                }
            }
            else
            {
                // Both combo boxes are in one row. The other row gets a five-item group under
                // FontNameBox and a two-item group under FontSizeBox.
                if (twoComboBoxPartIndexSame)
                {
                    if (partIndexOfFirstListForComboBox == 0)
                    {
                        int countFirstList = controls[0].Count;
                        // The five-item group saves four columns and the two-item group saves one,
                        // so the bottom row needs five fewer columns than it has controls.
                        int countSecondList = controls[1].Count - 4 - 1;
                        int maxCount = countFirstList > countSecondList ? countFirstList : countSecondList;
                        Grid tempGrid = new Grid();
                        tempGrid.RowDefinitions.Add(new RowDefinition());
                        tempGrid.RowDefinitions.Add(new RowDefinition());

                        // Create the column defination based on max count
                        for (int i = 0; i < maxCount; i++)
                        {
                            ColumnDefinition columnDefination = new ColumnDefinition();
                            if (indexOfSecondListForComboBox == i)
                            {
                                columnDefination.SetValue(Grid.ColumnSpanProperty, 2);
                            }
                            if (indexOfFirstListForComboBox == i)
                            {
                                columnDefination.SetValue(Grid.ColumnSpanProperty, 5);
                            }
                            tempGrid.ColumnDefinitions.Add(columnDefination);
                        }

                        // Set the first level of controls

                        List<UIElement> firstList = controls[0];
                        List<UIElement> secondlist = controls[1];

                        for (var i = 0; i < firstList.Count; i++)
                        {
                            firstList[i].SetValue(Grid.RowProperty, 0);
                            firstList[i].SetValue(Grid.ColumnProperty, i);

                            tempGrid.Children.Add(firstList[i]);
                        }

                        int countControlsFirstList = -1;
                        int countControlsSecondList = -1;
                        StackPanel groupPanel = new StackPanel { Orientation = Orientation.Horizontal };
                        groupPanel.Name = RuntimePanelName + "_" + groupPanel.Orientation + "_" + (++runtimeAddedPanelIndex);

                        // Groups are built in the order their combo boxes appear, and this decides
                        // which group the walk meets first.
                        bool isCombo1PosSmaller = indexOfFirstListForComboBox < indexOfSecondListForComboBox;

                        // Example: FontNameBox at 1 and FontSizeBox at 4 in the top row, with
                        // twelve bottom controls. Item 0 takes column 0. Items 1 to 5 form the
                        // name group at column 1, and the FontSizeBox index then moves from 4 to
                        // 8. Items 6 and 7 take columns 2 and 3. Items 8 and 9 form the size group
                        // at column 4, under FontSizeBox. Items 10 and 11 take columns 5 and 6.
                        if (isCombo1PosSmaller)
                        {
                            for (var i = 0; i < secondlist.Count; i++)
                            {
                                if (indexOfFirstListForComboBox == i)
                                {
                                    // A group that already has members is added to the grid, and a
                                    // fresh numbered panel takes its place, so each combo box gets
                                    // its own group.
                                    if (groupPanel.Children.Count > 0)
                                    {
                                        tempGrid.Children.Add(groupPanel);
                                        groupPanel = new StackPanel { Orientation = Orientation.Horizontal };
                                        groupPanel.Name = RuntimePanelName + "_" + groupPanel.Orientation + "_" + (++runtimeAddedPanelIndex);
                                    }
                                    groupPanel.SetValue(Grid.RowProperty, 1);
                                    // The group's column is the combo box's original position,
                                    // kept in fontNameBoxColumn, because the index variables may
                                    // have been shifted by then.
                                    groupPanel.SetValue(Grid.ColumnProperty, fontNameBoxColumn);
                                    countControlsSecondList = 0;
                                    groupPanel.Children.Add(secondlist[i]);
                                    countControlsSecondList = countControlsSecondList + 1;
                                }
                                else if (countControlsSecondList > 0 && countControlsSecondList < 5)
                                {
                                    groupPanel.Children.Add(secondlist[i]);
                                    countControlsSecondList = countControlsSecondList + 1;
                                    // Once the name group is full and FontSizeBox lies after
                                    // FontNameBox, the FontSizeBox index moves on by four, the
                                    // extra items the group took. This lets the size group start
                                    // under its combo box's column.
                                    if (indexOfSecondListForComboBox > indexOfFirstListForComboBox && countControlsSecondList == 5)
                                    {
                                        indexOfSecondListForComboBox = indexOfSecondListForComboBox + 4;
                                    }
                                }
                                else if (indexOfSecondListForComboBox == i)
                                {
                                    if (groupPanel.Children.Count > 0)
                                    {
                                        tempGrid.Children.Add(groupPanel);
                                        groupPanel = new StackPanel { Orientation = Orientation.Horizontal };
                                        groupPanel.Name = RuntimePanelName + "_" + groupPanel.Orientation + "_" + (++runtimeAddedPanelIndex);
                                    }

                                    groupPanel.SetValue(Grid.RowProperty, 1);
                                    groupPanel.SetValue(Grid.ColumnProperty, fontSizeBoxColumn);
                                    // In this branch, countControlsFirstList counts the members of
                                    // the two-item size group, and countControlsSecondList counts
                                    // the five-item name group.
                                    countControlsFirstList = 0;
                                    groupPanel.Children.Add(secondlist[i]);
                                    countControlsFirstList = countControlsFirstList + 1;
                                }
                                else if (countControlsFirstList > 0 && countControlsFirstList < 2)
                                {
                                    groupPanel.Children.Add(secondlist[i]);
                                    countControlsFirstList = countControlsFirstList + 1;
                                    if (indexOfFirstListForComboBox > indexOfSecondListForComboBox && countControlsFirstList == 2)
                                    {
                                        indexOfFirstListForComboBox++;
                                    }
                                }
                                else
                                {
                                    secondlist[i].SetValue(Grid.RowProperty, 1);
                                    // Items move left by four after a full name group, by one
                                    // after a full size group, and by five after both. Before a
                                    // group is full, items keep their index.
                                    if (countControlsSecondList == 5 || countControlsFirstList == 2)
                                    {
                                        if (countControlsSecondList == 5 && countControlsFirstList == 2)
                                        {
                                            // Example: with both groups full, bottom item 10 lands
                                            // in column 5.
                                            secondlist[i].SetValue(Grid.ColumnProperty, i - 4 - 1);
                                        }
                                        else if (countControlsFirstList == 2)
                                        {
                                            secondlist[i].SetValue(Grid.ColumnProperty, i - 1);
                                        }
                                        else if (countControlsSecondList == 5)
                                        {
                                            secondlist[i].SetValue(Grid.ColumnProperty, i - 4);
                                        }
                                        else
                                        {
                                            secondlist[i].SetValue(Grid.ColumnProperty, i);
                                        }
                                    }
                                    else
                                    {
                                        secondlist[i].SetValue(Grid.ColumnProperty, i);
                                    }
                                    tempGrid.Children.Add(secondlist[i]);
                                }
                            }

                            // The last group is added here unless it is empty, because the loop
                            // adds a group only when the next one starts.
                            if (groupPanel.Children.Count > 0)
                            {
                                tempGrid.Children.Add(groupPanel);
                            }
                        }
                        else // Here indexOfSecondListForCombobox is smaller
                        {
                            // Mirrors the walk above, with the size group met first. When the size
                            // group fills and FontNameBox lies after it, the FontNameBox index
                            // moves on by one. Example: FontSizeBox at 1 and FontNameBox at 3 in
                            // the top row, with ten bottom controls. Item 0 takes column 0. Items
                            // 1 and 2 form the size group at column 1. Item 3 takes column 2.
                            // Items 4 to 8 form the name group at column 3. Item 9 takes column 4.
                            for (var i = 0; i < secondlist.Count; i++)
                            {
                                if (indexOfSecondListForComboBox == i)
                                {
                                    if (groupPanel.Children.Count > 0)
                                    {
                                        tempGrid.Children.Add(groupPanel);
                                        groupPanel = new StackPanel { Orientation = Orientation.Horizontal };
                                        groupPanel.Name = RuntimePanelName + "_" + groupPanel.Orientation + "_" + (++runtimeAddedPanelIndex);
                                    }
                                    groupPanel.SetValue(Grid.RowProperty, 1);
                                    groupPanel.SetValue(Grid.ColumnProperty, fontSizeBoxColumn);
                                    countControlsFirstList = 0;
                                    groupPanel.Children.Add(secondlist[i]);
                                    countControlsFirstList = countControlsFirstList + 1;
                                }
                                else if (countControlsFirstList > 0 && countControlsFirstList < 2)
                                {
                                    groupPanel.Children.Add(secondlist[i]);
                                    countControlsFirstList = countControlsFirstList + 1;
                                    // The shift by one makes the name group start at bottom item 4
                                    // in that example, right after item 3 fills column 2.
                                    if (indexOfFirstListForComboBox > indexOfSecondListForComboBox && countControlsFirstList == 2)
                                    {
                                        indexOfFirstListForComboBox++;
                                    }
                                }
                                else if (indexOfFirstListForComboBox == i)
                                {
                                    if (groupPanel.Children.Count > 0)
                                    {
                                        tempGrid.Children.Add(groupPanel);
                                        groupPanel = new StackPanel { Orientation = Orientation.Horizontal };
                                        groupPanel.Name = RuntimePanelName + "_" + groupPanel.Orientation + "_" + (++runtimeAddedPanelIndex);
                                    }
                                    groupPanel.SetValue(Grid.RowProperty, 1);
                                    // The name group still sits at FontNameBox's original column,
                                    // even though its start index was shifted.
                                    groupPanel.SetValue(Grid.ColumnProperty, fontNameBoxColumn);
                                    countControlsSecondList = 0;
                                    groupPanel.Children.Add(secondlist[i]);
                                    countControlsSecondList = countControlsSecondList + 1;
                                }
                                else if (countControlsSecondList > 0 && countControlsSecondList < 5)
                                {
                                    groupPanel.Children.Add(secondlist[i]);
                                    countControlsSecondList = countControlsSecondList + 1;
                                    if (indexOfSecondListForComboBox > indexOfFirstListForComboBox && countControlsSecondList == 5)
                                    {
                                        indexOfSecondListForComboBox = indexOfSecondListForComboBox + 4;
                                    }
                                }
                                else
                                {
                                    secondlist[i].SetValue(Grid.RowProperty, 1);
                                    if (countControlsSecondList == 5 || countControlsFirstList == 2)
                                    {
                                        if (countControlsSecondList == 5 && countControlsFirstList == 2)
                                        {
                                            secondlist[i].SetValue(Grid.ColumnProperty, i - 4 - 1);
                                        }
                                        else if (countControlsFirstList == 2)
                                        {
                                            secondlist[i].SetValue(Grid.ColumnProperty, i - 1);
                                        }
                                        else if (countControlsSecondList == 5)
                                        {
                                            secondlist[i].SetValue(Grid.ColumnProperty, i - 4);
                                        }
                                        else
                                        {
                                            secondlist[i].SetValue(Grid.ColumnProperty, i);
                                        }
                                    }
                                    else
                                    {
                                        secondlist[i].SetValue(Grid.ColumnProperty, i);
                                    }
                                    tempGrid.Children.Add(secondlist[i]);
                                }
                            }
                            if (groupPanel.Children.Count > 0)
                            {
                                tempGrid.Children.Add(groupPanel);
                            }
                        }

                        // As in every branch with a combo box, the grid goes in front of
                        // MapperMainPanel's children.
                        MapperMainPanel.Children.Insert(0, tempGrid);
                    }
                    else
                    {
                        // The top row needs five fewer columns, for the same reason as in the
                        // top-row case.
                        int countFirstList = controls[0].Count - 4 - 1;
                        int countSecondList = controls[1].Count;
                        int maxCount = countFirstList > countSecondList ? countFirstList : countSecondList;
                        Grid tempGrid = new Grid();
                        tempGrid.RowDefinitions.Add(new RowDefinition());
                        tempGrid.RowDefinitions.Add(new RowDefinition());

                        // Create the column defination based on max count
                        for (int i = 0; i < maxCount; i++)
                        {
                            ColumnDefinition columnDefination = new ColumnDefinition();
                            if (indexOfSecondListForComboBox == i)
                            {
                                columnDefination.SetValue(Grid.ColumnSpanProperty, 2);
                            }
                            if (indexOfFirstListForComboBox == i)
                            {
                                columnDefination.SetValue(Grid.ColumnSpanProperty, 5);
                            }
                            tempGrid.ColumnDefinitions.Add(columnDefination);
                        }

                        // Set the first level of controls

                        List<UIElement> firstList = controls[0];
                        List<UIElement> secondlist = controls[1];

                        // The bottom row is placed first here, one control per column, since
                        // nothing in it is grouped.
                        for (var i = 0; i < secondlist.Count; i++)
                        {
                            secondlist[i].SetValue(Grid.RowProperty, 1);
                            secondlist[i].SetValue(Grid.ColumnProperty, i);

                            tempGrid.Children.Add(secondlist[i]);
                        }

                        int countControlsFirstList = -1;
                        // Here countControlsFirstList counts the five-item name group and
                        // countControlsSecondList the two-item size group, the reverse of the
                        // top-row case.
                        int countControlsSecondList = -1;
                        StackPanel groupPanel = new StackPanel { Orientation = Orientation.Horizontal };
                        groupPanel.Name = RuntimePanelName + "_" + groupPanel.Orientation + "_" + (++runtimeAddedPanelIndex);
                        bool isCombo1PosSmaller = indexOfFirstListForComboBox < indexOfSecondListForComboBox;

                        // The walks below repeat the top-row walks on the top row, placing groups
                        // in row 0.
                        if (isCombo1PosSmaller)
                        {
                            for (int i = 0; i < firstList.Count; i++)
                            {
                                if (indexOfFirstListForComboBox == i)
                                {
                                    if (groupPanel.Children.Count > 0)
                                    {
                                        tempGrid.Children.Add(groupPanel);
                                        groupPanel = new StackPanel { Orientation = Orientation.Horizontal };
                                        groupPanel.Name = RuntimePanelName + "_" + groupPanel.Orientation + "_" + (++runtimeAddedPanelIndex);
                                    }

                                    groupPanel.SetValue(Grid.RowProperty, 0);
                                    groupPanel.SetValue(Grid.ColumnProperty, fontNameBoxColumn);
                                    countControlsFirstList = 0;
                                    groupPanel.Children.Add(firstList[i]);
                                    countControlsFirstList = countControlsFirstList + 1;
                                }
                                else if (countControlsFirstList > 0 && countControlsFirstList < 5)
                                {
                                    groupPanel.Children.Add(firstList[i]);
                                    countControlsFirstList = countControlsFirstList + 1;
                                    // When the name group fills and FontSizeBox lies after
                                    // FontNameBox, the FontSizeBox index moves on by four, just as
                                    // in the top-row walk.
                                    if (indexOfSecondListForComboBox > indexOfFirstListForComboBox && countControlsFirstList == 5)
                                    {
                                        indexOfSecondListForComboBox = indexOfSecondListForComboBox + 4;
                                    }
                                }
                                else if (indexOfSecondListForComboBox == i)
                                {
                                    if (groupPanel.Children.Count > 0)
                                    {
                                        tempGrid.Children.Add(groupPanel);
                                        groupPanel = new StackPanel { Orientation = Orientation.Horizontal };
                                        groupPanel.Name = RuntimePanelName + "_" + groupPanel.Orientation + "_" + (++runtimeAddedPanelIndex);
                                    }
                                    groupPanel.SetValue(Grid.RowProperty, 0);
                                    groupPanel.SetValue(Grid.ColumnProperty, fontSizeBoxColumn);
                                    countControlsSecondList = 0;
                                    groupPanel.Children.Add(firstList[i]);
                                    countControlsSecondList = countControlsSecondList + 1;
                                }
                                else if (countControlsSecondList > 0 && countControlsSecondList < 2)
                                {
                                    groupPanel.Children.Add(firstList[i]);
                                    countControlsSecondList = countControlsSecondList + 1;
                                    if (indexOfFirstListForComboBox > indexOfSecondListForComboBox && countControlsSecondList == 2)
                                    {
                                        indexOfFirstListForComboBox++;
                                    }
                                }
                                else
                                {
                                    firstList[i].SetValue(Grid.RowProperty, 0);
                                    // The column shifts are four, one or five, as in the top-row
                                    // case.
                                    if (countControlsFirstList == 5 || countControlsSecondList == 2)
                                    {
                                        if (countControlsFirstList == 5 && countControlsSecondList == 2)
                                        {
                                            firstList[i].SetValue(Grid.ColumnProperty, i - 4 - 1);
                                        }
                                        else if (countControlsSecondList == 2)
                                        {
                                            firstList[i].SetValue(Grid.ColumnProperty, i - 1);
                                        }
                                        else if (countControlsFirstList == 5)
                                        {
                                            firstList[i].SetValue(Grid.ColumnProperty, i - 4);
                                        }
                                        else
                                        {
                                            firstList[i].SetValue(Grid.ColumnProperty, i);
                                        }
                                    }
                                    else
                                    {
                                        firstList[i].SetValue(Grid.ColumnProperty, i);
                                    }
                                    tempGrid.Children.Add(firstList[i]);
                                }
                            }
                            // The group still open at the end of the walk is added only if it has
                            // members.
                            if (groupPanel.Children.Count > 0)
                            {
                                tempGrid.Children.Add(groupPanel);
                            }
                        }
                        else
                        {
                            // With the size group first, the top row is walked in the same order
                            // as the mirrored top-row walk.
                            for (var i = 0; i < firstList.Count; i++)
                            {
                                if (indexOfSecondListForComboBox == i)
                                {
                                    if (groupPanel.Children.Count > 0)
                                    {
                                        tempGrid.Children.Add(groupPanel);
                                        groupPanel = new StackPanel { Orientation = Orientation.Horizontal };
                                        groupPanel.Name = RuntimePanelName + "_" + groupPanel.Orientation + "_" + (++runtimeAddedPanelIndex);
                                    }

                                    groupPanel.SetValue(Grid.RowProperty, 0);
                                    groupPanel.SetValue(Grid.ColumnProperty, fontSizeBoxColumn);
                                    countControlsSecondList = 0;
                                    groupPanel.Children.Add(firstList[i]);
                                    countControlsSecondList = countControlsSecondList + 1;
                                }
                                else if (countControlsSecondList > 0 && countControlsSecondList < 2)
                                {
                                    groupPanel.Children.Add(firstList[i]);
                                    countControlsSecondList = countControlsSecondList + 1;
                                    // A full size group moves the FontNameBox index on by one, so
                                    // the name group starts above FontNameBox's column.
                                    if (indexOfFirstListForComboBox > indexOfSecondListForComboBox && countControlsSecondList == 2)
                                    {
                                        indexOfFirstListForComboBox++;
                                    }
                                }
                                else if (indexOfFirstListForComboBox == i)
                                {
                                    if (groupPanel.Children.Count > 0)
                                    {
                                        tempGrid.Children.Add(groupPanel);
                                        groupPanel = new StackPanel { Orientation = Orientation.Horizontal };
                                        groupPanel.Name = RuntimePanelName + "_" + groupPanel.Orientation + "_" + (++runtimeAddedPanelIndex);
                                    }
                                    groupPanel.SetValue(Grid.RowProperty, 0);
                                    groupPanel.SetValue(Grid.ColumnProperty, fontNameBoxColumn);
                                    countControlsFirstList = 0;
                                    groupPanel.Children.Add(firstList[i]);
                                    countControlsFirstList = countControlsFirstList + 1;
                                }
                                else if (countControlsFirstList > 0 && countControlsFirstList < 5)
                                {
                                    groupPanel.Children.Add(firstList[i]);
                                    countControlsFirstList = countControlsFirstList + 1;
                                    if (indexOfSecondListForComboBox > indexOfFirstListForComboBox && countControlsFirstList == 5)
                                    {
                                        indexOfSecondListForComboBox = indexOfSecondListForComboBox + 4;
                                    }
                                }
                                else
                                {
                                    firstList[i].SetValue(Grid.RowProperty, 0);
                                    if (countControlsFirstList == 5 || countControlsSecondList == 2)
                                    {
                                        if (countControlsFirstList == 5 && countControlsSecondList == 2)
                                        {
                                            firstList[i].SetValue(Grid.ColumnProperty, i - 4 - 1);
                                        }
                                        else if (countControlsSecondList == 2)
                                        {
                                            firstList[i].SetValue(Grid.ColumnProperty, i - 1);
                                        }
                                        else if (countControlsFirstList == 5)
                                        {
                                            firstList[i].SetValue(Grid.ColumnProperty, i - 4);
                                        }
                                        else
                                        {
                                            firstList[i].SetValue(Grid.ColumnProperty, i);
                                        }
                                    }
                                    else
                                    {
                                        firstList[i].SetValue(Grid.ColumnProperty, i);
                                    }
                                    tempGrid.Children.Add(firstList[i]);
                                }
                            }
                            if (groupPanel.Children.Count > 0)
                            {
                                tempGrid.Children.Add(groupPanel);
                            }
                        }
                        // The finished grid goes in front of MapperMainPanel's children.
                        MapperMainPanel.Children.Insert(0, tempGrid);
                    }
                }
                else
                {
                    // The combo boxes sit in different rows, and only the row opposite FontNameBox
                    // is grouped; nothing is grouped for FontSizeBox. The group holds five items,
                    // or four when FontSizeBox's position is zero to four places after
                    // FontNameBox's.
                    if (partIndexOfFirstListForComboBox == 0)
                    {
                        int groupSize = 5;
                        // Example: FontNameBox at 2 in the top row and FontSizeBox at 5 in the
                        // bottom row differ by 3, so the group holds bottom items 2 to 5. With
                        // FontSizeBox at 7 they differ by 5, and the group keeps five items.
                        if (indexOfSecondListForComboBox >= indexOfFirstListForComboBox && ((indexOfSecondListForComboBox - indexOfFirstListForComboBox) >= 0) && ((indexOfSecondListForComboBox - indexOfFirstListForComboBox) <= 4))
                        {
                            groupSize = 4;
                        }
                        int count = controls[0].Count;
                        // The group fills one column, so it saves groupSize - 1 columns. For example, 9
                        // bottom controls with a group of 4 need 6 columns.
                        int count2 = controls[1].Count - (groupSize - 1);
                        int maxCount = count > count2 ? count : count2;
                        Grid tempGrid = new Grid();
                        tempGrid.RowDefinitions.Add(new RowDefinition());
                        tempGrid.RowDefinitions.Add(new RowDefinition());

                        // Create the column defination based on max count
                        for (int i = 0; i < maxCount; i++)
                        {
                            ColumnDefinition columnDefination = new ColumnDefinition();
                            if (indexOfFirstListForComboBox == i)
                            {
                                columnDefination.SetValue(Grid.ColumnSpanProperty, groupSize);
                            }
                            tempGrid.ColumnDefinitions.Add(columnDefination);
                        }

                        // Set the first level of controls

                        List<UIElement> firstList = controls[0];
                        List<UIElement> secondlist = controls[1];

                        for (var i = 0; i < firstList.Count; i++)
                        {
                            firstList[i].SetValue(Grid.RowProperty, 0);
                            firstList[i].SetValue(Grid.ColumnProperty, i);

                            tempGrid.Children.Add(firstList[i]);
                        }

                        int countControlsSecondList = -1;
                        StackPanel groupPanel = new StackPanel { Orientation = Orientation.Horizontal };
                        groupPanel.Name = RuntimePanelName + "_" + groupPanel.Orientation + "_" + (++runtimeAddedPanelIndex);

                        for (var i = 0; i < secondlist.Count; i++)
                        {
                            if (indexOfFirstListForComboBox == i)
                            {
                                groupPanel.SetValue(Grid.RowProperty, 1);
                                groupPanel.SetValue(Grid.ColumnProperty, i);
                                countControlsSecondList = 0;
                            }
                            // Items enter the group from the FontNameBox index until it holds
                            // groupSize items.
                            if (countControlsSecondList >= 0 && countControlsSecondList < groupSize)
                            {
                                groupPanel.Children.Add(secondlist[i]);
                                countControlsSecondList = countControlsSecondList + 1;
                            }
                            else
                            {
                                secondlist[i].SetValue(Grid.RowProperty, 1);
                                if (countControlsSecondList == groupSize)
                                {
                                    // After a full group, later items move left by groupSize - 1,
                                    // which is three for a group of four.
                                    secondlist[i].SetValue(Grid.ColumnProperty, i - (groupSize - 1));
                                }
                                else
                                {
                                    secondlist[i].SetValue(Grid.ColumnProperty, i);
                                }
                                tempGrid.Children.Add(secondlist[i]);
                            }
                        }

                        // The group is added after the single controls, at the row and column set
                        // when the FontNameBox index was reached.
                        tempGrid.Children.Add(groupPanel);

                        MapperMainPanel.Children.Insert(0, tempGrid);
                    }
                    else
                    {
                        // FontNameBox is in the bottom row, so the same rule groups the top row
                        // above it.
                        int groupSize = 5;
                        if (indexOfSecondListForComboBox >= indexOfFirstListForComboBox && ((indexOfSecondListForComboBox - indexOfFirstListForComboBox) >= 0) && ((indexOfSecondListForComboBox - indexOfFirstListForComboBox) <= 4))
                        {
                            groupSize = 4;
                        }
                        int count = controls[0].Count - (groupSize - 1);
                        int count2 = controls[1].Count;
                        int maxCount = count > count2 ? count : count2;
                        Grid tempGrid = new Grid();
                        tempGrid.RowDefinitions.Add(new RowDefinition());
                        tempGrid.RowDefinitions.Add(new RowDefinition());

                        // Create the column defination based on max count
                        for (int i = 0; i < maxCount; i++)
                        {
                            ColumnDefinition columnDefination = new ColumnDefinition();
                            if (indexOfFirstListForComboBox == i)
                            {
                                columnDefination.SetValue(Grid.ColumnSpanProperty, groupSize);
                            }
                            tempGrid.ColumnDefinitions.Add(columnDefination);
                        }

                        // Set the first level of controls

                        List<UIElement> firstList = controls[0];
                        List<UIElement> secondlist = controls[1];

                        int countControlsFirstList = -1;
                        StackPanel groupPanel = new StackPanel { Orientation = Orientation.Horizontal };
                        groupPanel.Name = RuntimePanelName + "_" + groupPanel.Orientation + "_" + (++runtimeAddedPanelIndex);

                        for (var i = 0; i < firstList.Count; i++)
                        {
                            if (indexOfFirstListForComboBox == i)
                            {
                                groupPanel.SetValue(Grid.RowProperty, 0);
                                groupPanel.SetValue(Grid.ColumnProperty, i);
                                countControlsFirstList = 0;
                            }
                            // The same fill rule applies to the top row, with the group placed in
                            // row 0.
                            if (countControlsFirstList >= 0 && countControlsFirstList < groupSize)
                            {
                                groupPanel.Children.Add(firstList[i]);
                                countControlsFirstList = countControlsFirstList + 1;
                            }
                            else
                            {
                                firstList[i].SetValue(Grid.RowProperty, 0);
                                if (countControlsFirstList == groupSize)
                                {
                                    // Top items after the full group move left by groupSize - 1.
                                    firstList[i].SetValue(Grid.ColumnProperty, i - (groupSize - 1));
                                }
                                else
                                {
                                    firstList[i].SetValue(Grid.ColumnProperty, i);
                                }
                                tempGrid.Children.Add(firstList[i]);
                            }
                        }

                        tempGrid.Children.Add(groupPanel);

                        // The bottom row is placed unchanged, one control per column.
                        for (var i = 0; i < secondlist.Count; i++)
                        {
                            secondlist[i].SetValue(Grid.RowProperty, 1);
                            secondlist[i].SetValue(Grid.ColumnProperty, i);

                            tempGrid.Children.Add(secondlist[i]);
                        }
                        MapperMainPanel.Children.Insert(0, tempGrid);
                    }
                }
            }
        }

        /// <summary>
        /// Turns saved item states into two rows of controls, in saved order. Items in the custom
        /// controls category are looked up among the default controls by name. Any other category
        /// is matched by category and name to a TeltaTroCommand in
        /// RibbonCommandManager.CommandDictionary, which becomes a ribbon button. Items with a null
        /// category, an unknown name or no matching command are skipped. Each item's RowIndex picks
        /// the row, so it must be 0 or 1.
        /// </summary>
        public List<List<UIElement>> GetControlsPresentInCustomizationFile(MiniToolBarItemStates miniToolBarItemStates)
        {
            // Both rows exist from the start, so states that fill only one row still give an empty
            // list for the other.
            List<List<UIElement>> stateBarControls = new List<List<UIElement>>();
            stateBarControls.Add(new List<UIElement>());
            stateBarControls.Add(new List<UIElement>());
            for (int i = 0; i < miniToolBarItemStates.Count; i++)
            {
                MiniToolBarItemState item = miniToolBarItemStates[i];
                // States without a category are skipped.
                if (item.Category != null)
                {
                    if (item.Category == Properties.Resources.MinitoolbarCustomization_CustomControls_Header)
                    {
                        // Core controls are the same instances as those in the default rows, not
                        // copies.
                        UIElement coreControl = GetCoreControlFromSavedList(item.Name);
                        if (coreControl != null)
                        {
                            stateBarControls[item.RowIndex].Add(coreControl);
                        }
                    }
                    else
                    {
                        // The first command whose Category and Name both match the saved item is
                        // used.
                        TeltaTroCommand cmd =
                           RibbonCommandManager.CommandDictionary.Keys.FirstOrDefault(x => (x as TeltaTroCommand).Category == item.Category && (x as TeltaTroCommand).Name == item.Name) as TeltaTroCommand;

                        if (cmd != null)
                        {
                            // The MiniToolBarItem pairs the command with its CommandDictionary
                            // entry, and its SourceElement decides whether a clone is made.
                            MiniToolBarItem miniToolBarItem = new MiniToolBarItem(cmd,
                                                                                  RibbonCommandManager
                                                                                      .CommandDictionary[
                                                                                          (ICommand)cmd]);

                            UIElement button = null;
                            // Only a RibbonCommandProvider source is cloned. Any other source, or
                            // a clone that is not a RibbonButton, falls through to building a
                            // fresh button.
                            if (miniToolBarItem.SourceElement is RibbonCommandProvider)
                            {
                                // This is clone
                                button = CloneManager.CloneGeneral(miniToolBarItem.SourceElement, true);
                            }

                            // The button is null here when no clone was made.
                            if (button != null && button is RibbonButton)
                            {
                                RibbonButton rb = button as RibbonButton;
                                rb.HorizontalAlignment = HorizontalAlignment.Left;
                                rb.VerticalAlignment = VerticalAlignment.Top;
                                // Cloned buttons are set to the extra small size and tagged with
                                // the command's name and text for automation.
                                rb.SizeForm = SizeForm.ExtraSmall;
                                //For Automation ID
                                rb.SetValue(AutomationProperties.AutomationIdProperty, cmd.Name);
                                rb.SetValue(AutomationProperties.NameProperty, cmd.Text);
                                stateBarControls[item.RowIndex].Add(rb);
                            }
                            else
                            {
                                // The fresh button uses the command as its DataContext, so the
                                // bindings below resolve against the command's own Name and
                                // IsChecked.
                                RibbonButton rb = new RibbonButton
                                {
                                    DataContext = cmd,
                                    Command = cmd,
                                    Label = cmd.Text,
                                    SizeForm = SizeForm.ExtraSmall,
                                    ToolTip = cmd.ToolTip,
                                    SmallIcon =
                                        new ImageSourceConverter().ConvertFromString(cmd.SmallIcon) as ImageSource
                                };

                                //For Automation ID
                                rb.SetValue(AutomationProperties.AutomationIdProperty, cmd.Name);
                                rb.SetValue(AutomationProperties.NameProperty, cmd.Text);

                                // The binding has no source, so Name follows the command's Name
                                // through DataContext; the same binding object also feeds
                                // SynchronizedItemProperty.
                                var nameBinding = new System.Windows.Data.Binding()
                                                  {
                                                      Path = new PropertyPath("Name")
                                                  };
                                BindingOperations.SetBinding(
                                    rb,
                                    NameProperty,
                                    nameBinding);

                                // Since it is the user added control we don't have to unhook it semodal so we set it as 
                                //the synchronised item of the control
                                BindingOperations.SetBinding(rb, RibbonCommandManager.SynchronizedItemProperty, nameBinding);

                                // IsSelected follows the command's IsChecked one way, so the
                                // button shows the checked state without ever writing back.
                                var checkedBinding = new System.Windows.Data.Binding()
                                                     {
                                                         Path = new PropertyPath("IsChecked"),
                                                         Mode = System.Windows.Data.BindingMode.OneWay,
                                                         UpdateSourceTrigger =
                                                             System.Windows.Data.UpdateSourceTrigger.PropertyChanged
                                                     };


                                BindingOperations.SetBinding(rb, RibbonButton.IsSelectedProperty,
                                                             checkedBinding);
                                // Tooltips still appear while the button is disabled.
                                ToolTipService.SetShowOnDisabled(rb, true);

                                rb.HorizontalAlignment = HorizontalAlignment.Left;
                                rb.VerticalAlignment = VerticalAlignment.Top;

                                // The fresh button joins the row its state names, after any
                                // earlier items of that row.
                                stateBarControls[item.RowIndex].Add(rb);
                            }
                        }
                    }
                }
            }
            return stateBarControls;
        }

        /// <summary>
        /// Uses the same item mapping as GetAllControls but keeps the rows apart: the top row
        /// first, then the bottom row of the default controls. The rows are built on first use.
        /// </summary>
        public List<List<MiniToolBarItem>> GetDefaultControls()
        {
            if (_allControlList.Count == 0)
            {
                AddAllControlsToList();
            }

            // Gives one list per row, in the order of _allControlList.
            List<List<MiniToolBarItem>> defaultControls = new List<List<MiniToolBarItem>>();
            for (int j = 0; j < _allControlList.Count; j++)
            {
                List<MiniToolBarItem> rowItems = new List<MiniToolBarItem>();
                foreach (var element in _allControlList[j])
                {
                    if (element is SplitButton)
                    {
                        // The mapping matches GetAllControls: the color split button, other split
                        // buttons, ribbon buttons by command type, then combo boxes.
                        if (element is ColorPaletteSplitButton)
                        {
                            var item = new MiniToolBarItem(element as SplitButton);
                            item.Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header;
                            item.Label = Properties.Resources.MapperMiniToolBar_FontColor_ToolTip_Description;
                            item.Name = (element as ColorPaletteSplitButton).Name;
                            item.SmallIcon =
                                new BitmapImage(
                                    new Uri(
                                        "pack://application:,,,/TeltaTro.StyleResources;component/Images/Layout/fontColor_16x16.png",
                                        UriKind.RelativeOrAbsolute));
                            item.IconPath = item.SmallIcon.ToString();
                            rowItems.Add(item);
                        }
                        else
                        {
                            var item = new MiniToolBarItem(element as SplitButton);
                            item.Name = (element as SplitButton).Name;
                            item.Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header;
                            item.Label = Properties.Resources.MinitoolbarCustomization_SelectionDropdown_Header;
                            item.SmallIcon = new BitmapImage(new Uri(Select.SmallIcon, UriKind.RelativeOrAbsolute));
                            rowItems.Add(item);
                        }
                    }
                    if (element is RibbonButton)
                    {
                        //For Ribbon Button which are part of Minitoolbar that are defined in xaml.
                        if ((element as RibbonButton).Command is TeltaTroCommand)
                        {
                            var item = new MiniToolBarItem(element as RibbonButton);
                            rowItems.Add(item);
                        }
                            //For Ribbon Button which are part of Minitoolbar that are defined other than xaml.
                        else
                        {
                            var item = new MiniToolBarItem(element as RibbonButton);
                            ScreenTip tip = (element as RibbonButton).ToolTip as ScreenTip;
                            if (tip != null)
                            {
                                item.Label = tip.Description;
                            }
                            item.Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header;
                            item.Name = (element as RibbonButton).Name;
                            rowItems.Add(item);
                        }
                    }
                    if (element is ComboBox)
                    {
                        var item = new MiniToolBarItem(element as ComboBox)
                                       {
                                           Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header,                                           
                                           Name = (element as ComboBox).Name
                                       };
                        rowItems.Add(item);
                    }
                }
                defaultControls.Add(rowItems);
            }
            return defaultControls;
        }


        /// <summary>
        /// Gives the nearest Border ancestor this panel's Background so the enclosing border
        /// matches it. Any exception from the search or the assignment is swallowed, so loading
        /// carries on.
        /// </summary>
        private void MapperMainPanel_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                var fontConfigrationToolbarBorder = this.FindParent<Border>();
                if (fontConfigrationToolbarBorder != null)
                {
                    fontConfigrationToolbarBorder.Background = this.Background;
                }
            }
            catch { }
        }

        #endregion

    }
}
