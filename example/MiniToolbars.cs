// The host's part for the map and layout mini toolbars: a right-click over the map or the layout panel
// opens that toolbar there (the map one showing the selected label's font, or with Ctrl the merged fonts
// of two selected labels), and the commands of the Commands menu, the map tools and the layout's
// spatial commands are registered as the host's ribbon registers its commands, so that
// the mini toolbar customization offers them in its command groups.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Syncfusion.Windows.Tools.Controls;
using TeltaTro.Application;
using TeltaTro.Commands;
using TeltaTro.MiPro;
using TeltaTro.MiPro.Controllers;

namespace TeltaTro.Controls.Example
{
    internal static class MiniToolbars
    {
        /// <summary>
        /// Registers the commands of the commands menu and the map tools.
        /// </summary>
        public static void Register(ItemsControl commandsMenu)
        {
            Register("Commands", commandsMenu.Items.OfType<MenuItem>().Select(item => item.Command).OfType<TeltaTroCommand>());
            Register("Map", new[] { ToolCommands.Select, ToolCommands.SearchRadius, ToolCommands.SearchRect, ToolCommands.SearchPolygon, ToolCommands.SearchBoundary,
                ToolCommands.ZoomIn, ToolCommands.ZoomOut, ToolCommands.PointQuery, ToolCommands.Ruler, ToolCommands.LabelTool, ToolCommands.AddNode });
            Register("Layout", new[] { SpatialCommands.InsertSymbol, SpatialCommands.InsertLine, SpatialCommands.InsertPolyline, SpatialCommands.InsertEllipse,
                SpatialCommands.InsertRectangle, SpatialCommands.InsertRoundedRectangle, SpatialCommands.InsertPolygon,
                SpatialCommands.SymbolStyle, SpatialCommands.LineStyle, SpatialCommands.RegionStyle });
        }

        /// <summary>
        /// Adds the map and layout panels to the main window's panels.
        /// </summary>
        public static void Connect(MiProApplication host, Panel panels)
        {
            var core = MICore.Instance.CoreController;
            // The host's one selected label, whose font the map mini toolbar shows and changes.
            core.SetSelectedLabelFont(new LabelFontDefinition { FontFamily = new FontFamily("Arial"), FontSize = 9, FontColor = Colors.Black });
            // A Ctrl+right-click stands for two selected labels of different sizes.
            var twoLabels = new List<LabelFontDefinition>
            {
                new LabelFontDefinition { FontFamily = new FontFamily("Arial"), FontSize = 9, FontColor = Colors.Black },
                new LabelFontDefinition { FontFamily = new FontFamily("Arial"), FontSize = 12, FontColor = Colors.Black, IsBold = true }
            };
            var mapBar = (MiniToolbar)host.ContextMenus.MapMiniToolBar;
            panels.Children.Add(OpenOnRightClick("Map", mapBar, () =>
            {
                var multiple = Keyboard.Modifiers.HasFlag(ModifierKeys.Control);
                // The two labels share their family and colour but not their size.
                var font = new LabelFontDefinition(twoLabels[0]) { FontSize = null };
                if (!multiple)
                    core.GetSelectedLabelFont(font);
                var mapLayout = (MapperMiniToolbarLayout)mapBar.Items[0];
                // The toolbar's font handlers send nothing while its font is being set.
                mapLayout.HasDataContextSet = false;
                mapLayout.IsMultipleLabelsSelected = false;
                mapLayout.FontInfo = font;
                mapLayout.IsMultipleLabelsSelected = multiple;
                if (multiple)
                    mapLayout.UpdateMiniToolBarProperties(twoLabels);
                mapLayout.HasDataContextSet = true;
            }));
            panels.Children.Add(OpenOnRightClick("Layout", (MiniToolbar)host.ContextMenus.LayoutMiniToolBar, null));
        }

        /// <summary>
        /// A panel over which a right-click opens the toolbar, once prepare has readied it. The panel is
        /// the toolbar's placement target, so that the toolbar's commands route to the main window.
        /// </summary>
        private static GroupBox OpenOnRightClick(string header, MiniToolbar bar, Action prepare)
        {
            var panel = new GroupBox { Header = header, Content = new TextBlock { Text = $"Right-click here for the {header.ToLowerInvariant()} mini toolbar.", Background = Brushes.Transparent } };
            panel.MouseRightButtonUp += (s, e) =>
            {
                prepare?.Invoke();
                bar.PlacementTarget = panel;
                bar.IsOpen = true;
                e.Handled = true;
            };
            return panel;
        }

        /// <summary>
        /// Registers the commands as the host's ribbon does: each with a ribbon button showing it, in the
        /// group of its category, and all of them on the named tab.
        /// </summary>
        private static void Register(string tab, IEnumerable<TeltaTroCommand> commands)
        {
            var items = new List<MiniToolBarItem>();
            foreach (var command in commands)
            {
                var button = new RibbonCommandProvider { Command = command, Label = command.Text, ToolTip = command.ToolTip };
                var item = new MiniToolBarItem(command, button);
                button.SmallIcon = item.SmallIcon;
                RibbonCommandManager.CommandDictionary[command] = button;
                if (!RibbonCommandCollection.GroupDictionary.TryGetValue(command.Category, out var group))
                    RibbonCommandCollection.GroupDictionary[command.Category] = group = new Dictionary<ICommand, MiniToolBarItem>();
                group[command] = item;
                items.Add(item);
            }
            RibbonCommandCollection.TabItems[tab] = items;
        }
    }
}
