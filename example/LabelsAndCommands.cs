// The example host's label ribbon, the commands it creates itself and its symbol picker. The ribbon shows the
// label style and label expressions of two selected layers of one table; an add-in adds a menu item and a tool
// button; the host's File menu runs menu commands; the chosen symbol is kept and printed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using GartaTix;
using TeltaTro.Application;
using TeltaTro.Commands;
using TeltaTro.Controls.Dialogs;
using TeltaTro.MiPro.Controls;
using TeltaTro.MiPro.Dialogs;
using TeltaTro.Types;

namespace TeltaTro.Controls.Example
{
    internal static class LabelsAndCommands
    {
        private const int MapId = 30;
        private const int AddInMenuItemId = 5001;
        private const int AddInToolId = 5002;

        private static SymbolProperties _symbol = new TTFSymbolProperties(74, new FontSymbolInfo { FontFamily = "Wingdings", FillColor = Colors.Red, Size = 12 }, 0, 12);

        /// <summary>
        /// Selects two labelled layers of one table, adds the host's and the add-in's menu items, and returns the
        /// ribbon strip docked at the top of the main window.
        /// </summary>
        public static UIElement Ribbon(Window main, Menu menu)
        {
            var core = MICore.Instance.CoreController;
            core.TableColumns["Cities"] = new List<string> { "Name", "Country", "Population" };
            foreach (var layerId in new[] { 1, 2 })
            {
                var layer = new LayerDefinition("Cities", LayerType.FeatureLayer);
                layer.LabelProps.Expression = "Name";
                layer.LabelProps.AbbreviationExpression = "Left$(Name, 3)";
                core.Layers[(MapId, layerId)] = layer;
                core.SelectedLayers.Add((MapId, layerId));
            }
            var labels = LayerPropsController.LayerController;
            labels.CoreController = core;
            labels.LayerSelectionChanged(null, new LayerSelectionEventArgs(core.SelectedLayers.Select(l => new KeyValuePair<int, int>(l.MapId, l.LayerId)).ToList()));

            // The last entry of each list, "Expression...", opens the host's expression dialog; the entry it gives
            // is selected, and applied as any choice is; when cancelled, the previous choice is selected again.
            var expression = new ComboBox { ItemsSource = labels.ExpressionData, DisplayMemberPath = nameof(ExpressionItem.Name), IsEnabled = labels.IsExpressionEnabled,
                SelectedItem = labels.ExpressionData.FirstOrDefault(i => i.Name == labels.LabelProps.Expression.Value), Width = 140 };
            expression.SelectionChanged += (s, e) =>
            {
                var item = (ExpressionItem)expression.SelectedItem;
                if (item?.Type == ExpressionItem.ItemType.ExpressionItem)
                    expression.SelectedItem = labels.SetNewExpression(labels.LabelProps.Expression.Value ?? string.Empty) ?? e.RemovedItems.OfType<ExpressionItem>().FirstOrDefault();
                else if (item != null)
                    labels.OnExpressionSelection(item);
            };
            var abbreviation = new ComboBox { ItemsSource = labels.AbbreviationExpressionData, IsEnabled = labels.IsExpressionEnabled,
                SelectedItem = labels.LabelProps.AbbreviationExpression.Value, Width = 140 };
            abbreviation.SelectionChanged += (s, e) =>
            {
                var text = (string)abbreviation.SelectedItem;
                if (text != null && abbreviation.SelectedIndex == labels.AbbreviationExpressionData.Count - 1)
                    abbreviation.SelectedItem = labels.SetNewAbbreviationExpression(labels.LabelProps.AbbreviationExpression.Value)
                        ? labels.LabelProps.AbbreviationExpression.Value : e.RemovedItems.OfType<string>().FirstOrDefault();
                else if (text != null)
                {
                    labels.LabelProps.AbbreviationExpression = text;
                    labels.OnAbbreviationExpressionSelection();
                }
            };

            // An add-in's menu item calls its MapBasic handler; its tool button becomes the current tool.
            var addIns = new MenuItem { Header = "_Add-ins" };
            addIns.Items.Add(new MenuItem { Header = "Say Hello", Command = ((int)ApplicationCommandID.CustomMapBasicHandler).GetCommand(),
                CommandParameter = new CallBackHandlerCommandParam { Id = AddInMenuItemId, Type = 0, Topic = "SayHello", Handle = 1 } });
            menu.Items.Add(addIns);
            var tool = new Button { Content = "Add-in tool", Command = ((int)ApplicationCommandID.CustomToolButton).GetCommand(), CommandParameter = AddInToolId };
            AddInControlsEnumerator.Instance.ToolButtons[AddInToolId] = new ToolButtonCommandParameter { Control = tool, Enabled = true };

            // The host's own menu commands: one requeried by itself, one routed to the main window's binding.
            var file = new MenuItem { Header = "_File" };
            file.Items.Add(new MenuItem { Header = "Open Table", Command = new SelectiveRequeryRunMenuCommand((int)ApplicationCommandID.OpenTable, nameof(ApplicationCommandID.OpenTable), null) });
            file.Items.Add(new MenuItem { Header = "New Table", Command = RunMenuCommand.MbRunMenuCommand, CommandParameter = (int)ApplicationCommandID.NewTable });
            main.CommandBindings.Add(new CommandBinding(RunMenuCommand.MbRunMenuCommand, RunMenuCommand.Execute, RunMenuCommand.CanExecute));
            menu.Items.Insert(0, file);

            var help = new TextBlock(new Hyperlink(new Run("Help on the web")) { Command = new UrlOpenCommands(), CommandParameter = "https://help.example/" }) { VerticalAlignment = VerticalAlignment.Center };
            var ribbon = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(4), Children = { new LayerLabelStyleControl(),
                new Label { Content = "Label with" }, expression, new Label { Content = "Abbreviation" }, abbreviation, tool, help } };
            DockPanel.SetDock(ribbon, Dock.Top);
            return ribbon;
        }

        /// <summary>
        /// Opens the symbol picker on the host's current symbol; on OK keeps and prints the chosen one.
        /// </summary>
        public static void PickSymbol(Window owner)
        {
            var dialog = new SymbolsDialog(_symbol, 0u) { Owner = owner };
            if (dialog.ShowDialog() != true)
                return;
            _symbol = dialog.SymbolPropery;
            var font = _symbol as TTFSymbolProperties;
            Console.WriteLine($"symbol {_symbol.Code} font {_symbol.SymbolSetName} colour {font?.SymbolInfo.FillColor} size {_symbol.Size} angle {font?.Angle}");
        }
    }
}
