using System;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace TeltaTro.Controls
{
    /// <summary>
    /// Interaction logic for ConnectionList.xaml
    /// </summary>
    internal partial class ConnectionListControl : UserControl
    {
        public static readonly DependencyProperty IsActiveProperty = DependencyProperty.Register("IsActive", typeof(bool), typeof(ConnectionListControl), new PropertyMetadata(false));

        /// <summary>
        /// These bindings are shared by every instance and added to whichever context menu the list
        /// receives. The Contains check below keeps repeated calls from adding duplicates.
        /// </summary>
        private static readonly CommandBindingCollection _contextMenuBindingCollection = new CommandBindingCollection();

        /// <summary>
        /// Constructor
        /// </summary>
        public ConnectionListControl()
        {            
            InitializeComponent();
            // hide contextmenu at the beginning
            ShowContextMenu();
        }

        static ConnectionListControl()
        {
            // All three commands go to the same two handlers, which choose the action by
            // CommandId.
            _contextMenuBindingCollection.Add(new CommandBinding(TeltaTro.Commands.TableCommands.OpenDBMSTable, OnContextMenuClick_Executed, OnContextMenuClick_CanExecute));
            _contextMenuBindingCollection.Add(new CommandBinding(TeltaTro.Commands.TableCommands.CloseDBMSTable, OnContextMenuClick_Executed, OnContextMenuClick_CanExecute));
            _contextMenuBindingCollection.Add(new CommandBinding(TeltaTro.Commands.TableCommands.CloseDBMSConnection, OnContextMenuClick_Executed, OnContextMenuClick_CanExecute));
        }

        /// <summary>
        /// Get/Set whether the panel is the active one - when true 
        /// the context menu is available
        /// </summary>
        public bool IsActive
        {
            get { return (bool)GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }

        /// <summary>
        /// When the panel is the active one - when true 
        /// the context menu is available - open the context menu on right click
        /// </summary>
        private void ConnectionList_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // hide when user right mouse when not in the ConnectionListTreeView child control
            // prevent nothing selected prompt for context menu
            ShowContextMenu();
        }

        /// <summary>
        /// Open the DBMS connection
        /// </summary>
        private void ConnectionListTreeView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // connect to opening a table
            TeltaTro.Types.TeltaTroConnection treeConnection = ConnectionListTreeView.SelectedItem as TeltaTro.Types.TeltaTroConnection;
            
            // Double-clicking empty space or an item that is not a connection does nothing.
            if (treeConnection != null)
            {
                TeltaTro.Application.MICore.Instance.CoreController.HandleConnection(treeConnection.ConnectionString);
            }
        }

        /// <summary>
        /// Executed define methods the context menu will trigger
        /// </summary>  
        private static void OnContextMenuClick_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The sender is the ContextMenu because the bindings live in the menu's
            // CommandBindings.
            var contextMenu = sender as ContextMenu;
            // not the right sender
            if (contextMenu == null)
            {
                return;
            }

            // Working with the SelectedItem on the PlacementTarget (basically, our treeview) as we 
            // this is the first time we can record the clicked for things installed on the context menu,
            // various MI 3.0 SB components require the which the highlighted item machinery already has
            // access to to do its work properly          
            ListBox lb = contextMenu.PlacementTarget as ListBox;
            if (lb == null)
            {
                return;
            }
            IList selectedItems = lb.SelectedItems;

            // nothing selected
            if (selectedItems == null || selectedItems.Count == 0)
            {
                return;
            }


            // Only MapBasicRunMenuCommand carries the CommandId the dispatch below relies on.
            TeltaTro.Commands.MapBasicRunMenuCommand command = e.Command as TeltaTro.Commands.MapBasicRunMenuCommand;

            // the command isn't runnable, skip
            if (command == null)
            {
                return;
            }

            // Open-table and close-table act only on the primary SelectedItem, even when several
            // items are selected.
            TeltaTro.Types.TeltaTroConnection selectedTreeItem = lb.SelectedItem as TeltaTro.Types.TeltaTroConnection;
            // nothing selected
            if (selectedTreeItem == null)
            {
                return;
            }

            // MiDbmsOpenTable Menu Id
            if (command.CommandId == (int)TeltaTro.Commands.TableCommandID.OpenDBMSTable)
            {
                TeltaTro.Application.MICore.Instance.CoreController.HandleConnection(selectedTreeItem.ConnectionString); 
                e.Handled = true;
            }
            // MiDbmsCloseTable Menu Id
            else if (command.CommandId == (int)TeltaTro.Commands.TableCommandID.CloseDBMSTable)
            {
                TeltaTro.Application.MICore.Instance.CoreController.OpenDBMSCloseDlg(selectedTreeItem.ConnectionString);
                e.Handled = true;
            }
            // MiDbmsCloseConnection Menu Id
            else if (command.CommandId == (int)TeltaTro.Commands.TableCommandID.CloseDBMSConnection)
            {
                // Close-connection gathers every selected connection and passes all their connection
                // strings, in selection order, in one call.
                IList items = lb.SelectedItems;
                if (items != null && items.Count > 0)
                {
                    List<string> connectionStrings = new List<string>();
                    for (int i = 0; i < selectedItems.Count; i++)
                    {
                        TeltaTro.Types.TeltaTroConnection treeItem = items[i] as TeltaTro.Types.TeltaTroConnection;
                        if (treeItem != null)
                        {
                            connectionStrings.Add(treeItem.ConnectionString);
                        }
                    }
                    TeltaTro.Application.MICore.Instance.CoreController.CloseDBMSConnection(connectionStrings);
                }
                // The event is marked handled even when no connection strings were collected.
                e.Handled = true;                
            }

        }


        /// <summary>
        /// CanExecute define methods the context menu will trigger
        /// </summary>                     
        private static void OnContextMenuClick_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {

            // An early return leaves CanExecute at its default of false.
            var contextMenu = sender as ContextMenu;
            if (null == contextMenu)
            {
                return;
            }

            var lb = contextMenu.PlacementTarget as ListBox;
            if (null == lb)
            {
                return;
            }

            // Commands are enabled only while at least one selected item is a connection.
            e.CanExecute = lb.SelectedItems.OfType<TeltaTro.Types.TeltaTroConnection>().Any();
            if (e.CanExecute)
            {
                TeltaTro.Commands.MapBasicRunMenuCommand command = e.Command as TeltaTro.Commands.MapBasicRunMenuCommand;

                // the command isn't runnable, skip
                if (command == null)
                {
                    e.CanExecute = false;
                    return;
                }

                // MiDbmsCloseTable Menu Id
                if (command.CommandId == (int)TeltaTro.Commands.TableCommandID.CloseDBMSTable)
                {
                    // Close-table also requires the core controller to report command 103 as
                    // enabled.
                    e.CanExecute = ((GartaTix.ICommandController)TeltaTro.Application.MICore.Instance.CoreController).IsCommandEnabled((int)TeltaTro.Commands.ApplicationCommandID.CloseTable);
                }
            }
        }

        /// <summary>
        /// Context menu creation and display
        /// </summary>
        /// <param name="bOpen"></param>
        private void ShowContextMenu( bool bOpen = false)
        {
            // Without an application instance or its menu set, the list gets no context menu.
            if (TeltaTro.Types.GartaTixApplication.ApplicationInstance != null &&
                TeltaTro.Types.GartaTixApplication.ApplicationInstance.ContextMenus != null)
            {
                ConnectionListTreeView.ContextMenu = TeltaTro.Types.GartaTixApplication.ApplicationInstance.ContextMenus.GetContextMenu(TeltaTro.Types.ContextMenuId.BrowserTable);
                if (ConnectionListTreeView.ContextMenu != null)
                {
                    foreach (CommandBinding contextMenuCommand in _contextMenuBindingCollection)
                    {
                        if (!ConnectionListTreeView.ContextMenu.CommandBindings.Contains(contextMenuCommand))
                        {
                            ConnectionListTreeView.ContextMenu.CommandBindings.Add(contextMenuCommand);
                        }
                    }
                    // With the default argument the menu is attached closed. Each call fetches the
                    // menu again and re-adds any missing shared bindings.
                    ConnectionListTreeView.ContextMenu.IsOpen = bOpen;
                }
            }
        }

    }
}
