/*
 * Builds the two-row tree that the mapper mini toolbar customization view edits, from one of three
 * sources: the provider's default layout, the toolbar the application shows now, or a saved
 * customization file. Each builder makes a first-row root and a second-row root and fills them
 * with built-in items. It stores their counts in FirstRowInsertIndex and SecondRowInsertIndex,
 * appends add-in items to the two rows in turn, and publishes the tree through
 * SelectedItemTreeItemsSource. Only the read of the present toolbar refills the add-in list, so
 * the other two builders show add-in items only after that read has run.
 */
namespace TeltaTro.Controls
{
    using TeltaTro.Commands;
    using TeltaTro.Types;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows.Controls;
    using System.Windows.Media.Imaging;
    using Syncfusion.Windows.Tools.Controls;

    /// <summary>
    /// ViewModel associated with MapperMimiToolBarCustomization View.
    /// </summary>
    public class MapperMiniToolbarViewModel : MiniToolBarCustomizationViewModel
    {
        /// <summary>
        /// Name of the MapperMiniToolbarCustomization Panel..
        /// </summary>
        private const string RuntimePanelName = "MapperMiniToolbarCustomizationPanel";

        /// <summary>
        /// Minitoolbar controls added as add-ons.
        /// </summary>
        private List<MiniToolBarItem> _mapperMiniToolBarControlsAddedByAddIn = new List<MiniToolBarItem>();

        /// <summary>
        /// Initializes a new instance of the <see cref="MapperMiniToolbarViewModel"/> class.
        /// </summary>
        /// <param name="customizationType"> enumeration value of MiniToolbar for which customization applies.</param>
        public MapperMiniToolbarViewModel(MiniToolBarCustomizationType customizationType)
        {
            // CustomizationType is what the builders and CreateGroups pass to
            // DefaultMiniToolBarInstanceProvider, so it decides which default layout and which
            // core controls they receive.
            CustomizationType = customizationType;
        }

        /// <summary>
        /// Gets default mini toolbar controls.
        /// </summary>
        protected override void GetDefaultMinToolbarItems()
        {
            var treeItems = new ObservableCollection<MtbTreeItem>();
            // A new provider is made on each call. The cast further down requires the instance it
            // returns for this CustomizationType to be a MapperMiniToolbarLayout; any other type
            // raises InvalidCastException before the tree is touched.
            var miniToolBar =
                new DefaultMiniToolBarInstanceProvider().GetInstance(CustomizationType, TeltaTroApplication);
            // A root's Index is the MiniToolBarCustomizationRow value, so on roots Index names the
            // row. On children, Index is the position inside that row, counted from 0.
            var firstRow =
                new MtbTreeItem(
                    Properties.Resources.MinitoolbarCustomization_FirstRow_Header)
                {
                    Index = (int)MiniToolBarCustomizationRow.FirstRow,
                    IsRoot = true,
                    IsExpanded = true
                };
            var secondRow =
                new MtbTreeItem(
                    Properties.Resources.MinitoolbarCustomization_SecondRow_Header)
                {
                    Index = (int)MiniToolBarCustomizationRow.SecondRow,
                    IsRoot = true,
                    IsExpanded = true
                };
            // These local counters number each child as it is added and keep running through the
            // add-in items. The FirstRowInsertIndex and SecondRowInsertIndex properties, by
            // contrast, are fixed before the add-in items are appended.
            var firstRowInsertIndex = 0;
            var secondRowInsertIndex = 0;

            // GetDefaultControls returns one list per row. List 0 fills the first row and every
            // later list goes to the second row, so with three lists the items of lists 1 and 2
            // follow one another in the second row.
            var defaultItems = ((MapperMiniToolbarLayout)miniToolBar).GetDefaultControls();
            for (var i = 0; i < defaultItems.Count; i++)
            {
                var rowItems = defaultItems[i];
                for (var j = 0; j < rowItems.Count; j++)
                {
                    // The outer index picks the row root and the matching menu header. The inner
                    // loop keeps each list's own order, so positions in a row follow the
                    // provider's order.
                    if (i == 0)
                    {
                        firstRow.Children.Add(
                            new MtbTreeItem(rowItems[j].Label, rowItems[j])
                            {
                                IsRoot = false,
                                Index = firstRowInsertIndex++,
                                MenuItemHeader = Properties.Resources.MinitoolbarCustomization_FirstRowMenuHeader
                            });
                    }
                    else
                    {
                        secondRow.Children.Add(
                            new MtbTreeItem(rowItems[j].Label, rowItems[j])
                            {
                                IsRoot = false,
                                Index = secondRowInsertIndex++,
                                MenuItemHeader = Properties.Resources.MinitoolbarCustomization_SecondRowMenuHeader
                            });
                    }
                }
            }

            // These are set before add-in items are appended, so they hold the built-in count per
            // row. With 4 default items in the first row and 2 add-in items, FirstRowInsertIndex
            // is 4, while the first row ends with 5 children: the add-in at position 0 joins the
            // first row and the one at position 1 joins the second.
            FirstRowInsertIndex = firstRow.Children.Count;
            SecondRowInsertIndex = secondRow.Children.Count;
            // Add-in items are dealt by list position, even to the first row and odd to the
            // second. With five add-in items, items 0, 2 and 4 join the first row and items 1 and
            // 3 the second. The list is whatever GetPresentMiniToolbarItems last collected and is
            // empty before that first call. These children get no MenuItemHeader.
            for (var i = 0; i < _mapperMiniToolBarControlsAddedByAddIn.Count; i++)
            {
                if (i % 2 == 0)
                {
                    firstRow.Children.Add(
                        new MtbTreeItem(_mapperMiniToolBarControlsAddedByAddIn[i].Label, _mapperMiniToolBarControlsAddedByAddIn[i])
                        {
                            IsRoot = false,
                            Index = firstRowInsertIndex++
                        });
                }
                else
                {
                    secondRow.Children.Add(
                        new MtbTreeItem(_mapperMiniToolBarControlsAddedByAddIn[i].Label, _mapperMiniToolBarControlsAddedByAddIn[i])
                        {
                            IsRoot = false,
                            Index = secondRowInsertIndex++
                        });
                }
            }

            // The first row is added before the second, so the top-level order of the tree matches
            // the row order.
            treeItems.Add(firstRow);
            treeItems.Add(secondRow);

            // A new collection is assigned instead of the old one being edited, so the whole tree
            // is replaced in one step.
            SelectedItemTreeItemsSource = treeItems;
        }

        /// <summary>
        /// Gets mini toolbar controls for the present workspace.
        /// </summary>
        protected override void GetPresentMiniToolbarItems()
        {
            // The add-in list is replaced, not cleared in place, so nothing from an earlier read
            // carries over. This method and the other two builders all read the new list from here
            // on.
            _mapperMiniToolBarControlsAddedByAddIn = new List<MiniToolBarItem>();
            ObservableCollection<MtbTreeItem> treeItems = new ObservableCollection<MtbTreeItem>();
            // The live toolbar is TeltaTroApplication.ContextMenus.MapMiniToolBar, taken as a
            // Syncfusion MiniToolbar and wrapped in MapMiniToolBar. Its Controls collection is
            // walked twice: once to pick the layout kind, then once to read the items.
            MapMiniToolBar mapMiniToolBar = new MapMiniToolBar(TeltaTroApplication.ContextMenus.MapMiniToolBar as Syncfusion.Windows.Tools.Controls.MiniToolbar);
            MtbTreeItem firstRow =
                new MtbTreeItem(
                    Properties.Resources
                        .MinitoolbarCustomization_FirstRow_Header)
                {
                    Index = (int)MiniToolBarCustomizationRow.FirstRow,
                    IsRoot = true,
                    IsExpanded = true
                };
            MtbTreeItem secondRow =
                new MtbTreeItem(
                    Properties.Resources
                        .MinitoolbarCustomization_SecondRow_Header)
                {
                    Index = (int)MiniToolBarCustomizationRow.SecondRow,
                    IsRoot = true,
                    IsExpanded = true
                };
            int firstRowInsertIndex = 0;
            int secondRowInsertIndex = 0;
            List<MiniToolBarItem> otherPanelItems = new List<MiniToolBarItem>();
            // The flag stays false when no top-level control is a stack panel or a wrapped Grid,
            // and that sends the read to the static branch.
            bool isRuntimeLayout = false;
            //// check if the MapperMiniToolBar is dynamically generated OR static in xaml
            foreach (TeltaTro.Types.ITeltaTroControl mmtbControl in mapMiniToolBar.Controls)
            {
                // Only the first matching control decides. A stack panel means a runtime layout
                // only when its name begins with RuntimePanelName, while a wrapped Grid always
                // means runtime. Either match ends the scan, so a Grid after a static-named stack
                // panel does not change the result.
                if (mmtbControl is TeltaTro.Types.TeltaTroStackPanel)
                {
                    isRuntimeLayout = (mmtbControl as TeltaTro.Types.TeltaTroStackPanel).ActualControl.Name.StartsWith(RuntimePanelName);
                    break;
                }
                else if ((mmtbControl as TeltaTro.Types.TeltaTroUnknownControl)?.ActualControl is System.Windows.Controls.Grid)
                {
                    isRuntimeLayout = true;
                    break;
                }
            }
            if (isRuntimeLayout)
            {
                // In the runtime layout each top-level control is handled by kind. The same row
                // roots and ref counters are shared by every panel and grid, so positions run on
                // across them.
                foreach (TeltaTro.Types.ITeltaTroControl mmtbControl in mapMiniToolBar.Controls)
                {
                    TeltaTro.Types.TeltaTroStackPanel panel = mmtbControl as TeltaTro.Types.TeltaTroStackPanel;
                    if (panel != null)
                    {
                        if (panel.ActualControl.Name.StartsWith(RuntimePanelName))
                        {
                            // Runtime panels are split into rows by GetDynamicallyCreatedItems. It
                            // adds built-in items straight to the row roots and sends add-in
                            // ribbon buttons and buttons into
                            // _mapperMiniToolBarControlsAddedByAddIn.
                            GetDynamicallyCreatedItems(panel, firstRow, secondRow, _mapperMiniToolBarControlsAddedByAddIn, ref firstRowInsertIndex, ref secondRowInsertIndex);
                        }
                        else
                        {
                            // The one-list overload recurses into nested stack panels, so every
                            // level of such a panel ends up in the same flat list with no row
                            // assigned.
                            foreach (TeltaTro.Types.ITeltaTroControl control in panel.Controls)
                            {
                                // Items from non-runtime panels only land in otherPanelItems.
                                // Further down, only their add-in entries are kept, and the rest
                                // are not shown.
                                GetMapperMiniToolBarControls(control, otherPanelItems);
                            }
                        }
                    }
                    else if ((mmtbControl as TeltaTro.Types.TeltaTroUnknownControl)?.ActualControl is Grid)
                    {
                        // A Grid lays the toolbar out in columns with one cell per row. For each
                        // column, the child at row 0 feeds the first row and the child at row 1
                        // feeds the second. The loop runs once per declared ColumnDefinition, so a
                        // grid with no column definitions adds nothing.
                        Grid grid = ((TeltaTro.Types.TeltaTroUnknownControl)mmtbControl).ActualControl as Grid;
                        var count = grid.ColumnDefinitions.Count;
                        for (int i = 0; i < count; i++)
                        {
                            // A cell with no child gives null and is skipped by the checks below.
                            var itemFirstRow = GetGridItem(grid, 0, i);
                            var itemSecondRow = GetGridItem(grid, 1, i);
                            // A StackPanel in a cell holds several controls that share that cell,
                            // and each child is converted in its panel order.
                            if (itemFirstRow != null && itemFirstRow is StackPanel)
                            {
                                foreach (var item in ((StackPanel)itemFirstRow).Children)
                                {
                                    // ConvertToMiniToolBarItem returns null for element types it
                                    // does not map, for split buttons other than the colour
                                    // palette and selection ones, and for buttons whose name
                                    // begins with dummyInvisibleControl. Both branches below then
                                    // skip the element.
                                    var tempItem = ConvertToMiniToolBarItem(item as System.Windows.UIElement);
                                    // Built-in items take the next position in their row. Add-in
                                    // items are held back and later dealt to the two rows in turn,
                                    // whichever cell they came from.
                                    if (tempItem != null && !tempItem.IsAddedByAddIn)
                                    {
                                        firstRow.Children.Add(
                                            new MtbTreeItem(tempItem.Label, tempItem)
                                            {
                                                IsRoot = false,
                                                Index = firstRowInsertIndex++,
                                                MenuItemHeader = Properties.Resources.MinitoolbarCustomization_FirstRowMenuHeader
                                            });
                                    }
                                    else if (tempItem != null && tempItem.IsAddedByAddIn)
                                    {
                                        _mapperMiniToolBarControlsAddedByAddIn.Add(tempItem);
                                    }
                                }
                            }
                            else if (itemFirstRow != null)
                            {
                                // A cell holding a single control is converted directly, with the
                                // same built-in and add-in split as the panel case above.
                                var tempItem = ConvertToMiniToolBarItem(itemFirstRow);
                                if (tempItem != null && !tempItem.IsAddedByAddIn)
                                {
                                    firstRow.Children.Add(
                                        new MtbTreeItem(tempItem.Label, tempItem)
                                        {
                                            IsRoot = false,
                                            Index = firstRowInsertIndex++,
                                            MenuItemHeader = Properties.Resources.MinitoolbarCustomization_FirstRowMenuHeader
                                        });
                                }
                                else if (tempItem != null && tempItem.IsAddedByAddIn)
                                {
                                    _mapperMiniToolBarControlsAddedByAddIn.Add(tempItem);
                                }
                            }
                            // The row-1 cell is handled like the row-0 cell, with the second-row
                            // counter and menu header.
                            if (itemSecondRow != null && itemSecondRow is StackPanel)
                            {
                                foreach (var item in ((StackPanel)itemSecondRow).Children)
                                {
                                    var tempItem = ConvertToMiniToolBarItem(item as System.Windows.UIElement);
                                    if (tempItem != null && !tempItem.IsAddedByAddIn)
                                    {
                                        secondRow.Children.Add(
                                            new MtbTreeItem(tempItem.Label, tempItem)
                                            {
                                                IsRoot = false,
                                                Index = secondRowInsertIndex++,
                                                MenuItemHeader = Properties.Resources.MinitoolbarCustomization_SecondRowMenuHeader
                                            });
                                    }
                                    else if (tempItem != null && tempItem.IsAddedByAddIn)
                                    {
                                        _mapperMiniToolBarControlsAddedByAddIn.Add(tempItem);
                                    }
                                }
                            }
                            else if (itemSecondRow != null)
                            {
                                var tempItem = ConvertToMiniToolBarItem(itemSecondRow);
                                if (tempItem != null && !tempItem.IsAddedByAddIn)
                                {
                                    secondRow.Children.Add(
                                        new MtbTreeItem(tempItem.Label, tempItem)
                                        {
                                            IsRoot = false,
                                            Index = secondRowInsertIndex++,
                                            MenuItemHeader = Properties.Resources.MinitoolbarCustomization_SecondRowMenuHeader
                                        });
                                }
                                else if (tempItem != null && tempItem.IsAddedByAddIn)
                                {
                                    _mapperMiniToolBarControlsAddedByAddIn.Add(tempItem);
                                }
                            }
                        }
                    }
                }
                // Add-in items found in non-runtime panels are appended after those from runtime
                // panels and grids, so they come later in the alternating deal below.
                for (int i = 0; i < otherPanelItems.Count; i++)
                {
                    if (otherPanelItems[i].IsAddedByAddIn)
                    {
                        _mapperMiniToolBarControlsAddedByAddIn.Add(otherPanelItems[i]);
                    }
                }
            }
            else
            {
                // In the static layout, items are first gathered into plain per-row lists, and
                // add-in items are split out before any tree child is numbered.
                List<MiniToolBarItem> colFirstRow = new List<MiniToolBarItem>();
                List<MiniToolBarItem> colSecondRow = new List<MiniToolBarItem>();
                foreach (TeltaTro.Types.ITeltaTroControl mmtbControl in mapMiniToolBar.Controls)
                {
                    // Only top-level stack panels are read in this branch. Any other top-level
                    // control adds nothing here.
                    TeltaTro.Types.TeltaTroStackPanel panel = mmtbControl as TeltaTro.Types.TeltaTroStackPanel;

                    if (panel != null)
                    {
                        for (int i = 0; i < panel.Controls.Count; i++)
                        {
                            // The four-argument overload places each child by its index in the
                            // panel: index 0 goes to the first row and any higher index to the
                            // second. For a panel holding A, B and C, A lands in the first row and
                            // B and C in the second, apart from the named font panels that
                            // overload handles.
                            GetMapperMiniToolBarControls(panel, i, colFirstRow, colSecondRow);
                        }
                    }
                }

                // Add-in entries move to the shared list and skip the rest of the loop with
                // continue. The counter therefore advances only for built-in items, and their
                // positions stay consecutive.
                for (int i = 0; i < colFirstRow.Count; i++)
                {
                    if (colFirstRow[i].IsAddedByAddIn)
                    {
                        _mapperMiniToolBarControlsAddedByAddIn.Add(colFirstRow[i]);
                        continue;
                    }

                    firstRow.Children.Add(
                        new MtbTreeItem(colFirstRow[i].Label, colFirstRow[i])
                        {
                            IsRoot = false,
                            Index = firstRowInsertIndex++,
                            MenuItemHeader = Properties.Resources.MinitoolbarCustomization_FirstRowMenuHeader
                        });
                }

                for (int i = 0; i < colSecondRow.Count; i++)
                {
                    if (colSecondRow[i].IsAddedByAddIn)
                    {
                        _mapperMiniToolBarControlsAddedByAddIn.Add(colSecondRow[i]);
                        continue;
                    }

                    secondRow.Children.Add(
                        new MtbTreeItem(colSecondRow[i].Label, colSecondRow[i])
                        {
                            IsRoot = false,
                            Index = secondRowInsertIndex++,
                            MenuItemHeader = Properties.Resources.MinitoolbarCustomization_SecondRowMenuHeader
                        });
                }
            }

            // As in the other builders, these counts leave out the add-in items appended next.
            FirstRowInsertIndex = firstRow.Children.Count;
            SecondRowInsertIndex = secondRow.Children.Count;

            //// Copy the MMT controls added by AddIns to First and Second Row
            for (int i = 0; i < _mapperMiniToolBarControlsAddedByAddIn.Count; i++)
            {
                // This is the same even and odd deal as in GetDefaultMinToolbarItems. Here the
                // list was rebuilt from the live toolbar a moment ago.
                if (i % 2 == 0)
                {
                    firstRow.Children.Add(
                        new MtbTreeItem(_mapperMiniToolBarControlsAddedByAddIn[i].Label, _mapperMiniToolBarControlsAddedByAddIn[i])
                        {
                            IsRoot = false,
                            Index = firstRowInsertIndex++
                        });
                }
                else
                {
                    secondRow.Children.Add(
                        new MtbTreeItem(_mapperMiniToolBarControlsAddedByAddIn[i].Label, _mapperMiniToolBarControlsAddedByAddIn[i])
                        {
                            IsRoot = false,
                            Index = secondRowInsertIndex++
                        });
                }
            }

            treeItems.Add(firstRow);
            treeItems.Add(secondRow);

            SelectedItemTreeItemsSource = treeItems;
        }

        /// <summary>
        /// Gets the tool bar items from customization.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        protected override void GetMiniToolBarItemsFromCustomization(string fileName)
        {
            ObservableCollection<MtbTreeItem> treeItems = new ObservableCollection<MtbTreeItem>();
            // The serializer singleton reads the saved selections for fileName. On a null result
            // the method returns before building anything, so the current tree and both insert
            // indexes stay as they were.
            MiniToolBarItemStates miniToolBarSelections =
                MiniToolbarCustomizationSerializer.Instance()
                                                  .GetMiniToolBarSelections(fileName);

            if (miniToolBarSelections == null)
            {
                return;
            }

            MtbTreeItem firstRow =
                new MtbTreeItem(
                    Properties.Resources.
                        MinitoolbarCustomization_FirstRow_Header)
                {
                    Index = (int)MiniToolBarCustomizationRow.FirstRow,
                    IsRoot = true,
                    IsExpanded = true
                };
            MtbTreeItem secondRow =
                new MtbTreeItem(
                    Properties.Resources.
                        MinitoolbarCustomization_SecondRow_Header)
                {
                    Index = (int)MiniToolBarCustomizationRow.SecondRow,
                    IsRoot = true,
                    IsExpanded = true
                };

            int firstRowInsertIndex = 0;
            int secondRowInsertIndex = 0;

            // Saved items are placed in file order. A RowIndex equal to the FirstRow value goes to
            // the first row, and any other value, not only SecondRow, goes to the second.
            foreach (MiniToolBarItemState item in miniToolBarSelections)
            {
                if (item.RowIndex == (int)MiniToolBarCustomizationRow.FirstRow)
                {
                    // These children are built with the parameterless constructor. Name comes from
                    // the saved label and CurrentItem is a new MiniToolBarItem made from the saved
                    // state.
                    firstRow.Children.Add(
                        new MtbTreeItem()
                        {
                            Name = item.Label,
                            CurrentItem = new MiniToolBarItem(item),
                            IsRoot = false,
                            Index = firstRowInsertIndex++,
                            MenuItemHeader = Properties.Resources.MinitoolbarCustomization_FirstRowMenuHeader
                        }
                    );
                }
                else
                {
                    secondRow.Children.Add(
                        new MtbTreeItem()
                        {
                            Name = item.Label,
                            CurrentItem = new MiniToolBarItem(item),
                            IsRoot = false,
                            Index = secondRowInsertIndex++,
                            MenuItemHeader = Properties.Resources.MinitoolbarCustomization_SecondRowMenuHeader
                        }
                    );
                }
            }

            // These counts cover only the items read from the file.
            FirstRowInsertIndex = firstRow.Children.Count;
            SecondRowInsertIndex = secondRow.Children.Count;

            //// Copy the MMT controls added by AddIns to First and Second Row
            for (int i = 0; i < _mapperMiniToolBarControlsAddedByAddIn.Count; i++)
            {
                // Add-in items are not taken from the file. They come from the list filled by the
                // last GetPresentMiniToolbarItems call and are dealt to the two rows in turn after
                // the saved items.
                if (i % 2 == 0)
                {
                    firstRow.Children.Add(
                        new MtbTreeItem(_mapperMiniToolBarControlsAddedByAddIn[i].Label, _mapperMiniToolBarControlsAddedByAddIn[i])
                        {
                            IsRoot = false,
                            Index = firstRowInsertIndex++
                        });
                }
                else
                {
                    secondRow.Children.Add(
                        new MtbTreeItem(_mapperMiniToolBarControlsAddedByAddIn[i].Label, _mapperMiniToolBarControlsAddedByAddIn[i])
                        {
                            IsRoot = false,
                            Index = secondRowInsertIndex++
                        });
                }
            }

            treeItems.Add(firstRow);
            treeItems.Add(secondRow);

            SelectedItemTreeItemsSource = treeItems;
        }

        /// <summary>
        /// Creates the groups.
        /// </summary>
        protected override void CreateGroups()
        {
            // The method starts from the groups CreateBaseGroups supplies and adds at most one
            // group of its own.
            ObservableCollection<string> groupCollection = CreateBaseGroups();
            //// Create group for core controls.
            ICustomizableMiniToolBar miniToolBar =
                new DefaultMiniToolBarInstanceProvider().GetInstance(CustomizationType, TeltaTroApplication);
            // Core controls come from the same provider the default builder uses, chosen by
            // CustomizationType.
            List<MiniToolBarItem> coreItems = miniToolBar.GetCoreControls();
            //// safe to create custom group only if there core controls are present.
            if (coreItems.Count > 0)
            {
                // When core controls exist, the combo list gets ComboItemSeperator followed by the
                // custom-controls header, and GroupDictionary maps that header to the core items.
                // With none, neither the separator nor the group is added.
                groupCollection.Add(ComboItemSeperator);
                GroupDictionary.Add(
                    Properties.Resources
                        .MinitoolbarCustomization_CustomControls_Header,
                    coreItems);
                groupCollection.Add(
                    Properties.Resources
                        .MinitoolbarCustomization_CustomControls_Header);
            }

            // The collection is assigned only once it is complete, so the view receives the final
            // group list in a single assignment.
            CommandGroupsItemsSource = groupCollection;
        }

        /// <summary>
        /// Retrieve control at a given row and column position.
        /// </summary>
        /// <param name="grid">in Grid.</param>
        /// <param name="rowPosition">in row.</param>
        /// <param name="colPosition">in column.</param>
        /// <returns>control instance.</returns>
        private System.Windows.UIElement GetGridItem(Grid grid, int rowPosition, int colPosition)
        {
            // The method scans grid.Children in order for the first child whose Grid.Row and
            // Grid.Column attached values match, and returns null when none does. A child with no
            // Row or Column set reads the WPF default 0, so it matches cell (0, 0). A child that
            // spans columns matches only its starting column.
            System.Windows.UIElement item = null;
            for (int rc = 0; rc < grid.Children.Count; rc++)
            {
                int row = (int)grid.Children[rc].GetValue(Grid.RowProperty);
                int col = (int)grid.Children[rc].GetValue(Grid.ColumnProperty);
                if (rowPosition == row && colPosition == col)
                {
                    // When a cell holds several children, only the first in Children order is
                    // returned.
                    item = grid.Children[rc];
                    break;
                }
            }
            return item;
        }

        /// <summary>
        /// Method to get the controls created dynamically by MapperMMT.
        /// It also includes the controls that AddIns add to MapperMMT.
        /// </summary>
        /// <param name="panel">containing panel.</param>
        /// <param name="firstRowitems">Controls  in first row</param>
        /// <param name="secondRowitems">Controls in second row</param>
        /// <param name="addInItems">Controls added by AddIns</param>
        /// <param name="firstRowIndex">first row index</param>
        /// <param name="secondRowIndex">second row index</param>
        private void GetDynamicallyCreatedItems(TeltaTro.Types.TeltaTroStackPanel panel, MtbTreeItem firstRowitems, MtbTreeItem secondRowitems, List<MiniToolBarItem> addInItems, ref int firstRowIndex, ref int secondRowIndex)
        {
            // Each placed item follows one position rule: the first child (colCount 0) of a
            // vertical panel goes to the first row, and every other child, as well as every child
            // of a horizontal panel, goes to the second. For a vertical panel holding A, B and C,
            // A joins the first row and B and C the second; a horizontal panel puts all three in
            // the second row.
            for (int colCount = 0; colCount < panel.Controls.Count; colCount++)
            {
                TeltaTro.Types.ITeltaTroControl control = panel.Controls[colCount];
                // Controls are tested in this order: split button, nested stack panel, ribbon
                // button, wrapped ComboBox, wrapped Button. A control of any other kind is
                // skipped.
                TeltaTro.Types.TeltaTroSplitButton splitButton = control as TeltaTro.Types.TeltaTroSplitButton;

                if (splitButton != null)
                {
                    // A colour palette split button becomes the font colour item and is placed by
                    // position without its add-in flag being read. Only the one named
                    // ColorPickerSplitButton also gets the font colour icon and IconPath.
                    if (splitButton.ActualControl is ColorPaletteSplitButton)
                    {
                        MiniToolBarItem fontColorItem = new MiniToolBarItem(splitButton.ActualControl);

                        if (((System.Windows.FrameworkElement)splitButton.ActualControl).Name == "ColorPickerSplitButton")
                        {
                            fontColorItem.Name = "ColorPickerSplitButton";
                            fontColorItem.SmallIcon = new BitmapImage(new System.Uri("pack://application:,,,/TeltaTro.StyleResources;component/Images/Layout/fontColor_16x16.png", UriKind.RelativeOrAbsolute));
                            fontColorItem.IconPath = fontColorItem.SmallIcon.ToString();
                        }

                        // Category and label are set for every colour palette split button,
                        // whatever its name.
                        fontColorItem.Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header;
                        fontColorItem.Label = Properties.Resources.MapperMiniToolBar_FontColor_ToolTip_Description;

                        if (colCount == 0 && panel.Orientation == Orientation.Vertical)
                        {
                            firstRowitems.Children.Add(
                                    new MtbTreeItem(fontColorItem.Label, fontColorItem)
                                    {
                                        IsRoot = false,
                                        Index = firstRowIndex++,
                                        MenuItemHeader = Properties.Resources.MinitoolbarCustomization_FirstRowMenuHeader
                                    });
                        }
                        else
                        {
                            secondRowitems.Children.Add(
                                new MtbTreeItem(fontColorItem.Label, fontColorItem)
                                {
                                    IsRoot = false,
                                    Index = secondRowIndex++,
                                    MenuItemHeader = Properties.Resources.MinitoolbarCustomization_SecondRowMenuHeader
                                });
                        }
                    }
                    else
                    {
                        // Other split buttons are searched through their drop-down menu groups. An
                        // item is made only for the split button named
                        // ToolCommands.MapSelectionToolsSplitButton, and only when one of a
                        // group's entries is a ribbon button.
                        foreach (TeltaTro.Types.ITeltaTroControl dropDownButtonControls in splitButton.Controls)
                        {
                            TeltaTro.Types.TeltaTroDropDownMenuGroup dropDownMenuGroup = dropDownButtonControls as TeltaTro.Types.TeltaTroDropDownMenuGroup;
                            if (dropDownMenuGroup != null)
                            {
                                foreach (TeltaTro.Types.ITeltaTroControl dropDownMenuGroupControl in dropDownMenuGroup.Controls)
                                {
                                    if (dropDownMenuGroupControl is TeltaTro.Types.TeltaTroRibbonButton && control.Name == TeltaTro.Commands.ToolCommands.MapSelectionToolsSplitButton)
                                    {
                                        // The item wraps the split button itself, not the ribbon
                                        // button that matched, and takes the Select command's
                                        // small icon.
                                        MiniToolBarItem selectionDropdownItem = new MiniToolBarItem(splitButton.ActualControl)
                                        {
                                            Label = Properties.Resources.MinitoolbarCustomization_SelectionDropdown_Header,
                                            Name = TeltaTro.Commands.ToolCommands.MapSelectionToolsSplitButton,
                                            Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header,
                                            SmallIcon = new BitmapImage(new System.Uri(ToolCommands.Select.SmallIcon, UriKind.RelativeOrAbsolute))
                                        };
                                        if (colCount == 0 && panel.Orientation == Orientation.Vertical)
                                        {
                                            firstRowitems.Children.Add(
                                                new MtbTreeItem(selectionDropdownItem.Label, selectionDropdownItem)
                                                {
                                                    IsRoot = false,
                                                    Index = firstRowIndex++,
                                                    MenuItemHeader = Properties.Resources.MinitoolbarCustomization_FirstRowMenuHeader
                                                });
                                        }
                                        else
                                        {
                                            secondRowitems.Children.Add(
                                               new MtbTreeItem(selectionDropdownItem.Label, selectionDropdownItem)
                                               {
                                                   IsRoot = false,
                                                   Index = secondRowIndex++,
                                                   MenuItemHeader = Properties.Resources.MinitoolbarCustomization_SecondRowMenuHeader
                                               });
                                        }
                                        // The break ends the scan of this menu group only. The
                                        // loop over the split button's other controls goes on.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (control is TeltaTro.Types.TeltaTroStackPanel)
                {
                    // Nested panels are walked with the same row roots and ref counters, so
                    // numbering continues across levels. colCount restarts at 0 inside, and the
                    // nested panel's own Orientation applies, so a vertical nested panel sends its
                    // first child to the first row even when it is not the outer panel's first
                    // child.
                    GetDynamicallyCreatedItems(control as TeltaTro.Types.TeltaTroStackPanel, firstRowitems, secondRowitems, addInItems, ref firstRowIndex, ref secondRowIndex);
                }
                else if (control is TeltaTro.Types.TeltaTroRibbonButton)
                {
                    // Buttons bound to an TeltaTroCommand keep the item data built from the control.
                    // Other buttons are filed under the custom-controls category and take their
                    // label from the ScreenTip description when there is one.
                    if (((TeltaTro.Types.TeltaTroRibbonButton)control).ActualControl.Command is TeltaTro.Commands.TeltaTroCommand)
                    {
                        // GetIsUserAdded on the underlying control marks an add-in item. Add-in
                        // items go to addInItems wherever they sit in the panel, so only built-in
                        // items use the position rule.
                        MiniToolBarItem miniToolBarItem = new MiniToolBarItem(((TeltaTro.Types.TeltaTroRibbonButton)control).ActualControl)
                        {
                            IsAddedByAddIn = TeltaTro.Types.TeltaTroControlCustomProperties.GetIsUserAdded(((TeltaTro.Types.TeltaTroRibbonButton)control).ActualControl)
                        };

                        if (miniToolBarItem.IsAddedByAddIn)
                        {
                            addInItems.Add(miniToolBarItem);
                        }
                        else if (colCount == 0 && panel.Orientation == Orientation.Vertical)
                        {
                            firstRowitems.Children.Add(
                                new MtbTreeItem(miniToolBarItem.Label, miniToolBarItem)
                                {
                                    IsRoot = false,
                                    Index = firstRowIndex++,
                                    MenuItemHeader = Properties.Resources.MinitoolbarCustomization_FirstRowMenuHeader
                                });
                        }
                        else
                        {
                            secondRowitems.Children.Add(
                                new MtbTreeItem(miniToolBarItem.Label, miniToolBarItem)
                                {
                                    IsRoot = false,
                                    Index = secondRowIndex++,
                                    MenuItemHeader = Properties.Resources.MinitoolbarCustomization_SecondRowMenuHeader
                                });
                        }
                    }
                    else
                    {
                        var ribbonButton = (control as TeltaTro.Types.TeltaTroRibbonButton).ActualControl;

                        MiniToolBarItem miniToolBarItem = new MiniToolBarItem(ribbonButton)
                        {
                            Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header,
                        };
                        // When the tooltip is not a ScreenTip, the label stays whatever the
                        // MiniToolBarItem constructor gave it.
                        var screenTip = ribbonButton.ToolTip as ScreenTip;
                        if (screenTip != null)
                        {
                            miniToolBarItem.Label = screenTip.Description;
                        }

                        miniToolBarItem.Name = ribbonButton.Name;
                        miniToolBarItem.IsAddedByAddIn = TeltaTro.Types.TeltaTroControlCustomProperties.GetIsUserAdded(ribbonButton);

                        if (miniToolBarItem.IsAddedByAddIn)
                        {
                            addInItems.Add(miniToolBarItem);
                        }
                        else if (colCount == 0 && panel.Orientation == Orientation.Vertical)
                        {
                            firstRowitems.Children.Add(
                                 new MtbTreeItem(miniToolBarItem.Label, miniToolBarItem)
                                 {
                                     IsRoot = false,
                                     Index = firstRowIndex++,
                                     MenuItemHeader = Properties.Resources.MinitoolbarCustomization_FirstRowMenuHeader
                                 });
                        }
                        else
                        {
                            secondRowitems.Children.Add(
                                new MtbTreeItem(miniToolBarItem.Label, miniToolBarItem)
                                {
                                    IsRoot = false,
                                    Index = secondRowIndex++,
                                    MenuItemHeader = Properties.Resources.MinitoolbarCustomization_SecondRowMenuHeader
                                });
                        }
                    }
                }
                else if ((control as TeltaTro.Types.TeltaTroUnknownControl)?.ActualControl is ComboBox)
                {
                    // Wrapped ComboBoxes are placed by position alone. Their Name and the
                    // custom-controls category are set from the combo box itself.
                    MiniToolBarItem miniToolBarItem = new MiniToolBarItem(((TeltaTro.Types.TeltaTroUnknownControl)control).ActualControl);
                    miniToolBarItem.Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header;
                    miniToolBarItem.Name = ((TeltaTro.Types.TeltaTroUnknownControl)control).ActualControl.Name;
                    miniToolBarItem.IsAddedByAddIn = TeltaTro.Types.TeltaTroControlCustomProperties.GetIsUserAdded(((TeltaTro.Types.TeltaTroUnknownControl)control).ActualControl);

                    if (colCount == 0 && panel.Orientation == Orientation.Vertical)
                    {
                        firstRowitems.Children.Add(
                            new MtbTreeItem(miniToolBarItem.Label, miniToolBarItem)
                            {
                                IsRoot = false,
                                Index = firstRowIndex++,
                                MenuItemHeader = Properties.Resources.MinitoolbarCustomization_FirstRowMenuHeader
                            });
                    }
                    else
                    {
                        secondRowitems.Children.Add(
                            new MtbTreeItem(miniToolBarItem.Label, miniToolBarItem)
                            {
                                IsRoot = false,
                                Index = secondRowIndex++,
                                MenuItemHeader = Properties.Resources.MinitoolbarCustomization_SecondRowMenuHeader
                            });
                    }
                }
                else if ((control as TeltaTro.Types.TeltaTroUnknownControl)?.ActualControl is Button)
                {
                    // For wrapped Buttons, the add-in flag is read from the item as its
                    // constructor set it. A button whose name begins with dummyInvisibleControl is
                    // kept out of the add-in list and out of the first row.
                    MiniToolBarItem miniToolBarItem = new MiniToolBarItem(((TeltaTro.Types.TeltaTroUnknownControl)control).ActualControl);

                    if (miniToolBarItem.IsAddedByAddIn && !miniToolBarItem.Name.StartsWith("dummyInvisibleControl"))
                    {
                        addInItems.Add(miniToolBarItem);
                    }
                    else if (colCount == 0 && panel.Orientation == Orientation.Vertical)
                    {
                        if (!miniToolBarItem.Name.StartsWith("dummyInvisibleControl"))
                        {
                            firstRowitems.Children.Add(
                                new MtbTreeItem(miniToolBarItem.Label, miniToolBarItem)
                                {
                                    IsRoot = false,
                                    Index = firstRowIndex++,
                                    MenuItemHeader = Properties.Resources.MinitoolbarCustomization_FirstRowMenuHeader
                                });
                        }
                    }
                    else
                    {
                        secondRowitems.Children.Add(
                            new MtbTreeItem(miniToolBarItem.Label, miniToolBarItem)
                            {
                                IsRoot = false,
                                Index = secondRowIndex++,
                                MenuItemHeader = Properties.Resources.MinitoolbarCustomization_SecondRowMenuHeader
                            });
                    }
                }
            }
        }

        /// <summary>
        /// To convert a Syncfusion UI element to MiniToolBarItem
        /// </summary>
        /// <param name="element">The UIElement</param>
        /// <returns>MiniToolbarItem</returns>
        private MiniToolBarItem ConvertToMiniToolBarItem(System.Windows.UIElement element)
        {
            // This maps an element found in a Grid cell to an item by testing its type in order:
            // ComboBox, RibbonButton, SplitButton, Button. A null element, or an element of any
            // other type, gives null.
            if (element is ComboBox)
            {
                return new MiniToolBarItem(element)
                {
                    Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header,
                    Name = ((ComboBox)element).Name,
                    IsAddedByAddIn = TeltaTro.Types.TeltaTroControlCustomProperties.GetIsUserAdded(element),
                };
            }
            else if (element is RibbonButton)
            {
                // Ribbon buttons bound to a TeltaTroCommand keep the data the constructor built
                // and only get their add-in flag. Other ribbon buttons get the custom-controls
                // category, the ScreenTip description as label when there is one, and the button's
                // own Name.
                if (((RibbonButton)element).Command is TeltaTro.Commands.TeltaTroCommand)
                {
                    MiniToolBarItem miniToolBarItem = new MiniToolBarItem(element)
                    {
                        IsAddedByAddIn = TeltaTro.Types.TeltaTroControlCustomProperties.GetIsUserAdded(element)
                    };

                    return miniToolBarItem;
                }
                else
                {
                    var ribbonButton = element as RibbonButton;
                    MiniToolBarItem miniToolBarItem = new MiniToolBarItem(ribbonButton)
                    {
                        Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header,
                        IsAddedByAddIn = TeltaTro.Types.TeltaTroControlCustomProperties.GetIsUserAdded(ribbonButton)
                    };
                    var screenTip = ribbonButton.ToolTip as ScreenTip;
                    if (screenTip != null)
                    {
                        miniToolBarItem.Label = screenTip.Description;
                    }

                    miniToolBarItem.Name = ribbonButton.Name;

                    return miniToolBarItem;
                }
            }
            else if (element is SplitButton)
            {
                SplitButton splitButton = element as SplitButton;

                // The colour palette test comes first. The selection split button is recognised
                // here by its name alone, not by its menu contents, and any other split button
                // falls through to the final return of null.
                if (splitButton is ColorPaletteSplitButton)
                {
                    var miniToolBarItem = new MiniToolBarItem(splitButton)
                    {
                        IsAddedByAddIn = TeltaTro.Types.TeltaTroControlCustomProperties.GetIsUserAdded(element)
                    };

                    if (((System.Windows.FrameworkElement)splitButton).Name == "ColorPickerSplitButton")
                    {
                        miniToolBarItem.Name = "ColorPickerSplitButton";
                        miniToolBarItem.SmallIcon = new BitmapImage(new System.Uri("pack://application:,,,/TeltaTro.StyleResources;component/Images/Layout/fontColor_16x16.png", UriKind.RelativeOrAbsolute));
                        miniToolBarItem.IconPath = miniToolBarItem.SmallIcon.ToString();
                    }

                    miniToolBarItem.Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header;
                    miniToolBarItem.Label = Properties.Resources.MapperMiniToolBar_FontColor_ToolTip_Description;

                    return miniToolBarItem;
                }
                else if (((System.Windows.FrameworkElement)splitButton).Name == "MapSelectionToolsSplitButton")
                {
                    MiniToolBarItem selectionDropdownItem = new MiniToolBarItem(splitButton)
                    {
                        Label = Properties.Resources.MinitoolbarCustomization_SelectionDropdown_Header,
                        Name = ToolCommands.MapSelectionToolsSplitButton,
                        Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header,
                        SmallIcon = new BitmapImage(new System.Uri(ToolCommands.Select.SmallIcon, UriKind.RelativeOrAbsolute))
                    };

                    return selectionDropdownItem;
                }
            }
            else if (element is Button)
            {
                var miniToolBarItem = new MiniToolBarItem(element)
                {
                    IsAddedByAddIn = TeltaTro.Types.TeltaTroControlCustomProperties.GetIsUserAdded(element)
                };

                // A button whose name begins with dummyInvisibleControl gives null, and every
                // caller skips null results.
                if (miniToolBarItem.Name.StartsWith("dummyInvisibleControl"))
                {
                    return null;
                }

                return miniToolBarItem;
            }

            return null;
        }

        /// <summary>
        /// To get the controls created dynamically by MapperMMT and to which button(s) are from the ones added by AddIns
        /// </summary>
        /// <param name="teltaTroControl">The control to inspect</param>
        /// <param name="items">MiniToolBarItems collected from the control</param>
        private void GetMapperMiniToolBarControls(TeltaTro.Types.ITeltaTroControl teltaTroControl, List<MiniToolBarItem> items)
        {
            // This collects items from one control into a flat list with no row assigned,
            // recursing into stack panels. It handles split buttons, ribbon buttons, wrapped
            // ComboBox and Button controls, stack panels and ribbon tool buttons; a control of any
            // other kind adds nothing.
            if (teltaTroControl is TeltaTro.Types.TeltaTroSplitButton)
            {
                if (((TeltaTro.Types.TeltaTroSplitButton)teltaTroControl).ActualControl is ColorPaletteSplitButton)
                {
                    // Every colour palette split button yields the font colour item with its icon
                    // and IconPath. The item keeps the control's own Name, so no name check is
                    // needed here.
                    MiniToolBarItem fontColorItem = new MiniToolBarItem(((TeltaTro.Types.TeltaTroSplitButton)teltaTroControl).ActualControl)
                    {
                        Name = ((System.Windows.FrameworkElement)((TeltaTro.Types.TeltaTroSplitButton)teltaTroControl).ActualControl).Name,
                        Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header,
                        Label = Properties.Resources.MapperMiniToolBar_FontColor_ToolTip_Description,
                        SmallIcon = new BitmapImage(new System.Uri("pack://application:,,,/TeltaTro.StyleResources;component/Images/Layout/fontColor_16x16.png", System.UriKind.RelativeOrAbsolute))
                    };
                    fontColorItem.IconPath = fontColorItem.SmallIcon.ToString();
                    items.Add(fontColorItem);
                }
                else
                {
                    // Other split buttons give an item only when the control is named
                    // ToolCommands.MapSelectionToolsSplitButton and a drop-down menu group holds a
                    // ribbon button. The break then ends that group's scan.
                    foreach (var control in ((TeltaTro.Types.TeltaTroSplitButton)teltaTroControl).Controls)
                    {
                        TeltaTro.Types.TeltaTroDropDownMenuGroup dropDownMenuGroup = control as TeltaTro.Types.TeltaTroDropDownMenuGroup;
                        if (dropDownMenuGroup != null)
                        {
                            foreach (var dropDownMenuGroupControl in dropDownMenuGroup.Controls)
                            {
                                if (dropDownMenuGroupControl is TeltaTro.Types.TeltaTroRibbonButton && ((TeltaTro.Types.IControl)teltaTroControl).Name == TeltaTro.Commands.ToolCommands.MapSelectionToolsSplitButton)
                                {
                                    MiniToolBarItem selectionDropdownItem = new MiniToolBarItem(((TeltaTro.Types.TeltaTroSplitButton)teltaTroControl).ActualControl)
                                    {
                                        Label = Properties.Resources.MinitoolbarCustomization_SelectionDropdown_Header,
                                        Name = ((TeltaTro.Types.IControl)teltaTroControl).Name,
                                        Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header,
                                        SmallIcon = new BitmapImage(new System.Uri(ToolCommands.Select.SmallIcon, UriKind.RelativeOrAbsolute))
                                    };
                                    selectionDropdownItem.IconPath = selectionDropdownItem.SmallIcon.ToString();

                                    items.Add(selectionDropdownItem);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else if (teltaTroControl is TeltaTro.Types.TeltaTroRibbonButton)
            {
                // Ribbon buttons bound to a TeltaTroCommand keep the constructor's data. Other
                // ribbon buttons take the custom-controls category, the ScreenTip description when
                // there is one, and their Name, and both kinds carry the add-in flag.
                if (((TeltaTro.Types.TeltaTroRibbonButton)teltaTroControl).ActualControl.Command is TeltaTro.Commands.TeltaTroCommand)
                {
                    MiniToolBarItem miniToolBarItem = new MiniToolBarItem(((TeltaTro.Types.TeltaTroRibbonButton)teltaTroControl).ActualControl)
                    {
                        IsAddedByAddIn = TeltaTro.Types.TeltaTroControlCustomProperties.GetIsUserAdded(((TeltaTro.Types.TeltaTroRibbonButton)teltaTroControl).ActualControl)
                    };

                    items.Add(miniToolBarItem);
                }
                else
                {
                    var ribbonButton = ((TeltaTro.Types.TeltaTroRibbonButton)teltaTroControl).ActualControl;
                    MiniToolBarItem miniToolBarItem = new MiniToolBarItem(ribbonButton)
                    {
                        Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header,
                    };
                    var screenTip = ribbonButton.ToolTip as ScreenTip;
                    if (screenTip != null)
                    {
                        miniToolBarItem.Label = screenTip.Description;
                    }

                    miniToolBarItem.Name = ribbonButton.Name;
                    miniToolBarItem.IsAddedByAddIn = TeltaTro.Types.TeltaTroControlCustomProperties.GetIsUserAdded(ribbonButton);

                    items.Add(miniToolBarItem);
                }
            }
            else if ((teltaTroControl as TeltaTro.Types.TeltaTroUnknownControl)?.ActualControl is ComboBox)
            {
                MiniToolBarItem miniToolBarItem = new MiniToolBarItem(((TeltaTro.Types.TeltaTroUnknownControl)teltaTroControl).ActualControl);
                miniToolBarItem.Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header;
                miniToolBarItem.Name = ((TeltaTro.Types.TeltaTroUnknownControl)teltaTroControl).ActualControl.Name;
                miniToolBarItem.IsAddedByAddIn = TeltaTro.Types.TeltaTroControlCustomProperties.GetIsUserAdded(((TeltaTro.Types.TeltaTroUnknownControl)teltaTroControl).ActualControl);

                items.Add(miniToolBarItem);
            }
            else if ((teltaTroControl as TeltaTro.Types.TeltaTroUnknownControl)?.ActualControl is Button)
            {
                // Wrapped Buttons are added just as the constructor built them.
                MiniToolBarItem miniToolBarItem = new MiniToolBarItem(((TeltaTro.Types.TeltaTroUnknownControl)teltaTroControl).ActualControl);

                items.Add(miniToolBarItem);
            }
            else if (teltaTroControl is TeltaTro.Types.TeltaTroStackPanel)
            {
                // Nested stack panels are flattened depth first, so their items follow in the list
                // in the order the panels hold them.
                foreach (TeltaTro.Types.ITeltaTroControl control in ((TeltaTro.Types.TeltaTroStackPanel)teltaTroControl).Controls)
                {
                    GetMapperMiniToolBarControls(control, items);
                }
            }
            else if (teltaTroControl is TeltaTro.Types.TeltaTroRibbonToolButton)
            {
                // Ribbon tool buttons are added with their add-in flag, read from the underlying
                // control.
                MiniToolBarItem miniToolBarItem = new MiniToolBarItem(((TeltaTro.Types.TeltaTroRibbonToolButton)teltaTroControl).ActualControl)
                {
                    IsAddedByAddIn = TeltaTro.Types.TeltaTroControlCustomProperties.GetIsUserAdded(((TeltaTro.Types.TeltaTroRibbonToolButton)teltaTroControl).ActualControl)
                };

                items.Add(miniToolBarItem);
            }
        }

        /// <summary>
        /// To get the controls created dynamically by MapperMMT and to which button(s) are from the ones added by AddIns including that of FontButtonPanel
        /// </summary>
        /// <param name="teltaTroStackPanel">The panel with the controls</param>
        /// <param name="index">Index of the control</param>
        /// <param name="firstRowList">MiniToolBarItems in FirstRow</param>
        /// <param name="secondRowList">MiniToolBarItems in SecondRow</param>
        private void GetMapperMiniToolBarControls(TeltaTro.Types.TeltaTroStackPanel teltaTroStackPanel, int index, List<MiniToolBarItem> firstRowList, List<MiniToolBarItem> secondRowList)
        {
            // The panel's Controls is indexed directly, so index must be below Controls.Count.
            // Both callers loop over exactly that range.
            TeltaTro.Types.ITeltaTroControl teltaTroControl = teltaTroStackPanel.Controls[index];

            if (teltaTroControl is TeltaTro.Types.TeltaTroSplitButton)
            {
                if (((TeltaTro.Types.TeltaTroSplitButton)teltaTroControl).ActualControl is ColorPaletteSplitButton)
                {
                    MiniToolBarItem fontColorItem = new MiniToolBarItem(((TeltaTro.Types.TeltaTroSplitButton)teltaTroControl).ActualControl)
                    {
                        Name = ((System.Windows.FrameworkElement)((TeltaTro.Types.TeltaTroSplitButton)teltaTroControl).ActualControl).Name,
                        Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header,
                        Label = Properties.Resources.MapperMiniToolBar_FontColor_ToolTip_Description,
                        SmallIcon = new BitmapImage(new System.Uri("pack://application:,,,/TeltaTro.StyleResources;component/Images/Layout/fontColor_16x16.png", System.UriKind.RelativeOrAbsolute))
                    };
                    fontColorItem.IconPath = fontColorItem.SmallIcon.ToString();

                    // Index 0 means the panel's first child, which goes to the first row. Every
                    // other index goes to the second row.
                    if (index == 0)
                    {
                        firstRowList.Add(fontColorItem);
                    }
                    else
                    {
                        secondRowList.Add(fontColorItem);
                    }
                }
                else
                {
                    foreach (var control in ((TeltaTro.Types.TeltaTroSplitButton)teltaTroControl).Controls)
                    {
                        TeltaTro.Types.TeltaTroDropDownMenuGroup dropDownMenuGroup = control as TeltaTro.Types.TeltaTroDropDownMenuGroup;
                        if (dropDownMenuGroup != null)
                        {
                            foreach (var dropDownMenuGroupControl in dropDownMenuGroup.Controls)
                            {
                                if (dropDownMenuGroupControl is TeltaTro.Types.TeltaTroRibbonButton && ((TeltaTro.Types.IControl)teltaTroControl).Name == TeltaTro.Commands.ToolCommands.MapSelectionToolsSplitButton)
                                {
                                    MiniToolBarItem selectionDropdownItem = new MiniToolBarItem(((TeltaTro.Types.TeltaTroSplitButton)teltaTroControl).ActualControl)
                                    {
                                        Label = Properties.Resources.MinitoolbarCustomization_SelectionDropdown_Header,
                                        Name = ((TeltaTro.Types.IControl)teltaTroControl).Name,
                                        Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header,
                                        SmallIcon = new BitmapImage(new System.Uri(ToolCommands.Select.SmallIcon, UriKind.RelativeOrAbsolute))
                                    };
                                    selectionDropdownItem.IconPath = selectionDropdownItem.SmallIcon.ToString();

                                    if (index == 0)
                                    {
                                        firstRowList.Add(selectionDropdownItem);
                                    }
                                    else
                                    {
                                        secondRowList.Add(selectionDropdownItem);
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else if (teltaTroControl is TeltaTro.Types.TeltaTroRibbonButton)
            {
                if (((TeltaTro.Types.TeltaTroRibbonButton)teltaTroControl).ActualControl.Command is TeltaTro.Commands.TeltaTroCommand)
                {
                    MiniToolBarItem miniToolBarItem = new MiniToolBarItem(((TeltaTro.Types.TeltaTroRibbonButton)teltaTroControl).ActualControl)
                    {
                        IsAddedByAddIn = TeltaTro.Types.TeltaTroControlCustomProperties.GetIsUserAdded(((TeltaTro.Types.TeltaTroRibbonButton)teltaTroControl).ActualControl)
                    };

                    // A command-bound ribbon button in a panel named FontSizeChildrenPanel always
                    // goes to the second row, even at index 0. The name test is made on the panel
                    // passed in, which for nested panels is the nested one.
                    if (teltaTroStackPanel.Name == "FontSizeChildrenPanel")
                    {
                        secondRowList.Add(miniToolBarItem);
                    }
                    else if (index == 0)
                    {
                        firstRowList.Add(miniToolBarItem);
                    }
                    else
                    {
                        secondRowList.Add(miniToolBarItem);
                    }
                }
                else
                {
                    var ribbonButton = ((TeltaTro.Types.TeltaTroRibbonButton)teltaTroControl).ActualControl;

                    MiniToolBarItem miniToolBarItem = new MiniToolBarItem(ribbonButton)
                    {
                        Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header,
                    };
                    var screenTip = ribbonButton.ToolTip as ScreenTip;
                    if (screenTip != null)
                    {
                        miniToolBarItem.Label = screenTip.Description;
                    }

                    miniToolBarItem.Name = ribbonButton.Name;
                    miniToolBarItem.IsAddedByAddIn = TeltaTro.Types.TeltaTroControlCustomProperties.GetIsUserAdded(ribbonButton);

                    // Ribbon buttons without a TeltaTroCommand test a different panel name,
                    // FontButtonPanel, before the index rule applies.
                    if (teltaTroStackPanel.Name == "FontButtonPanel")
                    {
                        secondRowList.Add(miniToolBarItem);
                    }
                    else if (index == 0)
                    {
                        firstRowList.Add(miniToolBarItem);
                    }
                    else
                    {
                        secondRowList.Add(miniToolBarItem);
                    }
                }
            }
            else if ((teltaTroControl as TeltaTro.Types.TeltaTroUnknownControl)?.ActualControl is ComboBox)
            {
                MiniToolBarItem miniToolBarItem = new MiniToolBarItem(((TeltaTro.Types.TeltaTroUnknownControl)teltaTroControl).ActualControl);
                miniToolBarItem.Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header;
                miniToolBarItem.Name = ((TeltaTro.Types.TeltaTroUnknownControl)teltaTroControl).ActualControl.Name;
                miniToolBarItem.IsAddedByAddIn = TeltaTro.Types.TeltaTroControlCustomProperties.GetIsUserAdded(((TeltaTro.Types.TeltaTroUnknownControl)teltaTroControl).ActualControl);

                // Wrapped ComboBoxes, wrapped Buttons and ribbon tool buttons below follow the
                // plain index rule, with no panel-name exception.
                if (index == 0)
                {
                    firstRowList.Add(miniToolBarItem);
                }
                else
                {
                    secondRowList.Add(miniToolBarItem);
                }
            }
            else if ((teltaTroControl as TeltaTro.Types.TeltaTroUnknownControl)?.ActualControl is Button)
            {
                MiniToolBarItem miniToolBarItem = new MiniToolBarItem(((TeltaTro.Types.TeltaTroUnknownControl)teltaTroControl).ActualControl);

                if (index == 0)
                {
                    firstRowList.Add(miniToolBarItem);
                }
                else
                {
                    secondRowList.Add(miniToolBarItem);
                }
            }
            else if (teltaTroControl is TeltaTro.Types.TeltaTroStackPanel)
            {
                // Each nested panel restarts at index 0 and is passed in as the panel, so its
                // first child goes to the first row. For a top-level panel holding A and then a
                // panel N with X and Y, A and X join the first row and Y joins the second.
                int tempIndex = 0;
                foreach (TeltaTro.Types.ITeltaTroControl control in ((TeltaTro.Types.TeltaTroStackPanel)teltaTroControl).Controls)
                {
                    // The same overload is called once per child of the nested panel. The loop
                    // variable only drives the count, and the control is looked up again by
                    // tempIndex.
                    GetMapperMiniToolBarControls(teltaTroControl as TeltaTro.Types.TeltaTroStackPanel, tempIndex++, firstRowList, secondRowList);
                }
            }
            else if (teltaTroControl is TeltaTro.Types.TeltaTroRibbonToolButton)
            {
                // Ribbon tool buttons carry their add-in flag into the row list, and the static
                // branch later splits them out by that flag.
                MiniToolBarItem miniToolBarItem = new MiniToolBarItem(((TeltaTro.Types.TeltaTroRibbonToolButton)teltaTroControl).ActualControl)
                {
                    IsAddedByAddIn = TeltaTro.Types.TeltaTroControlCustomProperties.GetIsUserAdded(((TeltaTro.Types.TeltaTroRibbonToolButton)teltaTroControl).ActualControl)
                };

                if (index == 0)
                {
                    firstRowList.Add(miniToolBarItem);
                }
                else
                {
                    secondRowList.Add(miniToolBarItem);
                }
            }
        }
    }
}
