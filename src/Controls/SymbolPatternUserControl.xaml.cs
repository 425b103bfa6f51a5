using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using TeltaTro.MiPro.Controls;

namespace TeltaTro.Controls
{
    /// <summary>
    /// Event arguments for changes in the background type for TTF symbol patterns.
    /// </summary>
    public class BackgroundChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the single TN_SYMBOL_* flag for the option that changed, as reported by
        /// SymbolPatternUserControl.
        /// </summary>
        public uint ChangedMixedProperty { get; set; }

        public BackgroundChangedEventArgs(uint mixedProperties) 
        {
            ChangedMixedProperty = mixedProperties;
        }
    }

    /// <summary>
    /// Interaction logic for SymbolPatternUserControl.xaml
    /// </summary>
    public partial class SymbolPatternUserControl
    {
        /// <summary>
        /// Effect flags reported to SymbolPatternChangedEvent handlers; each is a separate bit so
        /// they can be combined into one mask.
        /// </summary>
        private const UInt32 TN_SYMBOL_FONT_BOLD = 0x04000000;
        private const UInt32 TN_SYMBOL_FONT_OUTLINE = 0x08000000;
        private const UInt32 TN_SYMBOL_FONT_SHADOW = 0x10000000;
        private const UInt32 TN_SYMBOL_EFF_APPLYCOLOR = 0x20000000;
        private const UInt32 TN_SYMBOL_EFF_BACKGROUND = 0x40000000;
        private const UInt32 TN_SYMBOL_EFF_NATIVE_SIZE = 0x00000001;

        /// <summary>
        /// Triggered when the symbol pattern changed.
        /// </summary>
        public static event EventHandler SymbolPatternChangedEvent;

        /// <summary>
        /// Mask of every effect flag this control can report: 0x04000000 | 0x08000000 | 0x10000000
        /// | 0x20000000 | 0x40000000 | 0x00000001 = 0x7C000001.
        /// </summary>
        public static readonly UInt32 TN_SYMBOL_BACKGROUND_EFFECTS =
            TN_SYMBOL_EFF_NATIVE_SIZE | TN_SYMBOL_EFF_BACKGROUND | TN_SYMBOL_EFF_APPLYCOLOR |
            TN_SYMBOL_FONT_SHADOW | TN_SYMBOL_FONT_OUTLINE | TN_SYMBOL_FONT_BOLD;

        /// <summary>
        /// Constructor
        /// </summary>
        public SymbolPatternUserControl()
        {
            InitializeComponent();

            // The command properties raise no change notification, so they must be assigned here,
            // before any PatternInfo change sets the menu items' DataContext and their Command
            // bindings are evaluated.
            this.TTFMenuNoneCommand = new RelayCommand(ExecuteTTFMenuNoneCommand);
            this.TTFMenuBoldCommand = new RelayCommand(ExecuteTTFMenuBoldCommand);
            this.TTFMenuBorderCommand = new RelayCommand(ExecuteTTFMenuBorderCommand);
            this.TTFMenuDropShadowCommand = new RelayCommand(ExecuteTTFMenuDropShadowCommand);
            this.TTFMenuHaloCommand = new RelayCommand(ExecuteTTFMenuHaloCommand);

            this.CustomMenuApplyColorCommand = new RelayCommand(ExecuteCustomMenuApplyColorCommand);
            this.CustomMenuDisplayAtActualSizeCommand = new RelayCommand(ExecuteCustomMenuDisplayAtActualSizeCommand);
            this.CustomMenuShowBackgroundCommand = new RelayCommand(ExecuteCustomMenuShowBackgroundCommand);
        }

        /// <summary>
        /// Executer for SymbolPatternChangedEvent
        /// </summary>
        private void ExecuteSymbolPatternChangedEvent(UInt32 changedTool)
        {
            // The event is static, so subscribers receive changes from every instance and must use
            // sender to tell them apart. Copying the delegate keeps an unsubscribe after the null
            // test from causing a NullReferenceException.
            EventHandler handler = SymbolPatternChangedEvent;
            if (handler != null)
            {
                // Zero means the whole PatternInfo was replaced and is sent as EventArgs.Empty.
                // Any other value arrives as BackgroundChangedEventArgs, so handlers must test the
                // argument type before reading the flag.
                if (changedTool != 0)
                {
                    handler(this, new BackgroundChangedEventArgs(changedTool));
                }
                else
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        #region TTF Option commands

        /// <summary>
        /// Gets or sets the command for toggling the "None" option.
        /// </summary>
        public ICommand TTFMenuNoneCommand { get; set; }

        /// <summary>
        /// Executes the code that is run in the callback for 'None' in the list.
        /// </summary>
        /// <param name="o">
        /// only needed to work with RelayCommands, not used.
        /// </param>
        private void ExecuteTTFMenuNoneCommand(object o)
        {
            var tsm = PatternInfo as TTFSymbolPatternInfo;

            // For any other pattern type nothing changes and no event is raised.
            if (tsm != null) // should always be the case by virtue of the settings
            {
                tsm.Background = TTFSymbolPatternInfo.TTFBackground.None;
                // None, Halo and Border all report TN_SYMBOL_FONT_OUTLINE, so handlers read
                // Background to learn which was chosen.
                this.ExecuteSymbolPatternChangedEvent(TN_SYMBOL_FONT_OUTLINE);
            }
        }

        /// <summary>
        /// Gets or sets the command for toggling the 'Halo' option.
        /// </summary>
        public ICommand TTFMenuHaloCommand { get; set; }

        /// <summary>
        /// Executes the code that is run in the callback for 'Halo' in the list.
        /// </summary>
        /// <param name="o">
        /// only needed to work with RelayCommands, not used.
        /// </param>
        private void ExecuteTTFMenuHaloCommand(object o)
        {
            var tsm = PatternInfo as TTFSymbolPatternInfo;

            if (tsm != null) // should always be the case by virtue of the settings
            {
                tsm.Background = TTFSymbolPatternInfo.TTFBackground.Halo;
                this.ExecuteSymbolPatternChangedEvent(TN_SYMBOL_FONT_OUTLINE);
            }
        }

        /// <summary>
        /// Gets or sets the command for toggling the 'Border' option.
        /// </summary>
        public ICommand TTFMenuBorderCommand { get; set; }

        /// <summary>
        /// Executes the code that is run in the callback for 'Border' in the list.
        /// </summary>
        /// <param name="o">
        /// only needed to work with RelayCommands, not used.
        /// </param>
        private void ExecuteTTFMenuBorderCommand(object o)
        {
            var tsm = PatternInfo as TTFSymbolPatternInfo;

            if (tsm != null) // should always be the case by virtue of the settings
            {
                tsm.Background = TTFSymbolPatternInfo.TTFBackground.Border;
                this.ExecuteSymbolPatternChangedEvent(TN_SYMBOL_FONT_OUTLINE);
            }
        }

        /// <summary>
        /// Gets or sets the command for toggling the 'Drop Shadow' option.
        /// </summary>
        public ICommand TTFMenuDropShadowCommand { get; set; }

        /// <summary>
        /// Executes the code that is run in the callback for 'Drop Shadow' in the list.
        /// </summary>
        /// <param name="o">
        /// the new checked state of the option.
        /// </param>
        private void ExecuteTTFMenuDropShadowCommand(object o)
        {
            var tsm = PatternInfo as TTFSymbolPatternInfo;

            // A null parameter leaves DropShadow unchanged and raises no event.
            if (tsm != null && o != null) // should always be the case by virtue of the settings
            {
                tsm.DropShadow = Convert.ToBoolean(o);
                this.ExecuteSymbolPatternChangedEvent(TN_SYMBOL_FONT_SHADOW);
            }
        }

        /// <summary>
        /// Gets or sets the command for toggling the 'Bold' option.
        /// </summary>
        public ICommand TTFMenuBoldCommand { get; set; }

        /// <summary>
        /// Executes the code that is run in the callback for 'Bold' in the list.
        /// </summary>
        /// <param name="o">
        /// the new checked state of the option.
        /// </param>
        private void ExecuteTTFMenuBoldCommand(object o)
        {
            var tsm = PatternInfo as TTFSymbolPatternInfo;

            if (tsm != null && o != null) // should always be the case by virtue of the settings
            {
                tsm.Bold = Convert.ToBoolean(o);
                this.ExecuteSymbolPatternChangedEvent(TN_SYMBOL_FONT_BOLD);
            }
        }

        #endregion

        #region Custom Option commands
        /// <summary>
        /// Gets or sets the command for toggling the 'Show Bg' option.
        /// </summary>
        public ICommand CustomMenuShowBackgroundCommand { get; set; }

        /// <summary>
        /// Executes the code that is run in the callback for 'Show Bg' in the list.
        /// </summary>
        /// <param name="o">
        /// the new checked state of the option.
        /// </param>
        private void ExecuteCustomMenuShowBackgroundCommand(object o)
        {
            var csm = PatternInfo as CustomSymbolPatternInfo;

            if (csm != null && o != null) // should always be the case by virtue of the settings
            {
                csm.ShowBackground = Convert.ToBoolean(o);
                this.ExecuteSymbolPatternChangedEvent(TN_SYMBOL_EFF_BACKGROUND);
            }
        }

        /// <summary>
        /// Gets or sets the command for toggling the 'Apply Color' option.
        /// </summary>
        public ICommand CustomMenuApplyColorCommand { get; set; }

        /// <summary>
        /// Executes the code that is run in the callback for 'Apply Color' in the list.
        /// </summary>
        /// <param name="o">
        /// the new checked state of the option.
        /// </param>
        private void ExecuteCustomMenuApplyColorCommand(object o)
        {
            var csm = PatternInfo as CustomSymbolPatternInfo;

            // Unlike Show Background, a null parameter is not skipped. Convert.ToBoolean(null)
            // returns false, so ApplyColor is cleared and the event still fires.
            if (csm != null) // should always be the case by virtue of the settings
            {
                csm.ApplyColor = Convert.ToBoolean(o);
                this.ExecuteSymbolPatternChangedEvent(TN_SYMBOL_EFF_APPLYCOLOR);
            }
        }

        /// <summary>
        /// Gets or sets the command for toggling the 'Display at Actual Size' option.
        /// </summary>
        public ICommand CustomMenuDisplayAtActualSizeCommand { get; set; }

        /// <summary>
        /// Executes the code that is run in the callback for 'Display at Actual Size' in the list.
        /// </summary>
        /// <param name="o">
        /// the new checked state of the option.
        /// </param>
        private void ExecuteCustomMenuDisplayAtActualSizeCommand(object o)
        {
            var csm = PatternInfo as CustomSymbolPatternInfo;

            // As with Apply Color, a null parameter sets DisplayAtActualSize to false.
            if (csm != null) // should always be the case by virtue of the settings
            {
                csm.DisplayAtActualSize = Convert.ToBoolean(o);
                this.ExecuteSymbolPatternChangedEvent(TN_SYMBOL_EFF_NATIVE_SIZE);
            }
        }
        #endregion

        /// <summary>
        /// Handle the mouse events so the dropdown menu treats it properly.
        /// </summary>
        /// <param name="sender">元の要素。</param>
        /// <param name="e">イベント。</param>
        private void MenuButtonPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var bb = sender as ButtonBase;
            // While the menu is open, a left press closes it and is marked handled. The button's
            // Click then does not follow and toggle the menu open again.
            if (bb != null && bb.ContextMenu != null && bb.ContextMenu.IsVisible)
            {
                bb.ContextMenu.IsOpen = false;
                e.Handled = true;
            }
        }

        private void MenuButtonPreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void SymbolPatternMenuButtonClick(object sender, RoutedEventArgs e)
        {
            var bb = sender as ButtonBase;
            if (bb != null)
            {
                var c = bb.ContextMenu;
                // A menu with no items is never opened.
                if (c != null && c.Items != null && c.Items.Count > 0)
                {
                    // Placement is set both on the menu and through ContextMenuService on the
                    // button, so the menu opens below the button whichever of the two settings is
                    // applied.
                    c.PlacementTarget = bb;
                    c.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;

                    ContextMenuService.SetPlacement(bb, System.Windows.Controls.Primitives.PlacementMode.Bottom);
                    bb.ContextMenu.IsOpen = !bb.ContextMenu.IsOpen;
                }
            }
        }

        #region PatternInfo DependencyProperty
        /// <summary>
        /// Description property.
        /// </summary>
        public static DependencyProperty TooltipDescriptionProperty = DependencyProperty.Register("TooltipDescription", typeof(string), typeof(SymbolPatternUserControl), new UIPropertyMetadata(null));

        /// <summary>
        /// Gets or sets the <see cref="string"/>data to show
        /// decribing the tooltip area.
        /// </summary>
        public string TooltipDescription
        {
            get { return (string)GetValue(TooltipDescriptionProperty); }
            set { SetValue(TooltipDescriptionProperty, value); }
        }

        // Depedency property for tooltip info when active
        public static DependencyProperty TooltipTextProperty = DependencyProperty.Register("TooltipText", typeof(string), typeof(SymbolPatternUserControl), new UIPropertyMetadata(null));

        /// <summary>
        /// Gets or sets the <see cref="string"/>data in the tooltip
        /// when the control is enabled.
        /// </summary>
        public string TooltipText
        {
            get { return (string)GetValue(TooltipTextProperty); }
            set { SetValue(TooltipTextProperty, value); }
        }

        // Depedency property for tooltip info when inactive
        public static DependencyProperty DisabledTooltipTextProperty = DependencyProperty.Register("DisabledTooltipText", typeof(string), typeof(SymbolPatternUserControl), new UIPropertyMetadata(null));

        /// <summary>
        /// Gets or sets the <see cref="string"/>data to show
        /// inside the tooltip when it is disabled.
        /// </summary>
        public string DisabledTooltipText
        {
            get { return (string)GetValue(DisabledTooltipTextProperty); }
            set { SetValue(DisabledTooltipTextProperty, value); }
        }

        // Depedency property for SymbolPattern.
        public static readonly DependencyProperty SymbolPatternInfoProperty = DependencyProperty.Register("PatternInfo", typeof(SymbolPatternInfo), typeof(SymbolPatternUserControl), new FrameworkPropertyMetadata(new SymbolPatternInfo(SymbolProperties.SymbolType.TTF), SymbolPatternChanged));

        /// <summary>
        /// Gets or sets the <see cref="SymbolPatternInfo"/> instance used by this control.
        /// </summary>
        public SymbolPatternInfo PatternInfo
        {
            // Registered under the name PatternInfo, not the field's name; bindings use this name.
            // Until a value is set, every control shares the single default SymbolPatternInfo
            // created in the metadata. SymbolPatternChanged has not run yet, so no ItemsSource has
            // been assigned.
            get { return (SymbolPatternInfo)GetValue(SymbolPatternInfoProperty); }
            set { SetValue(SymbolPatternInfoProperty, value); }
        }

        private static void SymbolPatternChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var spc = d as SymbolPatternUserControl;
            // Clearing PatternInfo returns before the event at the end, so subscribers are not
            // told about a null pattern.
            if (spc == null || spc.PatternInfo == null)
            {
                return;
            }
            // The branch follows Type, not the object's class. A TTF type whose object is not
            // TTFSymbolPatternInfo skips the menu but still raises the event. Every non-TTF type
            // takes the custom branch.
            if (spc.PatternInfo.Type == SymbolProperties.SymbolType.TTF)
            {
                // Set the context menu (needed for TTF type only)
                var tsm = spc.PatternInfo as TTFSymbolPatternInfo;
                if (tsm != null)
                {
                    // FindResource throws if the key is missing; the null test only covers a
                    // resource of another type. Leaving here also skips the change event at the
                    // end.
                    var dmg = spc.FindResource("TTFPatternMenu") as Syncfusion.Windows.Tools.Controls.DropDownMenuGroup;
                    if (dmg == null)
                    {
                        return;
                    }
                    foreach (var menuItemObject in dmg.Items)
                    {
                        var menuItem = menuItemObject as System.Windows.Controls.MenuItem;
                        if (menuItem == null || menuItem.Tag == null)
                        {
                            continue;
                        }
                        // The button is this control, so each item's Command binding resolves to
                        // this instance's command properties.
                        menuItem.DataContext = spc.SymbolPatternButton;
                        string tag = menuItem.Tag.ToString();
                        // the other menu items will keep whatever their current IsChecked status is
                        const string menuItemBoldTag = "MenuItemSymbolPatternMenuBoldTag";
                        // Tags are matched against the same string resources the XAML uses for
                        // Tag. A key renamed in one place but not the other leaves that item
                        // unsynced. Setting IsChecked here does not run the item's command, so
                        // syncing raises no per-option event.
                        if (tag == spc.Resources[menuItemBoldTag] as string)
                        {
                            menuItem.IsChecked = tsm.Bold;
                        }
                        const string menuItemDropShadowTag = "MenuItemSymbolPatternMenuDropShadowTag";
                        if (tag == spc.Resources[menuItemDropShadowTag] as string)
                        {
                            menuItem.IsChecked = tsm.DropShadow;
                        }
                        const string menuItemBorderTag = "MenuItemSymbolPatternMenuBorderTag";
                        if (tag == spc.Resources[menuItemBorderTag] as string)
                        {
                            // Border, Halo and None compare against one Background value, so at
                            // most one of them ends up checked.
                            menuItem.IsChecked = tsm.Background == TTFSymbolPatternInfo.TTFBackground.Border;
                        }
                        const string menuItemHaloTag = "MenuItemSymbolPatternMenuHaloTag";
                        if (tag == spc.Resources[menuItemHaloTag] as string)
                        {
                            menuItem.IsChecked = tsm.Background == TTFSymbolPatternInfo.TTFBackground.Halo;
                        }
                        const string menuItemNoneTag = "MenuItemSymbolPatternMenuNoneTag";
                        if (tag == spc.Resources[menuItemNoneTag] as string)
                        {
                            menuItem.IsChecked = tsm.Background == TTFSymbolPatternInfo.TTFBackground.None;
                        }
                    }
                    // set later so all the initialization above is done before setting items and DataContext
                    dmg.DataContext = spc.SymbolPatternButton;
                    // With an empty group the button keeps whatever ItemsSource it had, for
                    // example the other pattern type's menu.
                    if (dmg.Items.Count > 0)
                    {
                        spc.SymbolPatternButton.ItemsSource = dmg.Items;
                    }
                }
            }
            else
            {
                // Set the context menu (needed for BMP type only)
                var csm = spc.PatternInfo as CustomSymbolPatternInfo;
                if (csm != null)
                {
                    var dmg = spc.FindResource("CustomPatterntMenu") as Syncfusion.Windows.Tools.Controls.DropDownMenuGroup;
                    if (dmg == null)
                    {
                        return;
                    }
                    foreach (var menuItemObject in dmg.Items)
                    {
                        var menuItem = menuItemObject as System.Windows.Controls.MenuItem;
                        if (menuItem == null || menuItem.Tag == null)
                        {
                            continue;
                        }
                        menuItem.DataContext = spc.SymbolPatternButton;
                        string tag = menuItem.Tag.ToString();
                        // the other menu items will keep whatever their current IsChecked status is
                        const string menuItemShowBackgroundTag = "MenuItemSymbolPatternMenuShowBackGroundTag";
                        if (tag == spc.Resources[menuItemShowBackgroundTag] as string)
                        {
                            menuItem.IsChecked = csm.ShowBackground;
                        }
                        const string menuItemApplyColorTag = "MenuItemSymbolPatternMenuApplyColorTag";
                        if (tag == spc.Resources[menuItemApplyColorTag] as string)
                        {
                            // When DisableApplyColor is set the item shows unchecked, but
                            // csm.ApplyColor keeps its value.
                            menuItem.IsEnabled = !(csm.DisableApplyColor);
                            if (menuItem.IsEnabled)
                            {
                                menuItem.IsChecked = csm.ApplyColor;
                            }
                            else
                            {
                                menuItem.IsChecked = false;
                            }
                        }
                        const string menuItemDisplayAtActualSizeTag = "MenuItemSymbolPatternMenuDisplayatActualSizeTag";
                        if (tag == spc.Resources[menuItemDisplayAtActualSizeTag] as string)
                        {
                            menuItem.IsChecked = csm.DisplayAtActualSize;
                        }
                    }
                    // set later so all the initialization above is done before setting items and DataContext
                    dmg.DataContext = spc.SymbolPatternButton;
                    if (dmg.Items.Count > 0)
                    {
                        spc.SymbolPatternButton.ItemsSource = dmg.Items;
                    }
                }
            }
            // Zero reports a replaced pattern rather than a single option. This is also reached
            // when the object's class did not match its Type and no menu was synced.
            spc.ExecuteSymbolPatternChangedEvent(0);
        }
        #endregion

    }
}
