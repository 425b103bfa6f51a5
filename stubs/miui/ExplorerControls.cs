// Stand-in for the host program (GIS application): its layer control and table list, shown in
// the workspace explorer.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using TeltaTro.Application;
using TeltaTro.Types;

namespace TeltaTro.MiPro.Dialogs
{
    /// <summary>
    /// The tree of map layers in the layer control; it can be filtered by search terms.
    /// </summary>
    public class LcLayerTreeView : TreeView
    {
        /// <summary>
        /// Shows only the items whose text contains one of the terms; null shows every item.
        /// </summary>
        public void FilterItems(List<string> searchTerms)
        {
            Items.Filter = searchTerms == null
                ? null
                : item => searchTerms.Any(term => (item?.ToString() ?? string.Empty).ToLower().Contains(term));
        }
    }

    /// <summary>
    /// The layer control: the layers of the maps and the buttons acting on them. The buttons ask the
    /// host, which records the request in <see cref="MapBasicLog"/>.
    /// </summary>
    public class LcControl_Ux : UserControl
    {
        public LcControl_Ux()
        {
            var buttons = new StackPanel { Orientation = Orientation.Horizontal };
            buttons.Children.Add(buttonAddLayer);
            buttons.Children.Add(buttonRemoveLayer);
            var panel = new DockPanel();
            DockPanel.SetDock(buttons, Dock.Top);
            panel.Children.Add(buttons);
            panel.Children.Add(LcLayerContainer);
            Content = panel;
        }

        public LcLayerTreeView LcLayerContainer { get; } = new LcLayerTreeView();

        public Button buttonAddLayer { get; } = new Button { Content = "+" };

        public Button buttonRemoveLayer { get; } = new Button { Content = "-" };

        public void buttonAddLayer_Click(object sender, RoutedEventArgs e)
        {
            MapBasicLog.Record("layer control: add layer");
        }

        public void buttonRemoveLayer_Click(object sender, RoutedEventArgs e)
        {
            MapBasicLog.Record("layer control: remove layer");
        }

        public void buttonMoveUp_Click(object sender, RoutedEventArgs e)
        {
            MapBasicLog.Record("layer control: move layer up");
        }

        public void buttonMoveDown_Click(object sender, RoutedEventArgs e)
        {
            MapBasicLog.Record("layer control: move layer down");
        }

        public void button_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }
    }

    /// <summary>
    /// The table list: the names of the host's open tables (those whose columns the core controller
    /// keeps), filtered by its search box, which the workspace explorer's search fills. A table is
    /// listed when its name contains one of the box's words, ignoring case; an empty box lists all.
    /// </summary>
    public class TlvControl_Ux : UserControl
    {
        private readonly ListBox _tables = new ListBox();

        public TlvControl_Ux()
        {
            var panel = new DockPanel();
            DockPanel.SetDock(tbTableSearch, Dock.Top);
            panel.Children.Add(tbTableSearch);
            panel.Children.Add(_tables);
            Content = panel;
            tbTableSearch.TextChanged += (s, e) => ListTables();
            Loaded += (s, e) => ListTables();
        }

        public TextBox tbTableSearch { get; } = new TextBox();

        private void ListTables()
        {
            var terms = tbTableSearch.Text.ToLower().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            _tables.ItemsSource = MICore.Instance.CoreController.TableColumns.Keys
                .Where(name => terms.Length == 0 || terms.Any(term => name.ToLower().Contains(term)))
                .OrderBy(name => name).ToList();
        }
    }

    /// <summary>
    /// A table shown in the table list.
    /// </summary>
    public class TlvTableDefinition
    {
    }
}
