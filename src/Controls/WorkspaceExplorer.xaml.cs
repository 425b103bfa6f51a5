/*
 * Shows the maps, tables, windows and connections sections of an explorer panel. It shows or hides
 * the sections and sizes their grid rows from ProPrefs.WorkspaceExplorer, and it writes the row
 * heights back to those preferences whenever a row's height changes. The first Loaded binds the
 * local layer buttons' enablement to LayerControl, applies preferences with heights and points the
 * connection tree at OpenConnectionList. Every Loaded subscribes the height-change handlers, and
 * Unloaded removes them. One search box filters all four sections, and Alt shortcuts focus
 * expanders or the search box, or reset row heights.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using TeltaTro.MiPro.Dialogs;
using TeltaTro.MiPro.Preferences;
using TeltaTro.Types;

namespace TeltaTro.Controls
{
    /// <summary>
    /// Interaction logic for WorkspaceExplorer.xaml
    /// </summary>
    internal partial class WorkspaceExplorer
    {
        /// <summary>
        /// Guards the one-time setup in WorkspaceExplorer_OnLoaded, since Loaded can be raised
        /// again each time the control re-enters the visual tree.
        /// </summary>
        private bool _loaded;

        public const double MapSectionHeightFactor = 0.5;

        /// <summary>
        /// Reads ActualHeight at call time, so it depends on layout having run; e.g. a viewer 400
        /// high gives a 200-pixel maps row.
        /// </summary>
        private GridLength MapSectionHeight
        {
            get { return new GridLength(TopScrollViewer.ActualHeight * MapSectionHeightFactor); }
        }

        /// <summary>
        /// Matches the text that GridLength.Auto produces through ToString, which SavePreferences
        /// stores; the test in ApplyPreferences is case-sensitive.
        /// </summary>
        public static string GridLengthAutoString
        {
            get { return "Auto"; }
        }

        /// <summary>
        /// Descriptor for RowDefinition.Height, used to watch the four section rows for any change
        /// to their Height value, including those made by ResetHeights.
        /// </summary>
        readonly DependencyPropertyDescriptor _heightDescriptor =
            DependencyPropertyDescriptor.FromProperty(RowDefinition.HeightProperty, typeof(RowDefinition));

        public WorkspaceExplorer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Visibility flags are applied on every call, but row heights only when the caller asks
        /// and remembering them is enabled. Any exception from reading preferences or parsing a
        /// stored string ends the method there: earlier assignments stay in place and later ones,
        /// including WindowListControl.ApplyPreferences, are skipped.
        /// </summary>
        public void ApplyPreferences(bool setHeights = false)
        {
            try
            {
                var prefs = ProPrefs.WorkspaceExplorer;
                ShowMaps = prefs.ShowMaps;
                ShowTables = prefs.ShowTables;
                ShowWindows = prefs.ShowWindows;
                ShowConnections = prefs.ShowConnections;

                if (setHeights && prefs.RememberSectionHeights)
                {
                    var gridLengthConverter = new GridLengthConverter();
                    // Parsing happens before the Auto test, so the stored maps text must be valid
                    // GridLength text even when it is "Auto", which parses to GridLength.Auto and
                    // is then discarded.
                    var gridLengthFromString = (GridLength)gridLengthConverter.ConvertFromString(prefs.MapsHeight);

                    // A stored "Auto" for maps becomes half the viewer height instead of an auto
                    // row, while the three rows below take the parsed value directly, so "Auto"
                    // there stays auto.
                    MapsRowHeight.Height = prefs.MapsHeight.Equals(GridLengthAutoString, StringComparison.InvariantCulture)
                        ? MapSectionHeight
                        : gridLengthFromString;

                    gridLengthFromString = (GridLength)gridLengthConverter.ConvertFromString(prefs.TablesHeight);
                    TablesRowHeight.Height = gridLengthFromString;

                    gridLengthFromString = (GridLength)gridLengthConverter.ConvertFromString(prefs.WindowsHeight);
                    WindowsRowHeight.Height = gridLengthFromString;

                    gridLengthFromString = (GridLength)gridLengthConverter.ConvertFromString(prefs.ConnectionsHeight);
                    ConnectionsRowHeight.Height = gridLengthFromString;
                }

                WindowListControl.ApplyPreferences();
            }
            catch { }
        }

        /// <summary>
        /// Restores the first-load layout: the maps row at half the viewer height and the others
        /// sized to their content. While loaded, each assignment raises the height handler, so the
        /// reset is saved at once.
        /// </summary>
        private void ResetHeights()
        {
            MapsRowHeight.Height = MapSectionHeight;
            TablesRowHeight.Height = GridLength.Auto;
            WindowsRowHeight.Height = GridLength.Auto;
            ConnectionsRowHeight.Height = GridLength.Auto;
        }

        /// <summary>
        /// Stores each row height as GridLength text, e.g. a 200-pixel row as "200" and an auto row
        /// as "Auto", the forms GridLengthConverter reads back in ApplyPreferences. Runs on every
        /// single row change, so one ResetHeights writes four times.
        /// </summary>
        public void SavePreferences()
        {
            var prefs = ProPrefs.WorkspaceExplorer;
            if (prefs != null)
            {
                prefs.MapsHeight = MapsRowHeight.Height.ToString();
                prefs.TablesHeight = TablesRowHeight.Height.ToString();
                prefs.WindowsHeight = WindowsRowHeight.Height.ToString();
                prefs.ConnectionsHeight = ConnectionsRowHeight.Height.ToString();
            }
        }

        /// <summary>
        /// Set from outside; OpenConnectionList is both the unfiltered source of the connection
        /// tree and the list that search filters.
        /// </summary>
        public IWindowList OpenWindowList { get; set; }
        public IList<IConnection> OpenConnectionList { get; set; }
        public IList<TlvTableDefinition> CurrentTableList { get; set; }

        //Visible or Collapsed by bool.
        public bool ShowMaps
        {
            // As with the other Show properties, the getter is false for Hidden as well as for
            // Collapsed.
            get
            {
                return MapsExpander.Visibility == Visibility.Visible;
            }
            set
            {
                MapsExpander.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
        }
        public bool ShowTables
        {
            get
            {
                return TablesExpander.Visibility == Visibility.Visible;
            }
            set
            {
                TablesExpander.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
        }
        public bool ShowWindows
        {
            get
            {
                return WindowsExpander.Visibility == Visibility.Visible;
            }
            set
            {
                WindowsExpander.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
        }
        public bool ShowConnections
        {
            get
            {
                return ConnectionsExpander.Visibility == Visibility.Visible;
            }
            set
            {
                ConnectionsExpander.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Found on first use of the matching Alt shortcut and reused afterwards; a lookup that
        /// finds nothing leaves the field null, so it is tried again next time.
        /// </summary>
        private ToggleButton _mapsExpanderButton;
        private ToggleButton _tablesExpanderButton;
        private ToggleButton _windowsExpanderButton;
        private ToggleButton _connectionsExpanderButton;

        #region Layer Button Event Handlers

        //Layer Control Button events.
        //The layer control button events are handled directly because the binding won't work from here because the button isn't in the same scope.
        //The bindings link to the button's enabled state.
        //These layer control button event handlers allow the usage of those buttons.
        internal void buttonAddLayer_Click(object sender, RoutedEventArgs e)
        {
            this.LayerControl.buttonAddLayer_Click(sender, e);
        }
        internal void buttonRemoveLayer_Click(object sender, RoutedEventArgs e)
        {
            this.LayerControl.buttonRemoveLayer_Click(sender, e);
        }
        internal void buttonMoveDown_Click(object sender, RoutedEventArgs e)
        {
            this.LayerControl.buttonMoveDown_Click(sender, e);
        }
        internal void buttonMoveUp_Click(object sender, RoutedEventArgs e)
        {
            this.LayerControl.buttonMoveUp_Click(sender, e);
        }
        internal void button_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.LayerControl.button_IsEnabledChanged(sender, e);
        }

        #endregion

        #region Explorer searching

        /// <summary>
        /// Filters every section with the same search when the box has text and both the search box
        /// and the layer tree are found; otherwise all four sections go back to unfiltered. Text is
        /// lower-cased and split on spaces with empty entries dropped, e.g. "Roads  Lake" becomes
        /// "roads" and "lake".
        /// </summary>
        private void SearchBoxUserControl_OnSearch(object sender, RoutedEventArgs e)
        {
            SearchBoxUserControl searchBox = sender as SearchBoxUserControl;
            TreeView layerList = this.LayerControl.LcLayerContainer as TreeView;

            if (searchBox != null && layerList != null && searchBox.SearchTermsBox.HasText)
            {
                var searchterms = searchBox.SearchTermsBox.Text.ToLower().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                // Layers and windows get the term list and tables get the raw text for their own
                // search box. Connections are filtered here by matching any term against the
                // lower-cased connection string, so "roads lake" keeps a connection that contains
                // either word.
                this.LayerControl.LcLayerContainer?.FilterItems(searchterms.ToList());
                this.TableList.tbTableSearch.Text = searchBox.SearchTermsBox.Text;
                this.WindowListControl.SearchWindowList(searchterms);
                this.ConnectionListControl.ConnectionListTreeView.ItemsSource = OpenConnectionList.Where(
                    x => searchterms.Any(y => x.ConnectionString.ToLower().Contains(y) && !string.IsNullOrWhiteSpace(y)));
            }
            else
            {
                this.LayerControl.LcLayerContainer?.FilterItems(null);
                this.TableList.tbTableSearch.Text = string.Empty;
                this.WindowListControl.ClearSearch();
                this.ConnectionListControl.ConnectionListTreeView.ItemsSource = OpenConnectionList;

            }

        }

        /// <summary>
        /// Emptying the box resets only the windows and connections sections; layers and tables
        /// stay filtered until the next search event.
        /// </summary>
        private void SearchBoxUserControl_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            SearchBoxUserControl searchBox = sender as SearchBoxUserControl;
            if (searchBox != null && searchBox.SearchTermsBox.Text.Length == 0)
            {
                this.WindowListControl.ClearSearch();
                this.ConnectionListControl.ConnectionListTreeView.ItemsSource = OpenConnectionList;
            }
        }

        private void WorkspaceExplorer_OnLoaded(object sender, RoutedEventArgs e)
        {
            //Set focus so viewer will have focus when the user enters something into the search box.
            Keyboard.Focus(ExplorerSearchBoxUserControl);
            // Binds the local add and remove layer buttons' IsEnabled one-way to LayerControl's
            // buttons, so they follow its enablement.
            if (!_loaded)
            {
                buttonAddLayer.SetBinding(IsEnabledProperty, new Binding { Source = this.LayerControl.buttonAddLayer, Path = new PropertyPath("IsEnabled"), Mode = BindingMode.OneWay });
                buttonRemoveLayer.SetBinding(IsEnabledProperty, new Binding { Source = this.LayerControl.buttonRemoveLayer, Path = new PropertyPath("IsEnabled"), Mode = BindingMode.OneWay });

                // The maps row gets its half-height default first, so it keeps that default when
                // saved heights are not remembered. Preferences are applied before the height
                // handlers below are attached, so loading saved heights does not write them
                // straight back.
                MapsRowHeight.Height = MapSectionHeight;
                ApplyPreferences(true);
                ConnectionListControl.ConnectionListTreeView.ItemsSource = OpenConnectionList;
                _loaded = true;
            }

            // Attached on every Loaded and removed in WorkspaceExplorer_OnUnloaded, so reloading
            // the control does not stack duplicate handlers.
            _heightDescriptor.AddValueChanged(MapsRowHeight, WorkspaceExplorer_OnSectionHeightChanged);
            _heightDescriptor.AddValueChanged(TablesRowHeight, WorkspaceExplorer_OnSectionHeightChanged);
            _heightDescriptor.AddValueChanged(WindowsRowHeight, WorkspaceExplorer_OnSectionHeightChanged);
            _heightDescriptor.AddValueChanged(ConnectionsRowHeight, WorkspaceExplorer_OnSectionHeightChanged);
        }

        private void WorkspaceExplorer_OnSectionHeightChanged(object sender, EventArgs eventArgs)
        {
            SavePreferences();
        }

        /// <summary>
        /// Handles shortcuts only when Alt is the sole modifier; with Alt held WPF reports the
        /// letter in SystemKey rather than Key. M, T, W and C move keyboard focus to a section's
        /// expander button rather than toggling it. F focuses the search box and runs a core
        /// command, R resets row heights, and other keys pass through unhandled.
        /// </summary>
        private void WorkspaceExplorer_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.Modifiers.HasFlag(ModifierKeys.Alt) && !Keyboard.Modifiers.HasFlag(ModifierKeys.Control) &&
                !Keyboard.Modifiers.HasFlag(ModifierKeys.Shift))
            {
                ToggleButton buttonToToggle = null;
                switch (e.SystemKey)
                {
                    case Key.M:
                        if (_mapsExpanderButton == null)
                        {
                            _mapsExpanderButton = ControlUtil.FindChild<ToggleButton>(MapsExpander, "ExpanderButton");
                        }
                        buttonToToggle = _mapsExpanderButton;
                        break;
                    case Key.T:
                        if (_tablesExpanderButton == null)
                        {
                            _tablesExpanderButton = ControlUtil.FindChild<ToggleButton>(TablesExpander, "ExpanderButton");
                        }
                        buttonToToggle = _tablesExpanderButton;
                        break;
                    case Key.W:
                        if (_windowsExpanderButton == null)
                        {
                            _windowsExpanderButton = ControlUtil.FindChild<ToggleButton>(WindowsExpander, "ExpanderButton");
                        }
                        buttonToToggle = _windowsExpanderButton;
                        break;
                    case Key.C:
                        if (_connectionsExpanderButton == null)
                        {
                            _connectionsExpanderButton = ControlUtil.FindChild<ToggleButton>(ConnectionsExpander, "ExpanderButton");
                        }
                        buttonToToggle = _connectionsExpanderButton;
                        break;
                    case Key.F:
                        Keyboard.Focus(ExplorerSearchBoxUserControl.SearchTermsBox);
                        ((GartaTix.ICommandController)TeltaTro.Application.MICore.Instance.CoreController).RunMapBasicCommand("run menu command 3204", true, false);
                        e.Handled = true;
                        break;
                    case Key.R:
                        ResetHeights();
                        e.Handled = true;
                        break;
                }

                // The key is marked handled only when a button was found, so a missing expander
                // button lets the keystroke keep routing.
                if (buttonToToggle != null)
                {
                    Keyboard.Focus(buttonToToggle);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Mirrors the subscriptions made on each Loaded; a later Loaded attaches them again.
        /// </summary>
        private void WorkspaceExplorer_OnUnloaded(object sender, RoutedEventArgs e)
        {
            _heightDescriptor.RemoveValueChanged(MapsRowHeight, WorkspaceExplorer_OnSectionHeightChanged);
            _heightDescriptor.RemoveValueChanged(TablesRowHeight, WorkspaceExplorer_OnSectionHeightChanged);
            _heightDescriptor.RemoveValueChanged(WindowsRowHeight, WorkspaceExplorer_OnSectionHeightChanged);
            _heightDescriptor.RemoveValueChanged(ConnectionsRowHeight, WorkspaceExplorer_OnSectionHeightChanged);
        }

        #endregion
    }
}
