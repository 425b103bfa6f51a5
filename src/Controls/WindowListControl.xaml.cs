/*
 * Shows the host application's windows in a selectable list, through the collection's default
 * view, sorted by WindowListSort and filtered by a predicate rebuilt from the preferences.
 * Double-click, keys and context menu commands are all turned into an Action<IWindowInfo> by
 * GetWindowAction or GetWindowActivationAction, and PerformActionOnWindows runs it on each
 * selected WindowInfo. The context menu is fetched from the application on each right-button
 * release and given one static set of command bindings. Their static handlers find the list
 * through the menu's PlacementTarget, not through this instance. A search box swaps the view's
 * filter for a caption match and puts the default filter back when cleared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using TeltaTro.Commands;
using static TeltaTro.Commands.MapBasicCommand;
using TeltaTro.Types;
using TeltaTro.MiPro.Preferences;

namespace TeltaTro.Controls
{
    /// <summary>
    /// Interaction logic for WindowListControl.xaml
    /// </summary>
    internal partial class WindowListControl
    {
        /// <summary>
        /// Each id is compared with MapBasicRunMenuCommand.CommandId in the context menu handlers
        /// and in GetWindowAction; a command carrying any other id gets no action here.
        /// </summary>
        private const int SelectAllOfTypeCommandId = 3001;
        private const int HideCommandId = 3002;
        private const int ActivateCommandId = 3003;
        private const int CloseCommandId = 3004;
        private const int RenameCommandId = 3005;
        private const int CloneCommandId = 3006;

        /// <summary>
        /// Backing store for IsActive, default false; being a dependency property, it can be set by
        /// bindings and styles.
        /// </summary>
        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.Register(nameof(IsActive), typeof(bool), typeof(WindowListControl), new PropertyMetadata(false));

        /// <summary>
        /// Static, so one set of bindings is shared by every instance and every menu;
        /// ShowContextMenu adds each binding to a menu only once.
        /// </summary>
        private static readonly CommandBindingCollection _contextMenuBindingCollection = new CommandBindingCollection
        {
            new CommandBinding(WindowListCommands.ActivateSelectedWindow, OnContextMenuClick_Executed, OnContextMenuClick_CanExecute),
            new CommandBinding(WindowListCommands.CloneSelectedWindow, OnContextMenuClick_Executed, OnContextMenuClick_CanExecute),
            new CommandBinding(WindowListCommands.CloseSelectedWindow, OnContextMenuClick_Executed, OnContextMenuClick_CanExecute),
            new CommandBinding(WindowListCommands.HideSelectedWindow, OnContextMenuClick_Executed, OnContextMenuClick_CanExecute),
            new CommandBinding(WindowListCommands.RenameSelectedWindow, OnContextMenuClick_Executed, OnContextMenuClick_CanExecute),
            new CommandBinding(WindowListCommands.SelectAllOfType, OnContextMenuClick_Executed, OnContextMenuClick_CanExecute)
        };

        /// <summary>
        /// Rebuilt by SetDefaultFilter; ApplyPreferences compares the view's Filter with it by
        /// reference to tell whether a search filter is in place.
        /// </summary>
        private Predicate<object> _defaultFilter;
        /// <summary>
        /// GetDefaultView returns the same view for the same collection, so this view is shared
        /// with anything else bound to WindowsCollection's default view.
        /// </summary>
        private readonly ListCollectionView _defaultView;
        private ListBoxItem _itemUnderMouse;

        public bool ShowToolWindows
        {
            // Read on every access, so both filter predicates pick up a preference change the next
            // time the view re-evaluates them.
            get { return ProPrefs.WorkspaceExplorer.ShowToolWindows; }
        }

        public bool ShowSearchBar { get; internal set; }

        public IWindowList WindowsCollection
        {
            get { return GartaTixApplication.ApplicationInstance.Windows; }
        }

        public bool IsActive
        {
            get { return (bool)GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }

        public WindowListControl() : this(false)
        {
        }

        /// <summary>
        /// Lists the host's windows, sorted by rank then id and filtered by the preferences.
        /// </summary>
        /// <param name="showSearchBar">Whether the list shows its own search box.</param>
        public WindowListControl(bool showSearchBar)
        {
            // The property raises no change notification, so its value is in place before
            // InitializeComponent builds the XAML.
            ShowSearchBar = showSearchBar;
            InitializeComponent();
            // The cast throws if the default view is not a ListCollectionView; the cast is needed
            // because CustomSort lives on ListCollectionView.
            _defaultView = (ListCollectionView)CollectionViewSource.GetDefaultView(WindowsCollection);
            // CustomSort calls the non-generic Compare of WindowListSort, giving rank then window
            // id order.
            _defaultView.CustomSort = new WindowListSort();
            // Must run before the next line; otherwise the view would get a null filter and show
            // every item.
            SetDefaultFilter();
            _defaultView.Filter = _defaultFilter;
        }

        private void SetDefaultFilter()
        {
            // Because && binds tighter than ||, this reads (tool window && ShowToolWindows) ||
            // (document window && not an embedded legend designer && not reparented). Example: an
            // embedded LegendDesigner document window gives false || (true && false && …) and is
            // hidden; any non-WindowInfo item is hidden too.
            _defaultFilter = item =>
            {
                var vitem = item as WindowInfo;
                if (vitem == null)
                    return false;

                return !vitem.IsDocumentWindow && ShowToolWindows
                       || vitem.IsDocumentWindow
                       && (vitem.WindowType != WindowType.LegendDesigner || !vitem.IsEmbedded)
                       && !vitem.IsReparented;
            };
        }

        public void ApplyPreferences()
        {
            // Reference comparison: a search filter is a different delegate, so this is true only
            // while a search is applied.
            var searchFilterActive = _defaultView.Filter != _defaultFilter;

            // Replaces the delegate, so while a search is active the view's filter no longer
            // matches even the old default and stays the search predicate.
            SetDefaultFilter();

            // Setting the filter automatically refreshes the list.
            // If the filter is unchanged we explicitly request the refresh.
            if (!searchFilterActive)
                _defaultView.Filter = _defaultFilter;

            // Re-runs the active filter and sort; a search filter stays in place but sees the new
            // ShowToolWindows value because it reads the property live.
            _defaultView.Refresh();
        }

        /// <summary>
        /// _itemUnderMouse is maintained by the item MouseEnter and MouseLeave handlers below.
        /// </summary>
        private void WindowListControl_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Prevent context menu from appearing if there is no item under the mouse.
            if (_itemUnderMouse == null)
                e.Handled = true;
        }

        private void WindowListBoxItem_MouseEnter(object sender, MouseEventArgs e)
        {
            _itemUnderMouse = sender as ListBoxItem;
        }

        /// <summary>
        /// Clears only if the item being left is the one tracked, so a late leave from the previous
        /// item cannot wipe an item just entered.
        /// </summary>
        private void WindowListBoxItem_MouseLeave(object sender, MouseEventArgs e)
        {
            if (Equals(_itemUnderMouse, sender as ListBoxItem))
                _itemUnderMouse = null;
        }

        private void WindowListBoxItem_PreviewMouseRightButtonUp(object sender, MouseEventArgs e)
        {
            // Only attaches the menu with IsOpen false; opening is left to the normal context menu
            // handling on the button release.
            ShowContextMenu();
        }

        private void ShowContextMenu(bool bOpen = false)
        {
            if (GartaTixApplication.ApplicationInstance?.ContextMenus != null)
            {
                // Replaced on every call by whatever the host returns; if it returns null, the
                // list has no menu.
                WindowListTreeView.ContextMenu = GartaTixApplication.ApplicationInstance.ContextMenus.GetContextMenu(ContextMenuId.WindowList);
                if (WindowListTreeView.ContextMenu != null)
                {
                    foreach (CommandBinding cb in _contextMenuBindingCollection)
                    {
                        // The Contains check keeps bindings from piling up when the host hands
                        // back the same menu instance again.
                        if (!WindowListTreeView.ContextMenu.CommandBindings.Contains(cb))
                            WindowListTreeView.ContextMenu.CommandBindings.Add(cb);
                    }
                    WindowListTreeView.ContextMenu.IsOpen = bOpen;
                }
            }
        }

        private void WindowListTreeView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var wi = WindowListTreeView.SelectedItem as WindowInfo;
            if (wi != null && CanActivate(wi))
            {
                // false: the window is just made visible and takes the front, with no restoring of
                // the previous front window.
                var winAction = GetWindowActivationAction(false);
                if (winAction != null)
                    winAction(wi);
            }
        }

        private void WindowListTreeView_OnKeyDown(object sender, KeyEventArgs e)
        {
            var selected = WindowListTreeView.SelectedItems;
            // With nothing selected the key is left unhandled and no window action is looked up.
            if (selected == null || selected.Count == 0)
                return;

            switch (e.Key)
            {
                case Key.F2:
                    // Rename works on one window only; with several selected, F2 returns without
                    // handling and the generic action lookup is skipped.
                    if (selected.Count > 1)
                        return;

                    var wi = WindowListTreeView.SelectedItem as WindowInfo;
                    if (wi == null)
                        return;
                    RenameWindow(wi);
                    e.Handled = true;
                    break;

                case Key.A:
                    // Marking it handled replaces the list's own select-all with selecting every
                    // item whose type matches a selected one.
                    if (Keyboard.Modifiers.HasFlag(ModifierKeys.Control))
                    {
                        SelectAllOfSelectedType();
                        e.Handled = true;
                    }
                    break;
            }

            // Keys with no mapping give a null action, so PerformActionOnWindows returns false and
            // the key keeps routing normally.
            if (!e.Handled)
            {
                // Copied to a list first so the actions do not enumerate SelectedItems while they
                // run.
                var list = selected.OfType<WindowInfo>().ToList();
                e.Handled = PerformActionOnWindows(list, GetWindowAction(e.Key, null));
            }
        }

        /// <summary>
        /// Maps either a key or a context menu id; the first matching branch wins. Example: Space
        /// gives ToggleHide, Shift+C or CloneCommandId gives Clone, Delete gives Close(false), and
        /// an unmapped key gives null.
        /// </summary>
        private static Action<IWindowInfo> GetWindowAction(Key? key, int? cmd)
        {
            Action<IWindowInfo> winAction = null;

            // Shift must be the only modifier, so Ctrl+Shift+C does not clone.
            var shiftOnly = Keyboard.Modifiers.HasFlag(ModifierKeys.Shift)
                            && !Keyboard.Modifiers.HasFlag(ModifierKeys.Control)
                            && !Keyboard.Modifiers.HasFlag(ModifierKeys.Alt);

            if (key == Key.Return || cmd == ActivateCommandId)
            {
                // Only a plain Return keeps focus in the list and puts the previous front window
                // back; Ctrl, Shift or Alt with Return, or the menu command, activate normally.
                winAction = GetWindowActivationAction(key == Key.Return
                                                      && !Keyboard.Modifiers.HasFlag(ModifierKeys.Control)
                                                      && !Keyboard.Modifiers.HasFlag(ModifierKeys.Shift)
                                                      && !Keyboard.Modifiers.HasFlag(ModifierKeys.Alt));
            }

            else if (key == Key.Space)
            {
                winAction = (windowInfo) => windowInfo.ToggleHide();
            }

            else if (shiftOnly && (key == Key.C) || cmd == CloneCommandId)
            {
                winAction = (windowInfo) => windowInfo.Clone();
            }

            else if (key == Key.Delete || cmd == CloseCommandId)
            {
                winAction = (windowInfo) => windowInfo.Close(false);
            }

            // Checked after the chain; hide has no key of its own, so only the menu id reaches it.
            if (cmd == HideCommandId)
            {
                winAction = (windowInfo) => windowInfo.Visible = false;
            }

            return winAction;
        }

        private static Action<IWindowInfo> GetWindowActivationAction(bool keepFocus)
        {
            return windowInfo =>
            {
                // Use the embedded activate if the window is
                // both embedded and activatable.
                if (windowInfo.IsEmbeddedActivatable)
                {
                    // An embedded window that can be activated in place is activated that way
                    // whatever keepFocus says.
                    windowInfo.ActivateEmbeddedWindow();
                }

                // Otherwise restore the previously active window afterwards.
                else if (keepFocus)
                {
                    // Captures the current front window's id before the target is made visible, so
                    // it can be put back in front afterwards.
                    var activeWinId = CommandController.EvalMapBasicCommand("activewindow()", false, true);
                    var focusedElement = Keyboard.FocusedElement;

                    windowInfo.Visible = true;

                    // The id is inserted exactly as activewindow() returned it.
                    var cmd = $"Set Window {activeWinId} Front";
                    CommandController.RunMapBasicCommand(cmd, false, false);

                    // Gives keyboard focus back to the element that had it, such as the list,
                    // after the host brought windows forward.
                    Keyboard.Focus(focusedElement);
                }
                else
                {
                    windowInfo.Visible = true;
                }
            };
        }

        /// <summary>
        /// Returns true only when an action exists and the list held at least one window; callers
        /// use this as e.Handled.
        /// </summary>
        private static bool PerformActionOnWindows(IEnumerable<IWindowInfo> list, Action<IWindowInfo> winAction)
        {
            var handled = false;
            if (winAction != null && list != null)
            {
                foreach (var wi in list)
                {
                    winAction(wi);
                    handled = true;
                }
            }
            return handled;
        }

        private void SelectAllOfSelectedType()
        {
            // Get a list of the selected types.
            var selectedTypes = new HashSet<WindowType>();
            // Several types can be collected when the selection mixes window types.
            foreach (var item in WindowListTreeView.SelectedItems.OfType<WindowInfo>())
                selectedTypes.Add(item.WindowType);

            // Add the non-selected windows of the same types.
            foreach (var item in WindowListTreeView.Items.OfType<WindowInfo>()
                                                         .Where(item => selectedTypes.Contains(item.WindowType)))
            {
                WindowListTreeView.SelectedItems.Add(item);
            }
        }

        private static void RenameWindow(IWindowInfo wi)
        {
            // The dialog starts with the window's current caption.
            var renameDialog = new RenameWindowDialog { WindowName = wi.Caption };
            try
            {
                var interopHelper = new WindowInteropHelper(renameDialog);
                // Owning the dialog by the host's main window keeps it modal over that window.
                interopHelper.Owner = GartaTixApplication.ApplicationInstance.MainHwnd;
            }
            finally
            {
                // In finally, so the dialog is still shown if setting the owner throws; that
                // exception then propagates after the dialog closes.
                if (renameDialog.ShowDialog() == true)
                {
                    // Null becomes empty, and each double quote is doubled so the title stays one
                    // quoted string: ab"c gives set window 7 title "ab""c" for window 7.
                    var title = (renameDialog.WindowName ?? string.Empty).Replace("\"", "\"\"");
                    var cmd = string.Format("set window {0} title \"{1}\"", wi.WindowId, title);
                    CommandController.RunMapBasicCommand(cmd, true, false);
                }
            }
        }

        /// <summary>
        /// Static and shared by all menus, so the target list comes from PlacementTarget; early
        /// returns leave the command unhandled.
        /// </summary>
        private static void OnContextMenuClick_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var contextMenu = sender as ContextMenu;
            if (contextMenu == null)
                return;

            var listBox = (contextMenu.PlacementTarget as ListBox);
            if (listBox == null)
                return;

            var selected = listBox.SelectedItems;
            if (selected == null || selected.Count == 0)
                return;

            var command = e.Command as MapBasicRunMenuCommand;
            if (command == null)
                return;

            if (command.CommandId == RenameCommandId)
            {
                // CanExecute allows rename only with exactly one WindowInfo selected, so
                // SelectedItem is that window.
                var wi = listBox.SelectedItem as WindowInfo;
                if (wi == null)
                    return;

                RenameWindow(wi);
                e.Handled = true;
                return;
            }

            if (command.CommandId == SelectAllOfTypeCommandId)
            {
                // Unlike Ctrl+A, only the type of SelectedItem is used, not every selected type.
                var wi = listBox.SelectedItem as WindowInfo;
                if (wi == null)
                    return;

                // Add the non-selected windows of the same types.
                foreach (var item in listBox.Items.OfType<WindowInfo>().Where(item => item.WindowType == wi.WindowType))
                    listBox.SelectedItems.Add(item);

                e.Handled = true;
                return;
            }

            // Remaining ids are mapped with no key; an id GetWindowAction does not know gives null
            // and leaves the command unhandled.
            var winList = selected.OfType<WindowInfo>().ToList();
            e.Handled = PerformActionOnWindows(winList, GetWindowAction(null, command.CommandId));
        }

        /// <summary>
        /// Early returns leave CanExecute at its default of false, disabling the item.
        /// </summary>
        private static void OnContextMenuClick_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            var contextMenu = sender as ContextMenu;
            if (contextMenu == null)
                return;

            var listBox = (contextMenu.PlacementTarget as ListBox);
            if (listBox == null)
                return;

            e.CanExecute = listBox.SelectedItems.OfType<WindowInfo>().Any();
            if (!e.CanExecute)
                return;

            var command = e.Command as MapBasicRunMenuCommand;
            if (command == null)
            {
                e.CanExecute = false;
                return;
            }

            if (command.CommandId == CloneCommandId)
            {
                // Can only clone a document window.
                if (!listBox.SelectedItems.OfType<WindowInfo>().Any(item => item.IsDocumentWindow && item.WindowType != WindowType.Map))
                {
                    e.CanExecute = false;
                    return;
                }
            }

            if (command.CommandId == HideCommandId)
            {
                // Test for non-embedded and currently visible.
                e.CanExecute = !listBox.SelectedItems.OfType<WindowInfo>().Any(item => item.IsEmbedded)
                               && listBox.SelectedItems.OfType<WindowInfo>().Any(item => item.Visible);
            }

            else if (command.CommandId == ActivateCommandId)
            {
                // Exactly one selected window, and CanActivate must accept it.
                e.CanExecute = listBox.SelectedItems.OfType<WindowInfo>().Count() == 1
                               && listBox.SelectedItems.OfType<WindowInfo>().Any(CanActivate);
            }

            else if (command.CommandId == RenameCommandId)
            {
                e.CanExecute = listBox.SelectedItems.OfType<WindowInfo>().Count() == 1;
            }

            else if (command.CommandId == CloseCommandId)
            {
                // Currently cannot close embedded windows.
                e.CanExecute = !listBox.SelectedItems.OfType<WindowInfo>().Any(item => item.IsEmbedded);
            }
        }

        private static bool CanActivate(IWindowInfo wi)
        {
            // Null gives false; otherwise a non-embedded window, or an embedded one that can be
            // activated in place.
            return wi != null && (!wi.IsEmbedded || wi.IsEmbeddedActivatable);
        }

        private void WindowListSearchBoxUserControl_OnSearch(object sender, RoutedEventArgs e)
        {
            var vSearcher = sender as SearchBoxUserControl;
            if (vSearcher != null && vSearcher.SearchTermsBox.HasText)
            {
                // Lowercased and split on single spaces, so "Map  Roads" gives map, an empty term
                // and roads; the filter skips blank terms.
                var terms = vSearcher.SearchTermsBox.Text.ToLower().Split(' ');
                SearchWindowList(terms);
            }
            else
                ClearSearch();
        }

        private void WindowListSearchBoxUserControl_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var vSearcher = sender as SearchBoxUserControl;
            if (vSearcher != null && vSearcher.SearchTermsBox.Text.Length == 0)
                _defaultView.Filter = _defaultFilter;
        }

        public void SearchWindowList(string[] searchterms)
        {
            // Null terms leave the current filter unchanged.
            if (searchterms != null)
            {
                _defaultView.Filter = (item =>
                {
                    var vitem = item as WindowInfo;
                    if (vitem == null)
                        return false;

                    // Applies the same tool window and reparented rules as the default filter
                    // before matching captions.
                    if (!ShowToolWindows && !vitem.IsDocumentWindow)
                        return false;

                    if (vitem.IsReparented)
                        return false;

                    // A match on any one term is enough: with terms map and roads, a caption
                    // "Roads Layer" is shown.
                    return searchterms.Any(y => !string.IsNullOrWhiteSpace(y) && vitem.Caption.ToLower().Contains(y));
                });
            }
        }

        public void ClearSearch()
        {
            // Assigning the filter makes the view refresh with the default rules.
            _defaultView.Filter = _defaultFilter;
        }
    }
}
