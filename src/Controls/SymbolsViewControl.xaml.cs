/*
 * Lets the user pick a symbol from one or more symbol sets or from a recently used list, adjust
 * its size, color, rotation and background pattern, and see a rendered preview. Symbol lists and
 * previews come from MICore.Instance.CoreController. Setting SymbolsSet rebuilds SymbolsList, and
 * setting SymbolInfo loads the current symbol's settings into the controls. User edits call
 * UpdateMixedProperties, which clears that property's bit in MixedProperties and records it in
 * ChangedMixedProperties, but only while FlagUpdateMixedProperties is true; the flag is held false
 * while SymbolInfo or the recent list is loaded, so setup done by code is not counted as an edit.
 * CollectSelectedSymbolProperties turns the final state back into a SymbolProperties object.
 */
using TeltaTro.Application;
using TeltaTro.Controls.ViewModels;
using TeltaTro.MiPro.Controls;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Drawing = System.Drawing;
using WPFGraphics = System.Windows.Media;
using Syncfusion.Windows.Shared;
using System.Text.RegularExpressions;
using System.Collections.Concurrent;
using System.Globalization;

namespace TeltaTro.Controls
{
    /// <summary>
    /// Interaction logic for SymbolsViewControl.xaml
    /// </summary>
    /// 
    public partial class SymbolsViewControl : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Bit mask combining the type, font-family and code flags declared below: 0x80000000 |
        /// 0x02000000 | 0x00000040 = 0x82000040, so choosing another symbol marks all three as
        /// changed at once.
        /// </summary>
        public static readonly uint TN_SYMBOL_CODE_OR_NAME_CHANGE   =   0x82000040;

        /// <summary>
        /// Setting this rebuilds SymbolsList through SymbolsSetChanged and reselects a symbol in
        /// the new list.
        /// </summary>
        public static readonly DependencyProperty SymbolsSetProperty = DependencyProperty.Register("SymbolsSet", typeof(List<string>),
            typeof(SymbolsViewControl), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(SymbolsSetChanged)));

        /// <summary>
        /// Registered under the name MixedProperties. Each set bit marks a property whose value is
        /// shown as mixed, and the uint default of 0 means nothing is mixed.
        /// </summary>
        public static readonly DependencyProperty MixedProperty = DependencyProperty.Register("MixedProperties", typeof(uint),
            typeof(SymbolsViewControl), new FrameworkPropertyMetadata());

        /// <summary>
        /// Registered under the name SymbolInfo; SymbolInfoChanged copies its values into the
        /// editing controls whenever it is replaced.
        /// </summary>
        public static readonly DependencyProperty SymbolProperty = DependencyProperty.Register("SymbolInfo", typeof(SymbolProperties),
            typeof(SymbolsViewControl), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(SymbolInfoChanged)));
        /// <summary>
        /// Upper bound for the size box; SymbolSize_TextChanged replaces any larger entry with this
        /// value.
        /// </summary>
        private const uint MaxSymbolSize = 240;
        /// <summary>
        /// Single-bit flags that UpdateMixedProperties clears in MixedProperties and ORs into
        /// ChangedMixedProperties.
        /// </summary>
        private const uint TN_SYMBOL_CODE = 0x00000040;  //64
        private const uint TN_SYMBOL_COLOR = 0x00000080;
        private const uint TN_SYMBOL_SIZE = 0x00000100;
        private const uint TN_SYMBOL_FONT_FAMILY = 0x02000000;
        private const uint TN_SYMBOL_TYPE = 0x80000000;

        private const uint TN_FONT_FAMILY = 0x00000200;
        private const uint TN_FONT_SIZE =    0x00000400;
        private const uint TN_FONT_BOLD =    0x00000800;
        private const uint TN_FONT_ITALIC =   0x00001000;
        private const uint TN_FONT_UNDERLINE = 0x00002000;
        private BitmapSource _previewImage;
        private Symbol _selectedSymbol;
        private List<Symbol> _recentlyUsedSymbolsList;
        private List<Symbol> _symbolsList;
        /// <summary>
        /// Size text as typed. The SymbolSize getter hides it behind "" while the size bit is set
        /// in MixedProperties.
        /// </summary>
        private string _symbolSize;
        /// <summary>
        /// Rotation text. OnSymbolRoationAngleChanged writes this field directly, so that path
        /// raises no PropertyChanged.
        /// </summary>
        private string _symbolRoationAngle;
        /// <summary>
        /// Current pattern settings: TTFSymbolPatternInfo for font symbols or
        /// CustomSymbolPatternInfo for EFF symbols. SetBackgroundEffects keeps its type matched to
        /// the selected symbol.
        /// </summary>
        private SymbolPatternInfo _symbolBackgroundEffectsInfo;
        
        /// <summary>
        /// While false, UpdateMixedProperties does nothing, so values pushed in by code are not
        /// recorded as user changes.
        /// </summary>
        public bool FlagUpdateMixedProperties { get; set; }

        #region constructor
        public SymbolsViewControl()
        {
            this.InitializeComponent();
            // Makes this control the binding source for its own XAML, so bindings there resolve
            // against the properties declared here.
            this.DataContext = this;
            SymbolPatternUserControl.SymbolPatternChangedEvent += OnSymbolPatternChanged;
            SymbolRotationUserControl.RotationAngleChangedEvent += OnSymbolRoationAngleChanged;
            if (SymbolFontColor is not null)
            {
                SymbolFontColor.SelectedColorChanged += OnSelectedFontColorChanged;
            }
            // Starts with no recorded changes and with recording off; SymbolInfoChanged and the
            // Loaded handler switch recording on after their setup.
            ChangedMixedProperties = 0;
            FlagUpdateMixedProperties = false;
        }  

        #endregion

        #region symbolCode and TextChanged events
        /// <summary>
        /// Rejects any text containing a non-digit by restoring the selected symbol's code. For
        /// example, "12a" or "-5" reverts, while "" and "123" are kept.
        /// </summary>
        private void SymbolCode_TextChanged(object sender, TextChangedEventArgs e)
        {
            var tb = sender as TextBox;
            if (tb is not null)
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(tb.Text, "[^0-9]"))
                {
                    tb.Text = SelectedSymbol.CharCode.ToString();
                }
            }
        }

        /// <summary>
        /// Every key release in the code box counts as a symbol change, even if nothing matches.
        /// The typed number is then looked up in SymbolsList, and the first symbol with that code
        /// becomes the selection. Example: "65" selects the symbol whose CharCode is 65, while an
        /// unparsable or unmatched code leaves the selection as it was.
        /// </summary>
        private void SymbolCode_KeyUp(object sender, KeyEventArgs e)
        {
            UpdateMixedProperties(TN_SYMBOL_CODE_OR_NAME_CHANGE);

            TextBox tb = sender as TextBox;
            if (tb is not null)
            {
                int code = 0;
                if (Int32.TryParse(tb.Text.Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out code))
                {
                    var symbol = SymbolsList.Find(x => x.CharCode == (ushort)code);
                    if (symbol is not null)
                        SelectedSymbol = symbol;
                }
            }
        }

        /// <summary>
        /// Empty text is never kept: the box is refilled with the last non-empty size. Otherwise
        /// the typed text is stored directly in the field, bypassing the SymbolSize setter and its
        /// PropertyChanged. The preview is then redrawn and size is recorded as changed.
        /// </summary>
        private void Font_DropDownOnKeyUp(object sender, KeyEventArgs e)
        {
            var cmb = sender as ComboBox;
            if (cmb is not null)
            {
                if (cmb.Text.Length > 0)
                {
                    _symbolSize = cmb.Text; //Set SymbolSize without triggering exception when value is empty or < 1
                }
                else
                {
                    cmb.Text = _symbolSize;
                }
                UpdateSymbolPreview();
                UpdateMixedProperties(TN_SYMBOL_SIZE);
            }
        }
        /// <summary>
        /// The size flag is cleared first, so the SymbolSize getter stops returning "" for a mixed
        /// size. An empty box is then filled with SymbolInfo's size.
        /// </summary>
        private void SymbolSize_DropDownOpened(object sender, EventArgs e)
        {
            UpdateMixedProperties(TN_SYMBOL_SIZE);
            if (CmbSymbolSizeBox.Text == "")
            {
                SymbolSize = SymbolInfo.Size.ToString();
            }
        }
        /// <summary>
        /// Redraws the preview only for non-empty text, and a value above MaxSymbolSize is
        /// replaced, for example "500" becomes "240". When size is mixed the getter returns "", so
        /// GetSymbolSize falls back to SymbolInfo.Size and that value is the one compared.
        /// </summary>
        private void SymbolSize_TextChanged(object sender, TextChangedEventArgs e)
        {
            var cmb = sender as ComboBox;
            if (cmb is not null && SymbolSize is not null)
            {
                if (cmb.Text.Length > 0) //No need to update preview when its blank
                {
                    if (GetSymbolSize(SymbolSize) > MaxSymbolSize)
                    {
                        SymbolSize = MaxSymbolSize.ToString();
                    }                    
                    UpdateSymbolPreview();
                }
            }
        }
        #endregion end of events

        #region PreviewImage Property
        public BitmapSource PreviewImage
        {
            get { return _previewImage; }
            set
            {
                _previewImage = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region dependency properties setter/getters
        public List<string> SymbolsSet
        {
            get { return (List<string>)GetValue(SymbolsSetProperty); }
            set { SetValue(SymbolsSetProperty, value); }
        }

        /// <summary>
        /// Rebuilds the symbol list from the current SymbolsSet without touching the selection,
        /// unlike SymbolsSetChanged.
        /// </summary>
        public void UpdateSymbolListView()
        {
            SymbolsList = GetSymbolList(SymbolsSet);
        }

        /// <summary>
        /// Collects every symbol of every set in list order while showing the wait cursor, and
        /// restores the previous override cursor in finally even when a core call throws. Font sets
        /// become FontSymbol entries built from their character codes. EFF sets become EffSymbol
        /// entries from a dictionary keyed by code, whose value carries an extended flag, a bitmap
        /// and a name. Sets of any other type contribute nothing.
        /// </summary>
        private static List<Symbol> GetSymbolList(List<string> symbolsSetList)
        {
            Cursor cur = Mouse.OverrideCursor;
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                List<Symbol> list = new List<Symbol>();
                foreach (var symbolSet in symbolsSetList)
                {
                    int symbolSetType = MICore.Instance.CoreController.GetSymbolSetType(symbolSet);
                    if (symbolSetType == (int)SymbolProperties.SymbolType.FontSymbol)
                    {
                        List<short> charCodesList = MICore.Instance.CoreController.GetFontSymbolsCodeList(symbolSet, 30);
                        foreach (short item in charCodesList)
                        {
                            list.Add(new FontSymbol(symbolSet, (char)item));
                        }
                    }
                    else if (symbolSetType == (int)SymbolProperties.SymbolType.EFFSymbol)
                    {
                        Dictionary<int, KeyValuePair<bool, KeyValuePair<Drawing.Bitmap, string>>> symbols = 
                            MICore.Instance.CoreController.GetEffSymbolsBitmapList(symbolSet, 30, 30);

                        foreach (var item in symbols)
                        {
                            list.Add(new EffSymbol(symbolSet, (char)item.Key, item.Value.Key, item.Value.Value.Key, item.Value.Value.Value));
                        }
                    }
                }
                return list;
            }
            finally
            {
                Mouse.OverrideCursor = cur;//restore 
            }
        }

        /// <summary>
        /// The code box is read before the list is replaced, and an empty result leaves the old
        /// list and selection in place. Otherwise the selection is the symbol whose code is typed
        /// in TxtCharCode, or SymbolInfo.Code when the box is empty or unparsable. If that code is
        /// not in the new list, the first symbol is chosen. Example: the box holds "65" but the new
        /// sets have no code 65, so the first symbol is selected.
        /// </summary>
        private static void SymbolsSetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SymbolsViewControl thisSymbolsViewControl = d as SymbolsViewControl;
            if (thisSymbolsViewControl is not null)
            {
                string text = thisSymbolsViewControl.TxtCharCode.Text;
                List<Symbol> symbolList = GetSymbolList(thisSymbolsViewControl.SymbolsSet);
                if (symbolList == null || symbolList.Count == 0)
                    return;

                thisSymbolsViewControl.SymbolsList = symbolList;
            
                if (symbolList is not null)
                {
                    short chrcode = 0;
                    // NumberStyles.Any with the current culture also accepts surrounding
                    // whitespace and group separators.
                    if (text.Length == 0 || !short.TryParse(text.Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out chrcode))
                        chrcode = thisSymbolsViewControl.SymbolInfo.Code;

                    var symbol = symbolList.Find(x => x.CharCode == (ushort)chrcode);
                    if (symbol is not null)
                        thisSymbolsViewControl.SelectedSymbol = symbol;
                    else
                    {
                        if (symbolList.Count > 0)
                            thisSymbolsViewControl.SelectedSymbol = symbolList[0];
                    }
                }
            }
        }

        #endregion
        #region builtin-symbol selection changed event handlers
        //Sets symbol form setting pop up dialog to symbol selected by double click on symbol list item.
        public static event RoutedEventHandler SymbolListItemDoubleClicked;
        /// <summary>
        /// Because the event is static, every subscriber receives double-clicks from every
        /// instance; the sender argument identifies which control raised it.
        /// </summary>
        private void SymbolListItem_DoubleClicked(object sender, MouseButtonEventArgs e)
        {
            RoutedEventHandler handler = SymbolListItemDoubleClicked;
            if (handler is not null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Preview events tunnel before the list handles the input, so key or mouse activity on
        /// either list is recorded as a symbol change before the selection moves.
        /// </summary>
        private void SymbolRecentList_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            UpdateMixedProperties(TN_SYMBOL_CODE_OR_NAME_CHANGE);
        }
        private void SymbolList_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            UpdateMixedProperties(TN_SYMBOL_CODE_OR_NAME_CHANGE);
        }
        private void SymbolRecentList_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            UpdateMixedProperties(TN_SYMBOL_CODE_OR_NAME_CHANGE);
        }
        private void SymbolList_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            UpdateMixedProperties(TN_SYMBOL_CODE_OR_NAME_CHANGE);
        }
        /// <summary>
        /// Order matters: SetBackgroundEffects first switches the pattern info to the new symbol's
        /// type, so the color-picker logic and the preview then work with matching settings. Last,
        /// the code and set-name boxes show the new symbol.
        /// </summary>
        private void SymbolItemSelected()
        {
            Symbol selectedItem = this.SelectedSymbol;
            if (selectedItem is not null)
            {
                SetBackgroundEffects();
                SetPatternApplyColorAndColorPalatteState(selectedItem);
                SetRotationControlState(selectedItem);
                UpdateSymbolPreview();
                UpdateSymbolCharCodeAndText(SelectedSymbol);
            }
        } 
        #endregion

        #region Selection Changed event handling
        /// <summary>
        /// This event handler will handle due to two reason:
        /// 1. Whenever symbolsList is updated. Example: when symbol set is updated.
        /// 2. User filtered the symbol and made selection.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SymbolList_GotFocus(object sender, RoutedEventArgs e)
        {
            // Runs SymbolItemSelected only when the focused list's selection differs from
            // SelectedSymbol, so refocusing a list without a new selection triggers no refresh.
            ListBox symbolListbox = sender as ListBox;
            if (symbolListbox is null || symbolListbox.SelectedItem is null)
            {
                return;
            }

            if (symbolListbox.SelectedItem is Symbol)
            {
                var symbol = symbolListbox.SelectedItem as Symbol;
                if (symbol != SelectedSymbol)
                {
                    SelectedSymbol = symbol;
                    SymbolItemSelected();
                }
            }
        }
        /// <summary>
        /// Both lists refresh the same way, because SymbolItemSelected reads SelectedSymbol rather
        /// than the event's added items.
        /// </summary>
        private void SymbolList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SymbolItemSelected() ;
        }
        private void SymbolRecentList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SymbolItemSelected();
        } 
        #endregion

        #region handling of  property change events

        /// <summary>
        /// A custom pattern shown at actual size disables the size box, and any other pattern
        /// enables it. With no pattern info the box keeps its current state.
        /// </summary>
        private void UpdateSymbolSizeComboBoxState()
        {
            if (_symbolBackgroundEffectsInfo is not null)
            {
                if (_symbolBackgroundEffectsInfo is CustomSymbolPatternInfo symPatInfo)
                    CmbSymbolSizeBox.IsEnabled = !symPatInfo.DisplayAtActualSize;
                else
                    CmbSymbolSizeBox.IsEnabled = true;
            }
        }
        /// <summary>
        /// Non-empty event args carry the property bit the rotation control reports as changed. The
        /// angle text is then copied into the field and the preview is redrawn with it.
        /// </summary>
        private void OnSymbolRoationAngleChanged(object sender, EventArgs e)
        {
            SymbolRotationUserControl thisObj = sender as SymbolRotationUserControl;
            if (thisObj is not null)
            {
                RotationAngleEventArgs rotArgs = e as RotationAngleEventArgs;
                if (e != EventArgs.Empty)
                {
                    UpdateMixedProperties(rotArgs.ChangedMixedProperty);
                }
                _symbolRoationAngle = thisObj.RotationAngle;
                UpdateSymbolPreview();
            }
        }

        /// <summary>
        /// Records the reported property bit, redraws, then re-evaluates the size box because the
        /// actual-size option may have changed.
        /// </summary>
        private void OnSymbolPatternChanged(object sender, EventArgs e)
        {
            var args = e as BackgroundChangedEventArgs;
            if (args is not null && args != EventArgs.Empty)
            {
                UpdateMixedProperties(args.ChangedMixedProperty);
            }
            UpdateSymbolPreview();           
            UpdateSymbolSizeComboBoxState();
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName supplies the calling property's name, so each setter can call this
        /// without arguments.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler is not null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Setting this only raises PropertyChanged; the preview and code boxes are refreshed
        /// through SymbolItemSelected.
        /// </summary>
        public Symbol SelectedSymbol
        {
            get { return _selectedSymbol; }
            set
            {
                _selectedSymbol = value;
                OnPropertyChanged();
            }
        }

        public List<Symbol> RecentlyUsedSymbolsList
        {
            get { return _recentlyUsedSymbolsList; }
            set
            {
                _recentlyUsedSymbolsList = value;
                OnPropertyChanged();
            }
        }

        public List<Symbol> SymbolsList
        {
            get { return _symbolsList; }
            set
            {
                _symbolsList = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// While the size bit is set in MixedProperties the getter returns "", so the box shows
        /// blank for differing sizes; the stored text is kept for when the bit is cleared.
        /// </summary>
        public String SymbolSize
        {
            get
            {
                if ((this.MixedProperties & TN_SYMBOL_SIZE) != 0)
                {
                    return "";
                }
                return _symbolSize;
            }
            set
            {
                _symbolSize = value;
                OnPropertyChanged();
            }
        }
        public String SymbolRoationAngle
        {
            get { return _symbolRoationAngle; }
            set
            {
                _symbolRoationAngle = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Renders through the core controller from the selected symbol, the size (falling back to
        /// SymbolInfo.Size), the rotation (0 when not a number), the pattern info and the color.
        /// The GDI bitmap becomes a WPF BitmapSource through an HBITMAP, and the handle is deleted
        /// afterwards because the BitmapSource holds its own copy of the pixels. Nothing happens
        /// without a symbol or color picker, and any exception leaves the previous PreviewImage in
        /// place.
        /// </summary>
        private void UpdateSymbolPreview()
        {
            try
            {
                var symbol = SelectedSymbol;
                if (SymbolFontColor == null || symbol == null)
                    return;

                int symbolSize = GetSymbolSize(SymbolSize);

                double rotAngle;
                rotAngle = double.TryParse(SymbolRoationAngle, NumberStyles.Any, CultureInfo.CurrentCulture, out rotAngle) ? rotAngle : 0;
                Drawing.Bitmap bitmap = MICore.Instance.CoreController.GetSymbolPreview(symbol.SymbolSetName, (int)symbol.CharCode,
                    _symbolBackgroundEffectsInfo, rotAngle, symbolSize, SymbolFontColor.SelectedColor);

                if (bitmap is not null)
                {
                    IntPtr hBitmap = bitmap.GetHbitmap();
                    PreviewImage = Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                    //Release unused memory
                    NativeMethods.DeleteObject(hBitmap);
                }
            }
            catch (Exception ){ }
        }

        /// <summary>
        /// Accumulates, by OR, the bit of each property the user changed while recording was on.
        /// </summary>
        public uint ChangedMixedProperties { get; set; }
        /// <summary>
        /// Example: with MixedProperties 0x180 (color and size mixed) and prop TN_SYMBOL_SIZE
        /// 0x100, MixedProperties becomes 0x080 and 0x100 is added to ChangedMixedProperties, so
        /// size is no longer shown as mixed.
        /// </summary>
        public void UpdateMixedProperties(uint prop)
        {
            if (FlagUpdateMixedProperties/*Since update takes place here*/)
            {
                MixedProperties &= ~prop;
                ChangedMixedProperties |= prop;
            }
        }

        /// <summary>
        /// Color picks count as color edits and redraw the preview. If the picker raises this while
        /// SymbolInfoChanged sets its color, the flag is off, so that change is not recorded.
        /// </summary>
        private void OnSelectedFontColorChanged(object sender, EventArgs e)
        {
            UpdateMixedProperties(TN_SYMBOL_COLOR);
            UpdateSymbolPreview();
        }
        /// <summary>
        /// Only font symbols can be rotated; the rotation control is disabled for any other type.
        /// </summary>
        private void SetRotationControlState(Symbol symbol)
        {
            if (symbol is not null)
            {
                //if TextSymbol accept rotation. able to rotat symbol and show rotation UI
                UsrContrlSymbolRotation.IsEnabled = symbol.Type == SymbolProperties.SymbolType.FontSymbol;
            }
        }
        /// <summary>
        /// For an EffSymbol with custom pattern info, a new CustomSymbolPatternInfo copy is built
        /// with DisableApplyColor taken from the symbol's extended flag, and assigning it raises
        /// PropertyChanged. The color picker is disabled when that flag is set. Symbols that are
        /// not EffSymbol get an enabled picker, and an EffSymbol without custom info leaves the
        /// picker unchanged.
        /// </summary>
        private void SetPatternApplyColorAndColorPalatteState(Symbol symbol)
        {
            if (symbol is not null)
            {
                var symbolObj = symbol as EffSymbol;
                if (symbolObj is not null)
                {
                    var custSymbPatInfo = SymbolBackgroundEffectsInfo as CustomSymbolPatternInfo;
                    if (custSymbPatInfo is not null)
                    {
                        CustomSymbolPatternInfo customSymbolPatternInfo = new CustomSymbolPatternInfo(custSymbPatInfo.ShowBackground,
                            custSymbPatInfo.ApplyColor, custSymbPatInfo.DisplayAtActualSize, custSymbPatInfo.DisableApplyColor);
                        customSymbolPatternInfo.DisableApplyColor = symbolObj.Extented;
                        SymbolBackgroundEffectsInfo = customSymbolPatternInfo;
                        SymbolFontColor.IsEnabled = !customSymbolPatternInfo.DisableApplyColor;
                    }
                }
                else
                {
                    SymbolFontColor.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Keeps the pattern info's type in step with the selected symbol. A font symbol paired
        /// with a non-TTF pattern gets a TTF pattern with no background, shadow or bold. A non-font
        /// EffSymbol paired with a pattern that is not EFF-typed gets a default custom pattern
        /// carrying its extended flag. When the types already match, the existing settings stay.
        /// </summary>
        private void SetBackgroundEffects()
        {
            if (SelectedSymbol.Type == SymbolProperties.SymbolType.FontSymbol)
            {
                if (SymbolBackgroundEffectsInfo.Type != SymbolProperties.SymbolType.FontSymbol)
                {
                    SymbolBackgroundEffectsInfo = new TTFSymbolPatternInfo(TTFSymbolPatternInfo.TTFBackground.NoTTFBackground, false, false);
                }
            }
            else if (SymbolBackgroundEffectsInfo.Type != SymbolProperties.SymbolType.EFFSymbol)
            {
                if (this.SelectedSymbol is EffSymbol effSymbol)
                {
                    SymbolBackgroundEffectsInfo = new CustomSymbolPatternInfo(false, false, false, effSymbol.Extented);
                }
            }
        }
        #endregion
        /// <summary>
        /// Blank or non-numeric text falls back to SymbolInfo.Size. For example, "" or "abc" give
        /// that size while "18" gives 18; parsing uses the current culture.
        /// </summary>
        private int GetSymbolSize(string symbolSize)
        {
            int size;
            if (symbolSize.Trim().Length == 0 || !int.TryParse(symbolSize, out size))
            {
                return Convert.ToInt32(SymbolInfo.Size.ToString());
            }
            return size;
        }

        #region Properties
        public SymbolPatternInfo SymbolBackgroundEffectsInfo
        {
            get { return _symbolBackgroundEffectsInfo; }
            set
            {
                _symbolBackgroundEffectsInfo = value;
                OnPropertyChanged();
            }
        }

        public uint MixedProperties
        {
            get { return (uint)GetValue(MixedProperty); }
            set { SetValue(MixedProperty, value); }
        }

        /// <summary>
        /// Property to get/set the properties of the selected Symbol
        /// </summary>
        public SymbolProperties SymbolInfo
        {
            get { return (SymbolProperties)GetValue(SymbolProperty); }
            set { SetValue(SymbolProperty, value); }
        }
        #endregion

        #region Dependency Property change event
        /// <summary>
        /// Recording is switched off while new values are pushed into size, pattern, color and
        /// rotation, so these settings and any change events they raise are not counted as user
        /// edits. It is switched back on at the end. Font symbols take pattern, color and angle
        /// from TTFSymbolProperties, while EFF symbols take a custom pattern and color and reset
        /// rotation to "0".
        /// </summary>
        private static void SymbolInfoChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SymbolsViewControl thisSymbolControl = d as SymbolsViewControl;
            if (thisSymbolControl is null || thisSymbolControl.SymbolInfo is null)
                return;

            thisSymbolControl.FlagUpdateMixedProperties = false;
            if (thisSymbolControl is not null)
            {                
                thisSymbolControl.SymbolSize = thisSymbolControl.SymbolInfo.Size.ToString().Trim();
                if (thisSymbolControl.SymbolInfo.Type == SymbolProperties.SymbolType.FontSymbol)
                {
                    var fontSymbol = thisSymbolControl.SymbolInfo as TTFSymbolProperties;
                    if (fontSymbol is not null)
                    {
                        thisSymbolControl.SymbolBackgroundEffectsInfo = new TTFSymbolPatternInfo(fontSymbol.Background, fontSymbol.SymbolInfo.Shadow, fontSymbol.SymbolInfo.Bold);
                        thisSymbolControl.SymbolFontColor.SelectedColor = fontSymbol.SymbolInfo.FillColor;
                        thisSymbolControl.SymbolRoationAngle = fontSymbol.Angle.ToString();
                    }
                }
                else if (thisSymbolControl.SymbolInfo.Type == SymbolProperties.SymbolType.EFFSymbol)
                {
                    var effSymbol = thisSymbolControl.SymbolInfo as EFFSymbolProperties;
                    if (effSymbol is not null)
                    {
                        thisSymbolControl.SymbolBackgroundEffectsInfo = new CustomSymbolPatternInfo(effSymbol.ShowBackground, effSymbol.ApplyColor,effSymbol.RenderNativeSize,effSymbol.Extended);
                        thisSymbolControl.SymbolFontColor.SelectedColor = effSymbol.Color;
                        thisSymbolControl.SymbolRoationAngle = "0";
                    }
                }
            }
            thisSymbolControl.FlagUpdateMixedProperties = true;
        }
        #endregion

        /// <summary>
        /// Builds the recently used list from the core controller's entries with recording off.
        /// Font entries need only a set name and code, while EFF entries are rendered to a bitmap
        /// at size 12 with no rotation; entries of other types are skipped. Focus then moves to the
        /// main symbol list and recording is switched back on.
        /// </summary>
        protected void SymbolsViewControl_LoadedRoutedEventHandler(object sender, RoutedEventArgs e)
        {
            SymbolsViewControl thisSymbolControl = sender as SymbolsViewControl;
            if (thisSymbolControl is not null)
            {
                thisSymbolControl.FlagUpdateMixedProperties = false;
                List<SymbolProperties> recentlyUsedSymbols = MICore.Instance.CoreController.GetMRUSymbolList();
                List<Symbol> recentlyUsedSymbolList = new List<Symbol>();

                foreach (SymbolProperties item in recentlyUsedSymbols)
                {
                    if (item.Type == SymbolProperties.SymbolType.FontSymbol)
                    {
                        recentlyUsedSymbolList.Add(new FontSymbol(item.SymbolSetName, (char)item.Code));
                    }
                    else if (item.Type == SymbolProperties.SymbolType.EFFSymbol)
                    {
                        var customSymbolProperties = item as EFFSymbolProperties;
                        Drawing.Bitmap bitmap = MICore.Instance.CoreController.GetSymbolPreview(item.SymbolSetName, item.Code,
                            new CustomSymbolPatternInfo(customSymbolProperties.ShowBackground, customSymbolProperties.ApplyColor,customSymbolProperties.RenderNativeSize, customSymbolProperties.Extended), 0, 12, customSymbolProperties.Color);
                        recentlyUsedSymbolList.Add(new EffSymbol(item.SymbolSetName, (char)item.Code, customSymbolProperties.Extended, bitmap, customSymbolProperties.ImageName));
                    }
                }
                thisSymbolControl.RecentlyUsedSymbolsList = recentlyUsedSymbolList;

                //Focus Should come to symbol list
                thisSymbolControl.LstSymbolsList.Focus();
                thisSymbolControl.FlagUpdateMixedProperties = true;
            }
        }
        /// <summary>
        /// Returns null when there is no selection, when the pattern info does not match the
        /// symbol's type, or when the symbol type is neither font nor EFF. Size comes from
        /// GetSymbolSize and is narrowed to short.
        /// </summary>
        public SymbolProperties CollectSelectedSymbolProperties()
        {
            if (SelectedSymbol == null)
                return null;

            if (SelectedSymbol.Type == SymbolProperties.SymbolType.FontSymbol)
            {
                var bckgroundEffInfo = SymbolBackgroundEffectsInfo as TTFSymbolPatternInfo;
                if (bckgroundEffInfo == null)
                    return null;

                int symbolSize = GetSymbolSize(SymbolSize);
                // Halo and shadow colors are fixed at white and gray, while bold and drop shadow
                // come from the TTF pattern info.
                FontSymbolInfo fontSymbolInfo = new FontSymbolInfo()
                {
                    FontFamily = SelectedSymbol.SymbolSetName,
                    FillColor = SymbolFontColor.SelectedColor,
                    Bold = bckgroundEffInfo.Bold,
                    Shadow = bckgroundEffInfo.DropShadow,
                    HaloColor = Colors.White,
                    ShadowColor = Colors.Gray,
                    Size = symbolSize
                };
                double rotAngle;
                // Rotation falls back to 0 when the angle text is not a number.
                rotAngle = double.TryParse(SymbolRoationAngle, NumberStyles.Any, CultureInfo.CurrentCulture, out rotAngle) ? rotAngle : 0;
                var ttfSym = new TTFSymbolProperties((short)SelectedSymbol.CharCode, fontSymbolInfo, rotAngle, (short)symbolSize)
                {
                    Angle = rotAngle,
                    Background = bckgroundEffInfo.Background
                };
                ttfSym.Code = (short)SelectedSymbol.CharCode;
                return ttfSym;
            }
            else if (SelectedSymbol.Type == SymbolProperties.SymbolType.EFFSymbol)
            {
                var bckgroundEffInfo = SymbolBackgroundEffectsInfo as CustomSymbolPatternInfo;
                if (bckgroundEffInfo == null)
                    return null;

                var effSym = SelectedSymbol as EffSymbol;
                if (effSym == null)
                    return null;

                // The EFF result carries the set name, the pattern options, the image name, the
                // size and the current color, but no rotation.
                int symbolSize = GetSymbolSize(SymbolSize);
                return new EFFSymbolProperties((short)effSym.CharCode, effSym.SymbolSetName,
                    bckgroundEffInfo.ShowBackground, bckgroundEffInfo.ApplyColor, bckgroundEffInfo.DisableApplyColor,
                    bckgroundEffInfo.DisplayAtActualSize, false, effSym.Name,(short)symbolSize, SymbolFontColor.SelectedColor);
            }
            return null;
        }
        /// <summary>
        /// Shows the code as a short in TxtCharCode along with the set name; writing the box raises
        /// SymbolCode_TextChanged, which keeps text made only of digits.
        /// </summary>
        private void UpdateSymbolCharCodeAndText(Symbol symbol)
        {
            if (symbol is not null)
            {
                var charCode = (short)symbol.CharCode;
                TxtCharCode.Text = charCode.ToString();
                TxtSymbolSetName.Text = symbol.SymbolSetName;
            }
        }
    }
}
