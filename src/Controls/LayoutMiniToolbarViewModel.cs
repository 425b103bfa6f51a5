/*
 * Builds the tree shown in the layout mini toolbar customization dialog: one root per toolbar row,
 * with the row's items as children. The tree can come from three sources: the default toolbar
 * instance, the live toolbar's panels, or a saved customization file. Each loader ends by
 * assigning SelectedItemTreeItemsSource and the two row insert indexes. Reading the live toolbar
 * also refills the two extension-item lists. The default and file loaders then append those lists
 * after the core items, so extension items only reach those views once the live toolbar has been
 * read. CreateGroups adds the default instance's core controls as an extra command group.
 */
namespace TeltaTro.Controls
{
    using TeltaTro.Commands;
    using TeltaTro.Types;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using Syncfusion.Windows.Tools.Controls;
    using Properties;

    public class LayoutMiniToolbarViewModel : MiniToolBarCustomizationViewModel
    {
        /// <summary>
        /// These names must equal the Name of the row StackPanels in the live toolbar. A row panel
        /// whose name differs is skipped entirely when the present items are read.
        /// </summary>
        private const string Row1PanelName = "LayoutToolBarRow1";
        private const string Row2PanelName = "LayoutToolBarRow2";        

        /// <summary>
        /// The default toolbar must expose exactly 12 controls. The first 6 form row one and the
        /// next 6 form row two.
        /// </summary>
        private const int Row1ControlsCount = 6;
        private const int Row2ControlsCount = 6;
        /// <summary>
        /// Shared Index for extension items, placed well beyond any core position in a row.
        /// </summary>
        private const int AddOnCommandIndex = 100;
        /// <summary>
        /// Only GetPresentMiniToolbarItems fills these lists, and it replaces them each time it
        /// reads a matching row panel. The default and file loaders only read them.
        /// </summary>
        private List<MiniToolBarItem> _addinControlsFirstRow = new List<MiniToolBarItem>();
        private List<MiniToolBarItem> _addinControlsSecondRow = new List<MiniToolBarItem>();

        public LayoutMiniToolbarViewModel(MiniToolBarCustomizationType customizationType)
        {
            CustomizationType = customizationType;
        }

        /// <summary>
        /// Builds the tree from a freshly created default toolbar instance. Any count other than
        /// 12, or a null instance, returns early and leaves the previous tree and insert indexes
        /// unchanged.
        /// </summary>
        protected override void GetDefaultMinToolbarItems()
        {
            var miniToolBar = new DefaultMiniToolBarInstanceProvider()
                .GetInstance(CustomizationType, TeltaTroApplication);

            var defaultCoreControls = miniToolBar?.GetAllControls();

            if (defaultCoreControls == null || defaultCoreControls.Count != Row1ControlsCount + Row2ControlsCount)
                return;


            var itemSource = new ObservableCollection<MtbTreeItem>();

            MtbTreeItem rowItem =
                new MtbTreeItem(Properties.Resources.MinitoolbarCustomization_FirstRow_Header)
                {
                    Index = (int)MiniToolBarCustomizationRow.FirstRow,
                    IsRoot = true,
                    IsExpanded = true
                };

            MtbTreeItem row2Item =
              new MtbTreeItem(Properties.Resources.MinitoolbarCustomization_SecondRow_Header)
              {
                  Index = (int) MiniToolBarCustomizationRow.SecondRow,
                  IsRoot = true,
                  IsExpanded = true,
              };


            // Row one children take Index 0 to 5, matching their position in the default control
            // list.
            for (int index = 0; index < Row1ControlsCount; index++)
            {
                MiniToolBarItem item = defaultCoreControls[index];

                MtbTreeItem treeItem =
                    new MtbTreeItem
                    {
                        Name = item.Label,
                        CurrentItem = item,
                        IsRoot = false,
                        Index = index,
                        MenuItemHeader = Properties.Resources.MinitoolbarCustomization_FirstRowMenuHeader
                    };

                rowItem.Children.Add(treeItem);
            }

            // Row two children are rebased to start at zero. For example, control 8 of the default
            // list becomes Index 2 in row two.
            for (int index = Row1ControlsCount; index < Row1ControlsCount+ Row2ControlsCount; index++)
            {
                MiniToolBarItem item = defaultCoreControls[index];

                MtbTreeItem treeItem =
                    new MtbTreeItem
                    {
                        Name = item.Label,
                        CurrentItem = item,
                        IsRoot = false,
                        Index = index - Row1ControlsCount,
                        MenuItemHeader = Properties.Resources.MinitoolbarCustomization_SecondRowMenuHeader,
                    };

                row2Item.Children.Add(treeItem);
            }

            // Extension items remembered from the live toolbar follow the core items, all with the
            // shared extension Index.
            foreach (var item in _addinControlsFirstRow)
            {
                MtbTreeItem treeItem = new MtbTreeItem
                {
                    Name = item.Label,
                    CurrentItem = item,
                    IsRoot = false,
                    Index = AddOnCommandIndex,
                    MenuItemHeader = Properties.Resources.MinitoolbarCustomization_FirstRowMenuHeader
                };
                rowItem.Children.Add(treeItem);
            }


            foreach (var item in _addinControlsSecondRow)
            {
                MtbTreeItem treeItem = new MtbTreeItem
                {
                    Name = item.Label,
                    CurrentItem = item,
                    IsRoot = false,
                    Index = AddOnCommandIndex,
                    MenuItemHeader = Properties.Resources.MinitoolbarCustomization_SecondRowMenuHeader
                };
                row2Item.Children.Add(treeItem);

            }

            itemSource.Add(rowItem);
            itemSource.Add(row2Item);

            SelectedItemTreeItemsSource = itemSource;

            // Both insert indexes point just past the six core items of their row, ahead of any
            // extension items.
            FirstRowInsertIndex = Row1ControlsCount;
            SecondRowInsertIndex = Row2ControlsCount;
        }

        /// <summary>
        /// Reads the toolbar currently in use and mirrors its rows in the tree. The insert indexes
        /// are reset first because they serve as per-row counters while core items are placed.
        /// Every early return leaves them at zero and keeps the old tree.
        /// </summary>
        protected override void GetPresentMiniToolbarItems()
        {
            FirstRowInsertIndex = 0;
            SecondRowInsertIndex = 0;

            var itemSource = new ObservableCollection<MtbTreeItem>();

            MtbTreeItem rowItem =
                new MtbTreeItem(Properties.Resources.MinitoolbarCustomization_FirstRow_Header)
                {
                    Index = (int)MiniToolBarCustomizationRow.FirstRow,
                    IsRoot = true,
                    IsExpanded = true
                };

            MtbTreeItem row2Item =
                new MtbTreeItem(Properties.Resources.MinitoolbarCustomization_SecondRow_Header)
                {
                    Index = (int)MiniToolBarCustomizationRow.SecondRow,
                    IsRoot = true,
                    IsExpanded = true
                };


            // Any failure of the expected shape returns silently. The toolbar needs a first item
            // that is both a StackPanel and an ICustomizableMiniToolBar. That panel's first child
            // must be a StackPanel holding at least two row panels.
            var miniToolBar = TeltaTroApplication.ContextMenus.LayoutMiniToolBar as MiniToolbar;
            if (miniToolBar == null) return;
            if (miniToolBar.Items.Count == 0)
                return;

            var coreControlSource = miniToolBar.Items[0] as ICustomizableMiniToolBar;
            if (!(miniToolBar.Items[0] is StackPanel rootPanel) || rootPanel.Children.Count == 0)
                return;

            var rowSplitter = rootPanel.Children[0] as StackPanel;
            if (coreControlSource == null || rowSplitter == null || rowSplitter.Children.Count < 2)
                return;

            // Core controls let GetRowItems tell built-in items, matched by Name, from items added
            // at runtime.
            var coreControls = coreControlSource.GetCoreControls();

            var row1Panel = rowSplitter.Children[0] as StackPanel;
            if (row1Panel != null && row1Panel.Name == Row1PanelName)
            {
                var itemsInRow = GetRowItems(row1Panel, coreControls);
                // The row's extension list is replaced only when the row panel is found and named
                // as expected. Otherwise the list from an earlier read is kept.
                _addinControlsFirstRow = new List<MiniToolBarItem>();

                foreach (var item in itemsInRow)
                {
                    MtbTreeItem treeItem =
                        new MtbTreeItem()
                        {
                            Name = item.Label,
                            CurrentItem = item,
                            IsRoot = false,
                            MenuItemHeader = Properties.Resources.MinitoolbarCustomization_FirstRowMenuHeader
                        };

                    // Core items are inserted at the running counter, while extension items are
                    // appended. So core items stay grouped at the front in toolbar order. Trace:
                    // A, X (extension), B gives A at 0, X appended at 1, then B inserted at 1, for
                    // a final order of A, B, X.
                    if (!item.IsAddedByAddIn)
                    {
                        treeItem.Index = FirstRowInsertIndex++;
                        rowItem.Children.Insert(treeItem.Index, treeItem);
                    }
                    else
                    {
                        treeItem.Index = AddOnCommandIndex;
                        rowItem.Children.Add(treeItem);
                        _addinControlsFirstRow.Add(item);
                    }

                }
            }

            var row2Panel = rowSplitter.Children[1] as StackPanel;
            if (row2Panel != null && row2Panel.Name == Row2PanelName)
            {
                // Same placement rule as row one, applied to the second row panel and the second
                // extension list.
                var itemsInRow = GetRowItems(row2Panel, coreControls);
                _addinControlsSecondRow = new List<MiniToolBarItem>();

                foreach (var item in itemsInRow)
                {
                    MtbTreeItem treeItem =
                        new MtbTreeItem()
                        {
                            Name = item.Label,
                            CurrentItem = item,
                            IsRoot = false,
                            MenuItemHeader = Properties.Resources.MinitoolbarCustomization_SecondRowMenuHeader
                        };


                    if (!item.IsAddedByAddIn)
                    {
                        treeItem.Index = SecondRowInsertIndex++;
                        row2Item.Children.Insert(treeItem.Index, treeItem);
                    }
                    else
                    {
                        treeItem.Index = AddOnCommandIndex;
                        row2Item.Children.Add(treeItem);
                        _addinControlsSecondRow.Add(item);
                    }
                }
            }

            itemSource.Add(rowItem);
            itemSource.Add(row2Item);


            SelectedItemTreeItemsSource = itemSource;
        }


        /// <summary>
        /// Rebuilds the tree from a saved customization file. Entries whose RowIndex is the first
        /// row go to row one, and every other RowIndex value goes to row two. Each row numbers its
        /// children from zero in file order.
        /// </summary>
        protected override void GetMiniToolBarItemsFromCustomization(string fileName)
        {
            var itemSource = new ObservableCollection<MtbTreeItem>();

            MiniToolBarItemStates items = MiniToolbarCustomizationSerializer.Instance().GetMiniToolBarSelections(fileName);
            
            MtbTreeItem rowItem =
                new MtbTreeItem(Properties.Resources.MinitoolbarCustomization_FirstRow_Header)
                {
                    Index = (int)MiniToolBarCustomizationRow.FirstRow,
                    IsRoot = true,
                    IsExpanded = true
                };

            MtbTreeItem row2Item =
                new MtbTreeItem(Properties.Resources.MinitoolbarCustomization_SecondRow_Header)
                {
                    Index = (int) MiniToolBarCustomizationRow.SecondRow,
                    IsRoot = true,
                    IsExpanded = true
                };

            int index = 0;
            int index2 = 0;
            foreach (MiniToolBarItemState item in items)
            {
                if (item.RowIndex == (int)MiniToolBarCustomizationRow.FirstRow)
                {
                    rowItem.Children.Add(
                        new MtbTreeItem
                        {
                            Name = item.Label,
                            CurrentItem = new MiniToolBarItem(item),
                            IsRoot = false,
                            Index = index++,
                            MenuItemHeader = Properties.Resources.MinitoolbarCustomization_FirstRowMenuHeader
                        });
                }
                else
                {
                    row2Item.Children.Add(
                        new MtbTreeItem
                        {
                            Name = item.Label,
                            CurrentItem = new MiniToolBarItem(item),
                            IsRoot = false,
                            Index = index2++,
                            MenuItemHeader = Properties.Resources.MinitoolbarCustomization_SecondRowMenuHeader
                        });
                }
            }
            // Insert indexes are taken before extension items are appended, so they count only the
            // entries from the file.
            FirstRowInsertIndex = rowItem.Children.Count;
            SecondRowInsertIndex = row2Item.Children.Count;

            // Extension items continue the row's numbering instead of using the shared extension
            // Index. With 4 file entries in row one, the first extension item gets Index 4. These
            // children are built through the label-and-item constructor and get no MenuItemHeader
            // here.
            foreach (MiniToolBarItem item in _addinControlsFirstRow)
            {
                rowItem.Children.Add(new MtbTreeItem(item.Label, item) { IsRoot = false, Index = index++ });
            }

            foreach (MiniToolBarItem item in _addinControlsSecondRow)
            {
                row2Item.Children.Add(new MtbTreeItem(item.Label, item) { IsRoot = false, Index = index2++ });
            }
            itemSource.Add(rowItem);
            itemSource.Add(row2Item);

            SelectedItemTreeItemsSource = itemSource;
        }


        public override string MiniToolBarCustomizationHeader => Properties.Resources.LayoutMinitoolbarCustomization_Header;

      
        /// <summary>
        /// Adds a custom-controls group after the base groups, and only when the default instance
        /// reports at least one core control. A separator comes first, and the same resource header
        /// serves both as the combo entry and as the GroupDictionary key.
        /// </summary>
        protected override void CreateGroups()
        {
            var items = CreateBaseGroups();

            MiniToolBarInstanceProvider provider = new DefaultMiniToolBarInstanceProvider();

            var miniToolBar = provider.GetInstance(CustomizationType, TeltaTroApplication);
            var coreControls = miniToolBar.GetCoreControls();
            if (coreControls.Count > 0)
            {
                items.Add(ComboItemSeperator);
                GroupDictionary.Add(Properties.Resources.MinitoolbarCustomization_CustomControls_Header, coreControls);
                items.Add(Properties.Resources.MinitoolbarCustomization_CustomControls_Header);
            }
            CommandGroupsItemsSource = items;
        }

        /// <summary>
        /// Turns the controls of one row panel into items, in panel order, dropping separators. The
        /// foreach casts every child to Control, so each child of a row panel must be a Control.
        /// </summary>
        private List<MiniToolBarItem> GetRowItems(StackPanel panel,
                                            IReadOnlyCollection<MiniToolBarItem> coreControls)
        {
            var result = new List<MiniToolBarItem>();

            foreach (Control control in panel.Children)
            {
                if (control is RibbonSeparator)
                    continue;

                // A child whose Name matches a core control is rebuilt from that core item's
                // element, name, label and category. IsAddedByAddIn is left at its default, so
                // matched items always count as core.
                MiniToolBarItem coreItem =
                    coreControls.FirstOrDefault(c => { return c.Name == control.Name; });

                if (coreItem != null)
                {
                    MiniToolBarItem item = new MiniToolBarItem(coreItem.SourceElement as UIElement)
                    {
                        Name = coreItem.Name,
                        Label = coreItem.Label,
                        Category = coreItem.Category
                    };
                    result.Add(item);
                }
                else
                {
                    // Buttons bound to an TeltaTroCommand are wrapped directly. The user-added flag
                    // decides whether the item is treated as an extension item.
                    if (control is ButtonBase buttonBase && buttonBase.Command is TeltaTroCommand)
                    {
                        // The command button itself becomes the item, so no name, label or
                        // category is copied here.
                        MiniToolBarItem item = new MiniToolBarItem(buttonBase) {IsAddedByAddIn = TeltaTroControlCustomProperties.GetIsUserAdded(buttonBase)};
                        result.Add(item);
                    }
                    else
                    {
                        MiniToolBarItem item =
                            new MiniToolBarItem(control);
                        // Only a ScreenTip tooltip supplies a label; any other tooltip leaves the
                        // label as the constructor set it.
                        if (control.ToolTip is ScreenTip tooltip)
                            item.Label = tooltip.Description;
                        item.Name = control.Name;
                        item.Category = Properties.Resources.MinitoolbarCustomization_CustomControls_Header;

                        // The user-added attached property decides whether this item is later
                        // placed among the extension items.
                        item.IsAddedByAddIn = TeltaTroControlCustomProperties.GetIsUserAdded(control);
                        result.Add(item);
                    }
                }
            }
            return result;
        }
    }
}
