/*
 * Backs a dialog in which the user arranges mini toolbar commands into two rows and stores named
 * layouts. The left list is filled from the ribbon groups, tab lists and contextual tab lists of
 * RibbonCommandCollection, and commands picked there go into a tree whose two roots, at positions
 * 0 and 1 of SelectedItemTreeItemsSource, stand for the first and second row. Add, remove, move
 * and row-switch actions rewrite a row's Children, keep each child's Index in step with its
 * position and move FirstRowInsertIndex and SecondRowInsertIndex along. Saving, updating, deleting
 * and applying go through the MiniToolbarCustomizationSerializer singleton, which keeps one state
 * file per named customization plus a record of which name is the default. Derived types supply
 * how default, current and saved items are loaded, and every row operation indexes both roots, so
 * the tree must hold them first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using TeltaTro.Commands;
using TeltaTro.Controls.ViewModels;
using Syncfusion.Windows.Shared;
using TeltaTro.Types;
using TeltaTro.Controls.Properties;

namespace TeltaTro.Controls
{
    /// <summary>
    /// View model for the MiniToolBarCustomizationControl.
    /// </summary>
    public abstract class MiniToolBarCustomizationViewModel : ViewModelBase, IDataErrorInfo
    {
        /// <summary>
        /// Regex for validation.
        /// </summary>
        private readonly Regex _validCharRegex = new Regex("^[\\w\\s]*$");

        #region ctor
        /// <summary>
        /// Default C-tor.
        /// </summary>
        protected MiniToolBarCustomizationViewModel()
        {
        }
        #endregion

        #region protected fields
        /// <summary>
        /// Default customization name.
        /// </summary>
        protected static readonly string DefaultCustomizationName = Properties.Resources.MinitoolbarCustomization_DefaultCustomization_Label;
        /// <summary>
        /// Placed twice in the command group list, once after the ribbon groups and once after the
        /// tab groups. CommandGroupSelectionChanged treats picking it as no valid choice and jumps
        /// back to index 0.
        /// </summary>
        protected const string ComboItemSeperator = "----------";
        /// <summary>
        /// Tells whether user has done any changes to the ListBox items or the customization tree item.
        /// </summary>
        private bool _hasUserDoneAnyChangesToSelectedItemTree;
        /// <summary>
        /// Maps each tab and contextual tab name to its items. CreateBaseGroups rebuilds it, and
        /// CommandGroupSelectionChanged looks a name up here only when
        /// RibbonCommandCollection.GroupDictionary does not have it.
        /// </summary>
        protected Dictionary<string, List<MiniToolBarItem>> GroupDictionary = new Dictionary<string, List<MiniToolBarItem>>();
        /// <summary>
        /// Position in the first row where items are inserted next to an add-in item, and the upper
        /// bound used by CanMoveDown and MoveDown for leaving the row. It starts at -1; this class
        /// only raises or lowers it by one as user items enter or leave the first row.
        /// </summary>
        protected int FirstRowInsertIndex = -1;
        /// <summary>
        /// Second-row counterpart of FirstRowInsertIndex. CanMoveDown uses it as an exclusive
        /// bound, and MoveUp, Remove, MoveMenuItem and AddMiniToolBarItem move it by one when the
        /// second row gains or loses a user item.
        /// </summary>
        protected int SecondRowInsertIndex = -1;
        /// <summary>
        /// Tells whether selected customization selection has changed.
        /// </summary>
        private bool _hasSelectedCustomizationSelectionChanged;
        #endregion

        #region public properties
        /// <summary>
        /// Gets or sets the customization type.
        /// </summary>
        public MiniToolBarCustomizationType CustomizationType { get; set; }

        /// <summary>.
        /// Teltatro Application.
        /// </summary>
        public ITeltaTroApplication TeltaTroApplication { get; set; }

        /// <summary>
        /// Gets the ListBoxItems of the Selected tree.
        /// </summary>
        public IList<MtbTreeItem> MiniToolBarItems
        {
            // Returns a new list holding the root items in their current order, so callers can
            // enumerate it while the tree collection itself is replaced or changed.
            get
            {
                List<MtbTreeItem> miniToolBarItems = new List<MtbTreeItem>();
                foreach (MtbTreeItem mtbTreeItem in SelectedItemTreeItemsSource)
                {
                    miniToolBarItems.Add(mtbTreeItem);
                }

                return miniToolBarItems;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has user changes.
        /// </summary>
        public bool HasUserChanges
        {
            // True once the user has picked another saved customization, edited the tree, or typed
            // anything into the name box. Init clears the first flag at its end, so the load
            // itself does not count.
            get { return _hasSelectedCustomizationSelectionChanged || _hasUserDoneAnyChangesToSelectedItemTree || !string.IsNullOrEmpty(CustomizationName); }
        }

        /// <summary>
        /// Gets the header of the Minitoolbar customization.
        /// </summary>
        public virtual string MiniToolBarCustomizationHeader
        {
            // Derived dialogs may override this; Delete uses it as the caption of its confirmation
            // box.
            get { return Properties.Resources.MinitoolbarCustomization_CustomizationTextBlock_Label; }
        }

        /// <summary>
        /// Initializes the groups, the current items and the saved customizations.
        /// </summary>
        public virtual void Init()
        {
            // Clearing the name first also recomputes IsAddCustomizationEnabled through the
            // CustomizationName setter, and clearing the selection turns Delete off before
            // anything is loaded.
            CustomizationName = string.Empty;
            SavedCustomizationsSelectedItem = null;
            // The steps run in this order: groups for the left list, then the tree the toolbar
            // shows now, then the saved list, which needs CustomizationType to look up the stored
            // record.
            CreateGroups();
            GetPresentMiniToolbarItems();
            GetSavedCustomizations();
            // Loading items marks nothing as edited by itself, but this keeps Save off and the
            // edit flag false no matter what the loaders did.
            ResetHasUserDoneAnyChangesToSelectedItemTree();

            // With no stored record at all, the synthetic default entry is selected. Otherwise the
            // stored default name is looked up; an empty name leaves nothing selected, and a name
            // no longer in the list also yields null.
            if (!MiniToolbarCustomizationSerializer.HasCustomization(CustomizationType))
            {
                SavedCustomizationsSelectedItem = SavedCustomizationsItemsSource.FirstOrDefault(x => x.CustomizationName == DefaultCustomizationName);
            }
            else
            {
                MiniToolbarCustomizations customizations = MiniToolbarCustomizationSerializer.Instance().GetCustomizations(CustomizationType);
                SavedCustomizationsSelectedItem = !string.IsNullOrEmpty(customizations.DefaultCustomization)
                    ? SavedCustomizationsItemsSource.FirstOrDefault(x => x.CustomizationName == customizations.DefaultCustomization)
                    : null;
            }

            // The selection made just above goes through the property setter, not the
            // selection-changed command, but this reset ensures Init leaves HasUserChanges
            // reporting only what the user does afterwards.
            _hasSelectedCustomizationSelectionChanged = false;
        }

        /// <summary>
        /// Applies the customization.
        /// </summary>
        public void ApplyCustomization()
        {
            // The tree is read once up front; every branch below stores this same snapshot, either
            // into a named state file or directly into the record's MiniToolBarItems.
            MiniToolBarItemStates miniToolBarItemStates = GetMiniToolBarItemStatesFromUserSelection();
            MiniToolbarCustomizations customizations = new MiniToolbarCustomizations();
            // The three branches here: overwrite the picked saved customization when no new name
            // was typed, create a new named one when a valid name was typed, or store the items
            // unnamed in the record. For example, with "Edit Tools" selected and stored and the
            // name box empty, the first branch runs and "Edit Tools" becomes the default.
            if (MiniToolbarCustomizationSerializer.HasCustomization(CustomizationType))
            {
                customizations = MiniToolbarCustomizationSerializer.Instance().GetCustomizations(CustomizationType);

                // The synthetic default entry is never among the stored states, so selecting it
                // can never take this branch; it falls through to the name check or the unnamed
                // store.
                if (MiniToolbarCustomizationSerializer.Instance().GetCustomizations(CustomizationType).CustomizationStates != null &&
                    SavedCustomizationsSelectedItem != null && 
                    MiniToolbarCustomizationSerializer.Instance().GetCustomizations(CustomizationType).CustomizationStates.IndexOfItem(SavedCustomizationsSelectedItem.CustomizationName) > -1 && 
                    string.IsNullOrEmpty(CustomizationName))
                {
                    MiniToolBarCustomizationState tempCustomizationState = new MiniToolBarCustomizationState();
                    tempCustomizationState.CustomizationName = SavedCustomizationsSelectedItem.CustomizationName;
                    // A fresh file name is made instead of reusing the old one, so the new states
                    // are written before the old file goes away.
                    tempCustomizationState.FileName = MiniToolBarCustomizationState.GenerateFileName(CustomizationType);

                    customizations.DefaultCustomization = SavedCustomizationsSelectedItem.CustomizationName;
                    MiniToolbarCustomizationSerializer.Instance().SaveMiniToolBarItemStates(CustomizationType, tempCustomizationState, miniToolBarItemStates);

                    // The old entry is looked up by name and kept so its FileName is still known
                    // after it leaves the list; only then is its file deleted.
                    MiniToolBarCustomizationState tempCustomizationStateToBeDeleted = customizations.CustomizationStates[SavedCustomizationsSelectedItem.CustomizationName];
                    customizations.CustomizationStates.Remove(tempCustomizationStateToBeDeleted);
                    customizations.CustomizationStates.Add(tempCustomizationState);
                    MiniToolbarCustomizationSerializer.Instance().DeleteMiniToolBarItemState(tempCustomizationStateToBeDeleted.FileName);
                }
                else if (IsNameValid(CustomizationName))
                {
                    MiniToolBarCustomizationState tempCustomizationState = new MiniToolBarCustomizationState();
                    tempCustomizationState.CustomizationName = CustomizationName.Trim();
                    tempCustomizationState.FileName = MiniToolBarCustomizationState.GenerateFileName(CustomizationType);

                    MiniToolbarCustomizationSerializer.Instance().SaveMiniToolBarItemStates(CustomizationType, tempCustomizationState, miniToolBarItemStates);
                    // The record may exist with no named states yet, for example when earlier
                    // applies only stored unnamed items.
                    if (customizations.CustomizationStates == null)
                    {
                        customizations.CustomizationStates = new MiniToolBarCustomizationStates();
                    }

                    customizations.CustomizationStates.Add(tempCustomizationState);
                    customizations.DefaultCustomization = CustomizationName.Trim();
                }
                else
                {
                    // An edited tree no longer matches any saved name, so the default is cleared;
                    // an unedited one keeps the selected name, which is null when nothing is
                    // selected.
                    customizations.MiniToolBarItems = miniToolBarItemStates;
                    customizations.DefaultCustomization = _hasUserDoneAnyChangesToSelectedItemTree ? string.Empty : SavedCustomizationsSelectedItem?.CustomizationName;
                }

                MiniToolbarCustomizationSerializer.Instance().Save(customizations, CustomizationType, true);
            }
            else
            {
                // No stored record yet: a fresh record is built that holds either one named state
                // or only the unnamed items.
                if (IsNameValid(CustomizationName))
                {
                    MiniToolBarCustomizationState tempCustomizationState = new MiniToolBarCustomizationState();
                    tempCustomizationState.CustomizationName = CustomizationName.Trim();
                    tempCustomizationState.FileName = MiniToolBarCustomizationState.GenerateFileName(CustomizationType);

                    MiniToolbarCustomizationSerializer.Instance().SaveMiniToolBarItemStates(CustomizationType, tempCustomizationState, miniToolBarItemStates);
                    MiniToolBarCustomizationStates tempCustomizationStates = new MiniToolBarCustomizationStates();
                    tempCustomizationStates.Add(tempCustomizationState);
                    customizations.CustomizationStates = tempCustomizationStates;
                    customizations.DefaultCustomization = CustomizationName.Trim();
                }
                else
                {
                    customizations.MiniToolBarItems = miniToolBarItemStates;
                    customizations.DefaultCustomization = string.Empty;
                }

                // Both outer paths save with the third argument true, unlike AddCustomization and
                // Delete's first save, which pass false.
                MiniToolbarCustomizationSerializer.Instance().Save(customizations, CustomizationType, true);
            }

            // After applying, the typed name and the edit flag are cleared, but the saved list is
            // not reloaded here.
            CustomizationName = string.Empty;
            _hasUserDoneAnyChangesToSelectedItemTree = false;
        }

        /// <summary>
        /// Gets the MiniToolBarItemStates from the user selection.
        /// </summary>
        /// <returns>Returns the objecct.</returns>
        protected MiniToolBarItemStates GetMiniToolBarItemStatesFromUserSelection()
        {
            // Only user items are recorded; add-in items are skipped, so an add-in command never
            // ends up in a stored layout. The state's row value is the root's Index, and a missing
            // icon is stored as an empty string rather than null.
            MiniToolBarItemStates miniToolBarItemStates = new MiniToolBarItemStates();
            foreach (var rootItem in MiniToolBarItems)
            {
                foreach (MtbTreeItem item in rootItem.Children)
                {
                    if (!item.CurrentItem.IsAddedByAddIn)
                    {
                        MiniToolBarItemState tempMiniToolBarItemState = new MiniToolBarItemState(
                        item.CurrentItem.Name,
                        item.CurrentItem.Category,
                        rootItem.Index,
                        item.CurrentItem.Label,
                        item.CurrentItem.SmallIcon?.ToString() ?? string.Empty);
                        miniToolBarItemStates.Add(tempMiniToolBarItemState);
                    }
                }

            }

            return miniToolBarItemStates;
        }

        /// <summary>
        /// Rebuilds the saved list as the synthetic default entry, with an empty FileName, followed
        /// by every stored state in stored order. It selects the stored default when one is named;
        /// when no record exists at all, it selects the synthetic entry; when a record exists
        /// without states, it leaves the selection as it was.
        /// </summary>
        protected void GetSavedCustomizations()
        {
            MiniToolbarCustomizations miniToolbarCustomizations = MiniToolbarCustomizationSerializer.Instance().GetCustomizations(CustomizationType);

            var tempCustomazationStatesItemSource = new ObservableCollection<MiniToolBarCustomizationState>();

            MiniToolBarCustomizationState defaultCustomization = new MiniToolBarCustomizationState
            {
                CustomizationName = DefaultCustomizationName,
                FileName = string.Empty
            };

            // The synthetic entry is always first, so IsNameValid and the name validation both
            // reject its name as a duplicate.
            tempCustomazationStatesItemSource.Add(defaultCustomization);
            if (miniToolbarCustomizations?.CustomizationStates != null)
            {
                foreach (var item in miniToolbarCustomizations.CustomizationStates)
                {
                    tempCustomazationStatesItemSource.Add(item as MiniToolBarCustomizationState);
                }

                // The collection is built in full before being assigned, so the view sees one
                // change instead of one per item.
                SavedCustomizationsItemsSource = tempCustomazationStatesItemSource;

                if (!string.IsNullOrEmpty(miniToolbarCustomizations.DefaultCustomization))
                {
                    // A stored default that names no listed entry selects nothing, which also
                    // turns Delete off through the setter.
                    SavedCustomizationsSelectedItem = SavedCustomizationsItemsSource.FirstOrDefault(x => x.CustomizationName == miniToolbarCustomizations.DefaultCustomization);
                }
            }
            else
            {
                SavedCustomizationsItemsSource = tempCustomazationStatesItemSource;
                if (miniToolbarCustomizations == null)
                {
                    // Only a missing record selects this entry; a record with a null state list
                    // but no default leaves the current selection untouched.
                    SavedCustomizationsSelectedItem = defaultCustomization;
                }
            }
        }

        /// <summary>
        /// Sets HasUserDoneAnyChangesToSelectedItemTree to true.
        /// </summary>
        protected virtual void SetHasUserDoneAnyChangesToSelectedItemTree()
        {
            // Each tree edit also recomputes Save, which ValidateCanSave allows only for a
            // selected non-default customization.
            _hasUserDoneAnyChangesToSelectedItemTree = true;
            IsSaveCustomizationEnabled = ValidateCanSave();
        }

        /// <summary>
        /// Sets setHasUserDoneAnyChangesToSelectedItemTree to false.
        /// </summary>
        protected virtual void ResetHasUserDoneAnyChangesToSelectedItemTree()
        {
            _hasUserDoneAnyChangesToSelectedItemTree = false;
            // Save is turned off outright instead of recomputed, since nothing has been edited
            // yet.
            IsSaveCustomizationEnabled = false;
        }
        #endregion

        #region CommandGroupsGroup
        /// <summary>
        /// the segment represents the view on the left containing the list of command groups
        /// </summary>
        private int _commandGroupsSelectedIndex = -1;
        public int CommandGroupsSelectedIndex
        {
            // Index into CommandGroupsItemsSource; -1 means nothing is selected.
            get { return _commandGroupsSelectedIndex; }

            set
            {
                // Changing the group clears any message left from the previous action.
                _commandGroupsSelectedIndex = value;
                ResetError();
                OnPropertyChanged("CommandGroupsSelectedIndex");
            }
        }

        /// <summary>
        /// the collection of the command groups - like tab, tabitem etc that is displayed on the left 
        /// </summary>
        private ObservableCollection<string> _commandGroupsItemsSource;
        public ObservableCollection<string> CommandGroupsItemsSource
        {
            get { return _commandGroupsItemsSource; }

            set
            {
                // Assigning the same collection again is ignored, so no change notice is raised
                // for it.
                if (value == _commandGroupsItemsSource)
                    return;

                _commandGroupsItemsSource = value;
                OnPropertyChanged("CommandGroupsItemsSource");
            }
        }

        #region commands
        /// <summary>
        /// Event fired when there is a selection change in the command groups
        /// </summary>
        private ICommand _commandsGroupsSelectionChangedCommand;
        public ICommand CommandsGroupsSelectionChangedCommand
        {
            get
            {
                if (_commandsGroupsSelectionChangedCommand == null)
                {
                    // The can-execute function always returns true; the handler itself checks what
                    // it was given.
                    _commandsGroupsSelectionChangedCommand = new DelegateCommand(CommandGroupSelectionChanged, args => true);
                }

                return _commandsGroupsSelectionChangedCommand;

            }
        }

        /// <summary>
        /// Event fired when the layout of the commands group view is updated
        /// </summary>
        private ICommand _commandsGroupsLayoutUpdatedCommand;
        public ICommand CommandsGroupsLayoutUpdatedCommand
        {
            get
            {
                if (_commandsGroupsLayoutUpdatedCommand == null)
                {
                    _commandsGroupsLayoutUpdatedCommand = new DelegateCommand(CommandGroupLayoutUpdated, args => true);
                }

                return _commandsGroupsLayoutUpdatedCommand;

            }
        }

        /// <summary>
        /// When the layout pass finds no selected group, the first group is chosen, which in turn
        /// lets CommandGroupSelectionChanged fill the command list.
        /// </summary>
        public void CommandGroupLayoutUpdated(object selectedItem)
        {
            if (null == selectedItem)
            {
                CommandGroupsSelectedIndex = 0;
            }
        }
        #endregion

        /// <summary>
        /// Executed when there is a selection change on the command group
        /// </summary>
        /// <param name="obj"></param>
        public void CommandGroupSelectionChanged(object obj)
        {
            // Anything that is not a non-empty string is ignored and leaves the command list as it
            // is.
            var selectedItem = obj as String;
            if (string.IsNullOrEmpty(selectedItem))
            {
                return;
            }

            // Choosing a separator sends the selection back to the first group instead of showing
            // an empty list.
            if (selectedItem == ComboItemSeperator)
            {
                CommandGroupsSelectedIndex = 0;
                return;
            }

            // Ribbon groups are checked first, so if a name is both a ribbon group and a tab, the
            // ribbon group's commands are shown. Each ribbon command is wrapped in a new
            // MiniToolBarItem together with its source element.
            if (RibbonCommandCollection.GroupDictionary.ContainsKey(selectedItem))
            {
                var groupCommands = RibbonCommandCollection.GroupDictionary[selectedItem];

                if (groupCommands != null)
                {
                    ObservableCollection<MiniToolBarItem> availableCommandsListBoxItems = new ObservableCollection<MiniToolBarItem>();

                    foreach (var item in groupCommands.Keys)
                    {
                        // The cast gives null if a key is not a TeltaTroCommand.
                        availableCommandsListBoxItems.Add(new MiniToolBarItem(item as TeltaTroCommand, groupCommands[item].SourceElement));
                    }

                    // A new collection is assigned each time rather than filling the old one in
                    // place.
                    AvailableCommandsListBoxItems = availableCommandsListBoxItems;

                }
            }
            else if (GroupDictionary.ContainsKey(selectedItem))
            {
                // Tab and contextual tab groups already hold MiniToolBarItem lists, so their items
                // are copied as they are.
                var ls = GroupDictionary[selectedItem];
                if (ls != null)
                {
                    ObservableCollection<MiniToolBarItem> availableCommandsListBoxItems = new ObservableCollection<MiniToolBarItem>();

                    foreach (var item in ls)
                    {
                        availableCommandsListBoxItems.Add(item);
                    }

                    AvailableCommandsListBoxItems = availableCommandsListBoxItems;
                }
            }
            else
            {
                // A name found in neither dictionary empties the command list.
                AvailableCommandsListBoxItems = null;
            }
        }
        #endregion

        #region SavedCustomizationsItemsSource
        /// <summary>
        /// the selected saved customization
        /// </summary>
        private MiniToolBarCustomizationState _savedCustomizationsSelectedItem;
        public MiniToolBarCustomizationState SavedCustomizationsSelectedItem
        {
            get { return _savedCustomizationsSelectedItem; }

            set
            {
                _savedCustomizationsSelectedItem = value;

                if (value != null)
                {
                    // The synthetic default entry can never be deleted, so Delete stays off when
                    // it is selected; every other entry enables it.
                    IsDeleteEnabled = value.CustomizationName != DefaultCustomizationName;
                }
                else
                {
                    IsDeleteEnabled = false;
                }

                // The error is cleared on every assignment, including the ones made by Init and
                // after saving.
                ResetError();
                OnPropertyChanged("SavedCustomizationsSelectedItem");
            }
        }

        /// <summary>
        /// the collection of the saved customizations, starting with the default one
        /// </summary>
        private ObservableCollection<MiniToolBarCustomizationState> _savedCustomizationsItemsSource;
        public ObservableCollection<MiniToolBarCustomizationState> SavedCustomizationsItemsSource
        {
            get { return _savedCustomizationsItemsSource; }

            set
            {
                // Reassigning the same collection is ignored and raises no change notice.
                if (value == _savedCustomizationsItemsSource)
                    return;

                _savedCustomizationsItemsSource = value;
                OnPropertyChanged("SavedCustomizationsItemsSource");
            }
        }

        #region commands
        /// <summary>
        /// Event fired when there is a selection change in the saved customizations
        /// </summary>
        private ICommand _savedCustomizationsSelectionChangedCommand;
        public ICommand SavedCustomizationsSelectionChangedCommand
        {
            get
            {
                if (_savedCustomizationsSelectionChangedCommand == null)
                {
                    _savedCustomizationsSelectionChangedCommand = new DelegateCommand(SavedCustomizationsSelectionChanged, args => true);
                }

                return _savedCustomizationsSelectionChangedCommand;

            }
        }

        /// <summary>
        /// Executed when there is a selection change on the saved customizations
        /// </summary>
        /// <param name="obj"></param>
        public void SavedCustomizationsSelectionChanged(object obj)
        {
            // Unlike the property setter, this handler loads the chosen layout into the tree: the
            // synthetic default entry loads the default items, any other entry loads from its
            // state file.
            var selectedItem = obj as MiniToolBarCustomizationState;
            if (selectedItem != null)
            {
                _hasSelectedCustomizationSelectionChanged = true;
                // A typed name is dropped when a layout is picked, so ApplyCustomization
                // afterwards works on the picked entry.
                CustomizationName = string.Empty;

                if (selectedItem.CustomizationName == DefaultCustomizationName)
                {
                    GetDefaultMinToolbarItems();
                    IsDeleteEnabled = false;
                }
                else
                {
                    GetMiniToolBarItemsFromCustomization(selectedItem.FileName);
                    IsDeleteEnabled = true;
                }

                // A freshly loaded layout counts as unedited, so Save stays off until the user
                // changes the tree.
                ResetHasUserDoneAnyChangesToSelectedItemTree();
            }
        }

        /// <summary>
        /// Event fired when the layout of the saved customizations view is updated
        /// </summary>
        private ICommand _savedCustomizationsLayoutUpdatedCommand;
        public ICommand SavedCustomizationsLayoutUpdatedCommand
        {
            get
            {
                if (_savedCustomizationsLayoutUpdatedCommand == null)
                {
                    _savedCustomizationsLayoutUpdatedCommand = new DelegateCommand(SavedCustomizationsLayoutUpdated, args => true);
                }

                return _savedCustomizationsLayoutUpdatedCommand;

            }
        }

        /// <summary>
        /// Bound to the layout update of the saved list; it takes no action.
        /// </summary>
        public void SavedCustomizationsLayoutUpdated(object selectedItem)
        {
        }
        #endregion
        #endregion

        #region AvailableCommandsListBoxItems
        /// <summary>
        /// the segment that represents the list of commands available - like the one in a listview
        /// </summary>
        private ObservableCollection<MiniToolBarItem> _availableCommandsListBoxItems;
        public ObservableCollection<MiniToolBarItem> AvailableCommandsListBoxItems
        {
            get { return _availableCommandsListBoxItems; }
            set
            {
                // No equality check is made here, so every assignment, even of the same
                // collection, raises a change notice.
                _availableCommandsListBoxItems = value;
                OnPropertyChanged("AvailableCommandsListBoxItems");
            }
        }

        /// <summary>
        /// Sets the selected item of the available commands listbox.
        /// </summary>
        private MiniToolBarItem _selectedListBoxItem;
        public MiniToolBarItem SelectedListBoxItem
        {
            get { return _selectedListBoxItem; }
            set
            {
                _selectedListBoxItem = value;
                ResetError();
                OnPropertyChanged("SelectedListBoxItem");
                // Add is only offered when a command is picked and a row root is selected in the
                // tree; a selected child leaves it off.
                AddEnabled = value != null && SelectedTreeItem != null && SelectedTreeItem.IsRoot;
            }
        }

        /// <summary>
        /// Sets the selected item index of the available commands listbox.
        /// </summary>
        private int _availableCommandsListBoxSelectedIndex = -1;
        public int AvailableCommandsListBoxSelectedIndex
        {
            get { return _availableCommandsListBoxSelectedIndex; }
            set
            {
                // AddMiniToolBarItem steps this forward after each add so repeated adds walk down
                // the list.
                _availableCommandsListBoxSelectedIndex = value;
                OnPropertyChanged("AvailableCommandsListBoxSelectedIndex");
            }
        }
        #endregion

        #region AddToFirstRow
        /// <summary>
        /// Creates the base groups.
        /// </summary>
        /// <returns>Returns the obserrvable collection.</returns>
        protected ObservableCollection<string> CreateBaseGroups()
        {
            // The dictionary is replaced rather than cleared, so each call starts empty.
            // Dictionary.Add throws if a contextual tab name repeats a tab name, since both go
            // into this one dictionary.
            GroupDictionary = new Dictionary<string, List<MiniToolBarItem>>();
            ObservableCollection<string> groupList = new ObservableCollection<string>();

            // The list is laid out as ribbon groups, a separator, tabs, a second separator, then
            // contextual tabs; ribbon groups are not added to GroupDictionary because the lookup
            // reads them from RibbonCommandCollection directly.
            foreach (var item in RibbonCommandCollection.GroupDictionary.Keys)
            {
                groupList.Add(item);
            }

            groupList.Add(ComboItemSeperator);

            Dictionary<string, List<MiniToolBarItem>> tabItems = RibbonCommandCollection.TabItems;
            foreach (var item in tabItems.Keys)
            {
                groupList.Add(item);
                GroupDictionary.Add(item, tabItems[item]);
            }

            groupList.Add(ComboItemSeperator);

            Dictionary<string, List<MiniToolBarItem>> contextualItems = RibbonCommandCollection.ContextualTabItems;
            foreach (var item in contextualItems.Keys)
            {
                groupList.Add(item);
                GroupDictionary.Add(item, contextualItems[item]);
            }

            return groupList;
        }

        /// <summary>
        /// Creates the command groups.
        /// </summary>
        protected virtual void CreateGroups()
        {
            // Derived types can override this to add or change entries before the list is
            // assigned.
            ObservableCollection<string> groupList = CreateBaseGroups();

            CommandGroupsItemsSource = groupList;
        }

        
        /// <summary>
        /// Loads the default minitoolbar items into the custom tree.
        /// </summary>
        protected abstract void GetDefaultMinToolbarItems();

        /// <summary>
        /// Loads the items that are currently shown in the Minitoolbar into the custom tree.
        /// </summary>
        protected abstract void GetPresentMiniToolbarItems();

        /// <summary>
        /// Get the customized custom groups using the filename.
        /// </summary>
        /// <param name="fileName">file name to be retrieved from.</param>
        protected abstract void GetMiniToolBarItemsFromCustomization(string fileName);

        /// <summary>
        /// Gets or sets the header to add to the first row.
        /// </summary>
        private string _addToFirstRowHeader = Properties.Resources.MinitoolbarCustomization_FirstListMenuHeader;
        public string AddToFirstRowHeader
        {
            get { return _addToFirstRowHeader; }
            set
            {
                // Setting it raises no change notice, so the view only sees a new value when it
                // reads the property again.
                _addToFirstRowHeader = value;
            }
        }

        #region AddToFirstRowCommand
        /// <summary>
        /// First Row Addition Command.
        /// </summary>
        private ICommand _addToFirstRowCommand;
        public ICommand AddToFirstRowCommand
        {
            get
            {
                if (_addToFirstRowCommand == null)
                {
                    // The handler reads SelectedListBoxItem rather than its argument.
                    _addToFirstRowCommand = new DelegateCommand(AddToFirstRow, o => true);
                }

                return _addToFirstRowCommand;
            }
        }

        /// <summary>
        /// Adds the miniToolBarItem to first row of the custom tree.
        /// </summary>
        /// <param name="selectedListItem"> MiniToolbar item selected by user.</param>
        protected virtual void AddToFirstRow(object selectedListItem)
        {
            // The command parameter is ignored; the list selection is what gets added.
            MiniToolBarItem miniToolBarItem = SelectedListBoxItem;
            if (miniToolBarItem == null)
            {
                ErrorText = Properties.Resources.MinitoolbarCustomization_NoSelection_Error;
                return;
            }

            // The duplicate check covers both rows, so a command can appear in the layout at most
            // once. For example, adding "Bold" while the second row holds it shows "Bold" followed
            // by the item-exists text.
            if (SelectedItemTreeItemsSource[0].Contains(miniToolBarItem) || SelectedItemTreeItemsSource[1].Contains(miniToolBarItem))
            {
                ErrorText = miniToolBarItem.Label + " " + Properties.Resources.MinitoolbarCustomization_ItemExists_Label;
                return;
            }

            ResetError();

            // Picks where to insert: no tree selection or the second row's root falls back to the
            // first row's root; a selected child in the second row is deselected and the first
            // row's root used instead; a first-row child or the first row's root stays as it is.
            MtbTreeItem referenceTreeItem = SelectedTreeItem;
            if (referenceTreeItem == null)
            {
                referenceTreeItem = SelectedItemTreeItemsSource[0];
            }
            else if (referenceTreeItem.IsRoot && referenceTreeItem.Index != 0)
            {
                referenceTreeItem = SelectedItemTreeItemsSource[0];
            }
            else if (!referenceTreeItem.IsRoot && !SelectedItemTreeItemsSource[0].Contains(referenceTreeItem))
            {
                referenceTreeItem.IsSelected = false;
                referenceTreeItem = SelectedItemTreeItemsSource[0];
            }

            AddMiniToolBarItem(miniToolBarItem, referenceTreeItem);
        }

        /// <summary>
        /// Inserts one command relative to referenceTreeItem, using one of three cases: a root puts
        /// the new item at the top of that row, an add-in child puts it at the row's insert index,
        /// and a user child puts it right after that child. In every case the new item ends up
        /// selected and the edit flag is set.
        /// </summary>
        private void AddMiniToolBarItem(MiniToolBarItem miniToolBarItem, MtbTreeItem referenceTreeItem)
        {
            if (referenceTreeItem.IsRoot)
            {
                // Root case: the new item takes Index 0 and each existing child shifts by one. For
                // example, children A(0), B(1) become New(0), A(1), B(2).
                MtbTreeItem selectedRootItem = SelectedItemTreeItemsSource[referenceTreeItem.Index];
                ObservableCollection<MtbTreeItem> children = selectedRootItem.Children;
                ObservableCollection<MtbTreeItem> newItems = new ObservableCollection<MtbTreeItem>();
                MtbTreeItem item = new MtbTreeItem(miniToolBarItem.Label, miniToolBarItem) { Index = 0, MenuItemHeader = referenceTreeItem.Index == 0 ? Properties.Resources.MinitoolbarCustomization_FirstRowMenuHeader : Properties.Resources.MinitoolbarCustomization_SecondRowMenuHeader };
                item.IsSelected = true;

                newItems.Add(item);

                if (referenceTreeItem.Index == 0)
                {
                    // One more user item in the row moves its insert position along by one.
                    FirstRowInsertIndex++;
                }
                else
                {
                    SecondRowInsertIndex++;
                }

                for (int i = 0; i < children.Count; i++)
                {
                    MtbTreeItem mitTreeItem = children[i];
                    mitTreeItem.Index += 1;
                    newItems.Add(mitTreeItem);
                }

                // Assigning the rebuilt collection replaces the row's children in one step.
                selectedRootItem.Children = newItems;
            }
            else if (referenceTreeItem.CurrentItem.IsAddedByAddIn)
            {
                // Selected item By User is added by AddIn, So add new Item just before it ( based on its root i.e First Row or Second Row)
                int selctionTreeItemRootIndex = 0;//First Row

                // The row is found by checking whether the second row contains the referenced
                // command; anything else is treated as first row.
                if (SelectedItemTreeItemsSource[1].Contains(referenceTreeItem.CurrentItem))
                {
                    selctionTreeItemRootIndex = 1; //Second Row
                }

                MtbTreeItem selectedRootItem = SelectedItemTreeItemsSource[selctionTreeItemRootIndex];
                ObservableCollection<MtbTreeItem> children = selectedRootItem.Children;
                if (selctionTreeItemRootIndex == 0)
                {
                    // The post-increment gives the new item the old insert index and leaves the
                    // counter one higher, so counter - 1 points back at it. For example, with
                    // FirstRowInsertIndex 2 the item is inserted at 2 with Index 2, the counter
                    // becomes 3, and children[2] is selected.
                    children.Insert(FirstRowInsertIndex, new MtbTreeItem(miniToolBarItem.Label, miniToolBarItem) { Index = FirstRowInsertIndex++, MenuItemHeader = Properties.Resources.MinitoolbarCustomization_FirstRowMenuHeader });
                    children[FirstRowInsertIndex - 1].IsSelected = true;
                }
                else
                {
                    children.Insert(SecondRowInsertIndex, new MtbTreeItem(miniToolBarItem.Label, miniToolBarItem) { Index = SecondRowInsertIndex++, MenuItemHeader = Properties.Resources.MinitoolbarCustomization_SecondRowMenuHeader });
                    children[SecondRowInsertIndex - 1].IsSelected = true;
                }

                selectedRootItem.Children = children;
            }
            else
            {
                int selctionTreeItemRootIndex = 0; //First Row
                // User-child case: the row is rebuilt with the reference kept at its place and the
                // new item right after it. For example, A(0), B(1), C(2) with B as reference
                // become A(0), B(1), New(2), C(3).
                if (SelectedItemTreeItemsSource[1].Contains(referenceTreeItem.CurrentItem))
                {
                    selctionTreeItemRootIndex = 1; //Second Row
                }
                MtbTreeItem selectedRootItem = SelectedItemTreeItemsSource[selctionTreeItemRootIndex];
                ObservableCollection<MtbTreeItem> children = selectedRootItem.Children;
                ObservableCollection<MtbTreeItem> newItems = new ObservableCollection<MtbTreeItem>();
                for (int i = 0; i < children.Count; i++)
                {
                    if (i < referenceTreeItem.Index)
                    {
                        MtbTreeItem mitTreeItem = children[i];
                        newItems.Add(mitTreeItem);
                    }

                    if (i == referenceTreeItem.Index)
                    {
                        // The reference is replaced by a clone in the rebuilt row, so the original
                        // object no longer sits in the tree after this.
                        MtbTreeItem mitTreeItem = children[i].Clone();
                        mitTreeItem.Index = i;
                        newItems.Add(mitTreeItem);
                        MtbTreeItem item = new MtbTreeItem(miniToolBarItem.Label, miniToolBarItem) { Index = i + 1, MenuItemHeader = selctionTreeItemRootIndex == 0 ? Properties.Resources.MinitoolbarCustomization_FirstRowMenuHeader : Properties.Resources.MinitoolbarCustomization_SecondRowMenuHeader };
                        item.IsSelected = true;
                        newItems.Add(item);
                    }

                    if (i > referenceTreeItem.Index)
                    {
                        MtbTreeItem mitTreeItem = children[i];
                        mitTreeItem.Index = i + 1;
                        newItems.Add(mitTreeItem);
                    }
                }

                // As in the root case, the row gains one user item, so its insert position moves
                // by one.
                if (selctionTreeItemRootIndex == 0)
                {
                    FirstRowInsertIndex++;
                }
                else
                {
                    SecondRowInsertIndex++;
                }

                selectedRootItem.Children = newItems;
            }

            // Moving the list selection on lets the user add several consecutive commands by
            // pressing Add repeatedly; at the last item it stays put.
            if (AvailableCommandsListBoxSelectedIndex < (AvailableCommandsListBoxItems.Count - 1))
            {
                AvailableCommandsListBoxSelectedIndex += 1;
            }

            // Marks the tree as edited, which recomputes whether Save may be enabled.
            SetHasUserDoneAnyChangesToSelectedItemTree();
        }
        #endregion
        #endregion

        #region AddToSecondRow
        /// <summary>
        /// Gets or sets the text to display in the Second menuitem.
        /// </summary>
        private string _addToSecondRowHeader = Properties.Resources.MinitoolbarCustomization_SecondListMenuHeader;

        public string AddToSecondRowHeader
        {
            get { return _addToSecondRowHeader; }
            set
            {
                // Like AddToFirstRowHeader, setting this raises no change notice.
                _addToSecondRowHeader = value;
            }
        }

        #region AddToSecondRowCommand
        private ICommand _addToSecondRowCommand;

        public ICommand AddToSecondRowCommand
        {
            get
            {
                if (_addToSecondRowCommand == null)
                {
                    _addToSecondRowCommand = new DelegateCommand(AddToSecondRow, o => true);
                }

                return _addToSecondRowCommand;
            }
        }

        /// <summary>
        /// Adds the miniToolBarItem to second row of the custom tree.
        /// </summary>
        /// <param name="selectedListItem"> MiniToolbar item selected by user.</param>
        protected virtual void AddToSecondRow(object selectedListItem)
        {
            // Same checks as AddToFirstRow: a command must be picked and must not already be in
            // either row.
            MiniToolBarItem miniToolBarItem = SelectedListBoxItem;
            if (miniToolBarItem == null)
            {
                ErrorText = Properties.Resources.MinitoolbarCustomization_NoSelection_Error;
                return;
            }

            if (SelectedItemTreeItemsSource[0].Contains(miniToolBarItem) || SelectedItemTreeItemsSource[1].Contains(miniToolBarItem))
            {
                ErrorText = miniToolBarItem.Label + " " + Properties.Resources.MinitoolbarCustomization_ItemExists_Label;
                return;
            }

            ResetError();

            // Mirror of the first-row choice: no selection or the first row's root falls back to
            // the second row's root, a first-row child is deselected, and a second-row child or
            // the second row's root stays.
            MtbTreeItem referenceTreeItem = SelectedTreeItem;
            if (referenceTreeItem == null)
            {
                referenceTreeItem = SelectedItemTreeItemsSource[1];
            }
            else if (referenceTreeItem.IsRoot && referenceTreeItem.Index != 1)
            {
                referenceTreeItem = SelectedItemTreeItemsSource[1];
            }
            else if (!referenceTreeItem.IsRoot && !SelectedItemTreeItemsSource[1].Contains(referenceTreeItem))
            {
                referenceTreeItem.IsSelected = false;
                referenceTreeItem = SelectedItemTreeItemsSource[1];
            }

            AddMiniToolBarItem(miniToolBarItem, referenceTreeItem);
        }
        #endregion
        #endregion

        #region TreeViewGroup
        /// <summary>
        /// the segment represents the view on the top right that represents the custom minitoolbar tree - the second row view might not be visible if the command was not added yet
        /// </summary>

        private MtbTreeItem _selectedTreeItem;
        public MtbTreeItem SelectedTreeItem
        {
            get { return _selectedTreeItem; }
            set
            {
                _selectedTreeItem = value;
                OnPropertyChanged("SelectedTreeItem");
                // Every selection change recomputes all four tree button states at once. Remove is
                // never offered for a root or an add-in item.
                AddEnabled = SelectedListBoxItem != null && _selectedTreeItem != null && _selectedTreeItem.IsRoot;
                RemoveEnabled = _selectedTreeItem != null && !_selectedTreeItem.IsRoot && !_selectedTreeItem.CurrentItem.IsAddedByAddIn;
                MoveUpEnabled = CanMoveUp(_selectedTreeItem);
                MoveDownEnabled = CanMoveDown(_selectedTreeItem);

            }
        }

        /// <summary>
        /// sets the items source of the tree view
        /// </summary>
        private ObservableCollection<MtbTreeItem> _selectedItemTreeItemsSource = new ObservableCollection<MtbTreeItem>();
        public ObservableCollection<MtbTreeItem> SelectedItemTreeItemsSource
        {
            get { return _selectedItemTreeItemsSource; }
            set
            {
                // Replacing the whole tree raises a notice but does not touch the insert counters
                // or SelectedTreeItem.
                _selectedItemTreeItemsSource = value;
                OnPropertyChanged("SelectedItemTreeItemsSource");
            }
        }

        #region TreeViewSelectionChangedCommand

        private DelegateCommand _treeViewSelectionChangedCommand;
        public DelegateCommand TreeViewSelectionChangedCommand
        {
            get
            {
                if (_treeViewSelectionChangedCommand == null)
                {
                    _treeViewSelectionChangedCommand = new DelegateCommand(TreeViewSelectionChanged, args => true);
                }
                return _treeViewSelectionChangedCommand;
            }
        }

        protected virtual void TreeViewSelectionChanged(object obj)
        {
            // Clears any old message before the setter recomputes the button states.
            ResetError();
            SelectedTreeItem = obj as MtbTreeItem;
        }
        #endregion
        #endregion

        #region AddGroup

        /// <summary>
        /// sets and gets if the child items can be added to the parent items
        /// </summary>
        private bool _addEnabled;

        public bool AddEnabled
        {
            get { return _addEnabled; }
            set
            {
                _addEnabled = value;
                OnPropertyChanged("AddEnabled");
            }
        }

        #region AddCommand

        private ICommand _addCommand;

        public ICommand AddCommand
        {
            get
            {
                if (_addCommand == null)
                {
                    _addCommand = new DelegateCommand(Add, o => true);
                }

                return _addCommand;
            }
        }

        protected virtual void Add(object selectedListItem)
        {
            // The parameter is ignored here too; the list selection is what gets added.
            MiniToolBarItem miniToolBarItem = SelectedListBoxItem;
            if (miniToolBarItem == null)
            {
                ErrorText = Properties.Resources.MinitoolbarCustomization_NoSelection_Error;
                return;
            }

            // CanAdd sets its own error message on failure, so this returns without setting one.
            if (!CanAdd(miniToolBarItem))
            {
                return;
            }

            MtbTreeItem item = SelectedTreeItem;
            // This null check repeats one CanAdd already makes, so it only matters if a derived
            // CanAdd skips that check.
            if (item == null)
            {
                return;
            }

            ResetError();

            // Unlike the row commands, the tree selection is used as it stands, so a selected
            // child puts the item right after it and a selected root at that row's top.
            AddMiniToolBarItem(miniToolBarItem, item);
        }

        /// <summary>
        /// Determines whether the specified items can add.
        /// </summary>
        /// <param name="item">The item to be added.</param>
        /// <returns> Whether the item can be added.</returns>
        protected virtual bool CanAdd(MiniToolBarItem item)
        {
            // Clears any old message first, so a passing check leaves no error on screen.
            ResetError();

            if (SelectedTreeItem == null)
            {
                ErrorText = Properties.Resources.MinitoolbarCustomization_SelectRow_Label;
                return false;
            }

            if (SelectedTreeItem == null)
            {
                return true;
            }

            // Same duplicate rule as the row commands: a command already in either row is refused
            // with its label in the message.
            if (SelectedItemTreeItemsSource[0].Contains(item) || SelectedItemTreeItemsSource[1].Contains(item))
            {
                ErrorText = item.Label + " " + Properties.Resources.MinitoolbarCustomization_ItemExists_Label;
                return false;
            }

            return true;
        }
        #endregion
        #endregion

        #region RemoveGroup
        /// <summary>
        /// sets and gets if the child items can be removed from the parent items
        /// </summary>
        private bool _removeEnabled;
        public bool RemoveEnabled
        {
            get { return _removeEnabled; }
            set
            {
                _removeEnabled = value;
                OnPropertyChanged("RemoveEnabled");
            }
        }

        #region RemoveCommand

        private ICommand _removeCommand;

        public ICommand RemoveCommand
        {
            get { return _removeCommand ?? (_removeCommand = new DelegateCommand(Remove, o => true)); }
        }

        /// <summary>
        /// Removes a user child from its row. Roots are ignored without a message, and add-in
        /// children are refused with one.
        /// </summary>
        private void Remove(object selectedTreeItem)
        {
            MtbTreeItem mtbTreeItem = selectedTreeItem as MtbTreeItem;
            if (mtbTreeItem != null && !mtbTreeItem.IsRoot)
            {
                ResetError();

                // check it is not from an add-in
                if (mtbTreeItem.CurrentItem.IsAddedByAddIn)
                {
                    ErrorText = mtbTreeItem.CurrentItem.Label + " " + Properties.Resources.MinitoolbarCustomization_AddIn_Label;
                    return;
                }

                // A child not found in the first row is taken to be in the second.
                int rootIndex = 1;
                if (SelectedItemTreeItemsSource[0].Contains(mtbTreeItem))
                {
                    rootIndex = 0;
                }

                int treeItemIndex = mtbTreeItem.Index;

                ObservableCollection<MtbTreeItem> treeItemChildren = SelectedItemTreeItemsSource[rootIndex].Children;
                // Items from the removed position on each drop one in Index before the removal, so
                // the ones after it end up matching their new positions. For example, A(0), B(1),
                // C(2) with B removed leave A(0), C(1).
                for (int i = treeItemIndex; i < SelectedItemTreeItemsSource[rootIndex].Children.Count; i++)
                {
                    treeItemChildren[i].Index = i - 1;
                }

                treeItemChildren.RemoveAt(treeItemIndex);
                SelectedItemTreeItemsSource[rootIndex].Children = treeItemChildren;

                if (rootIndex == 0)
                {
                    // After the counter drops, the neighbour before the removed spot is selected
                    // if it is still among the user items, otherwise the last user item. For
                    // example, removing B from A, B, C with counter 3 leaves counter 2 and selects
                    // A.
                    FirstRowInsertIndex--;

                    if (treeItemIndex > 0 && treeItemIndex < FirstRowInsertIndex)
                    {
                        SelectedItemTreeItemsSource[0].Children[treeItemIndex - 1].IsSelected = true;
                    }
                    else if (FirstRowInsertIndex > 0)
                    {
                        SelectedItemTreeItemsSource[0].Children[FirstRowInsertIndex - 1].IsSelected = true;
                    }
                }
                else
                {
                    SecondRowInsertIndex--;

                    if (treeItemIndex > 0 && treeItemIndex < SecondRowInsertIndex)
                    {
                        SelectedItemTreeItemsSource[1].Children[treeItemIndex - 1].IsSelected = true;
                    }
                    else if (SecondRowInsertIndex > 0)
                    {
                        SelectedItemTreeItemsSource[1].Children[SecondRowInsertIndex - 1].IsSelected = true;
                    }
                }

                SetHasUserDoneAnyChangesToSelectedItemTree();
            }
        }
        #endregion
        #endregion

        #region AddCustomizationGroup

        /// <summary>
        /// the segment represents the view_bottom right containing a text field for the user to enter a customization name and a button to add this
        /// </summary>
        private string _customizationName = string.Empty;
        public string CustomizationName
        {
            get { return _customizationName; }
            set
            {
                // Each keystroke rechecks the name, turning Add on or off through IsNameValid.
                _customizationName = value;
                OnPropertyChanged("CustomizationName");
                IsAddCustomizationEnabled = ValidateCanAdd();
            }
        }

        /// <summary>
        /// sets and gets if the entered customization name has an error
        /// </summary>
        private bool _customizationNameHasError;

        public bool CustomizationNameHasError
        {
            get { return _customizationNameHasError; }
            set
            {
                // The view reports binding validation errors through this property. An error
                // disables both Add and Save, and clearing it leaves each to its own check.
                _customizationNameHasError = value;
                OnPropertyChanged("CustomizationNameHasError");
                // An error disables both Add and Save, and clearing it hands each back to its own
                // check.
                IsAddCustomizationEnabled = !value && ValidateCanAdd();
                IsSaveCustomizationEnabled = !value && ValidateCanSave();
            }
        }

        /// <summary>
        /// sets and gets if the Add customization button is to be enabled or disabled
        /// </summary>
        private bool _isAddEnabled;
        public bool IsAddCustomizationEnabled
        {
            get { return _isAddEnabled; }
            set
            {
                // The field name differs from the property; it backs the Add-customization button,
                // not the tree's AddEnabled.
                _isAddEnabled = value;
                OnPropertyChanged("IsAddCustomizationEnabled");
            }
        }

        #region AddCustomizationCommand
        private ICommand _addCustomizationCommand;
        public ICommand AddCustomizationCommand
        {
            get { return _addCustomizationCommand ?? (_addCustomizationCommand = new DelegateCommand(AddCustomization, o => true)); }
        }

        /// <summary>
        /// checks if the entered name is valid
        /// </summary>
        protected bool ValidateCanAdd()
        {
            // Only the name is checked; the tree contents do not affect whether Add is enabled.
            return IsNameValid(CustomizationName);
        }

        /// <summary>
        /// Stores the current tree as a new named customization. The state file is written first,
        /// then the entry joins the stored record, the saved list is reloaded and the new entry
        /// selected. It does not call IsNameValid itself; it runs with whatever name is in the box.
        /// </summary>
        protected void AddCustomization(object parameter)
        {
            // The name is trimmed here and the trimmed value is used both for storing and for
            // reselecting it below.
            string customizationName = CustomizationName.Trim();

            MiniToolBarItemStates miniToolBarItemStates = GetMiniToolBarItemStatesFromUserSelection();

            MiniToolBarCustomizationState tempCustomizationState = new MiniToolBarCustomizationState();
            tempCustomizationState.CustomizationName = customizationName;
            tempCustomizationState.FileName = MiniToolBarCustomizationState.GenerateFileName(CustomizationType);

            MiniToolbarCustomizationSerializer.Instance().SaveMiniToolBarItemStates(CustomizationType, tempCustomizationState, miniToolBarItemStates);

            MiniToolbarCustomizations miniToolbarCustomizations = new MiniToolbarCustomizations();
            if (MiniToolbarCustomizationSerializer.HasCustomization(CustomizationType))
            {
                miniToolbarCustomizations = MiniToolbarCustomizationSerializer.Instance().GetCustomizations(CustomizationType);

                // An existing record without named states gets a new state list holding just this
                // entry.
                if (miniToolbarCustomizations.CustomizationStates == null)
                {
                    MiniToolBarCustomizationStates tempCustomizationStates = new MiniToolBarCustomizationStates();
                    tempCustomizationStates.Add(tempCustomizationState);
                    miniToolbarCustomizations.CustomizationStates = tempCustomizationStates;
                }
                else
                {
                    miniToolbarCustomizations.CustomizationStates.Add(tempCustomizationState);
                }
            }
            else
            {
                MiniToolBarCustomizationStates tempCustomizationStates = new MiniToolBarCustomizationStates();
                tempCustomizationStates.Add(tempCustomizationState);
                miniToolbarCustomizations.CustomizationStates = tempCustomizationStates;
                // A first-ever record names the synthetic default as its default, so adding a
                // customization does not make it active.
                miniToolbarCustomizations.DefaultCustomization = DefaultCustomizationName;
            }

            // Passing false here, unlike ApplyCustomization, which passes true.
            MiniToolbarCustomizationSerializer.Instance().Save(miniToolbarCustomizations, CustomizationType, false);
            GetSavedCustomizations();
            // Selecting through the setter does not load the tree, but the tree already holds what
            // was just stored.
            SavedCustomizationsSelectedItem = SavedCustomizationsItemsSource.FirstOrDefault(item => item.CustomizationName == customizationName);
            CustomizationName = string.Empty;
        }
        #endregion
        #endregion

        #region save
        /// <summary>
        /// sets and gets if the Save customization button is to be enabled or disabled
        /// </summary>
        private bool _isSaveEnabled;
        public bool IsSaveCustomizationEnabled
        {
            get { return _isSaveEnabled; }
            set
            {
                _isSaveEnabled = value;
                OnPropertyChanged("IsSaveCustomizationEnabled");
            }
        }

        #region SaveCommand
        /// <summary>
        /// Handles the save command for the Minitoolbar customization menu..
        /// </summary>
        private ICommand _saveCommand;
        public ICommand SaveCommand
        {
            get { return _saveCommand ?? (_saveCommand = new DelegateCommand(Update, o => true)); }
        }

        /// <summary>
        /// Save needs a selected entry that is not the synthetic default and an edited tree. For
        /// example, with "Edit Tools" selected and one item moved, it returns true; with the
        /// default entry selected it is false whatever was edited.
        /// </summary>
        protected bool ValidateCanSave()
        {
            bool result = false;
            if (null != SavedCustomizationsSelectedItem)
            {
                result = SavedCustomizationsSelectedItem.CustomizationName != DefaultCustomizationName;
                if (result == true)
                {
                    result = _hasUserDoneAnyChangesToSelectedItemTree;
                }
            }

            return result;
        }

        /// <summary>
        /// Overwrites the selected customization with the current tree. It expects a selection and
        /// a stored entry of that name; ValidateCanSave keeps Save enabled only for a non-default
        /// selection.
        /// </summary>
        protected void Update(object parameter)
        {
            bool updateDefaultCustomization = false;
            string customizationName = SavedCustomizationsSelectedItem.CustomizationName;
            MiniToolBarItemStates miniToolBarItemStates = GetMiniToolBarItemStatesFromUserSelection();
            MiniToolBarCustomizationState existingMatchingCustomizationState = new MiniToolBarCustomizationState();
            existingMatchingCustomizationState.CustomizationName = customizationName;
            // Despite the name, this is a new state object with a fresh file name, written before
            // the old file is removed.
            existingMatchingCustomizationState.FileName = MiniToolBarCustomizationState.GenerateFileName(CustomizationType);

            MiniToolbarCustomizationSerializer.Instance().SaveMiniToolBarItemStates(CustomizationType, existingMatchingCustomizationState, miniToolBarItemStates);

            MiniToolbarCustomizations miniToolbarCustomizations = MiniToolbarCustomizationSerializer.Instance().GetCustomizations(CustomizationType);

            // Whether the overwritten entry was the default decides the third argument of Save
            // below.
            if (miniToolbarCustomizations.DefaultCustomization == customizationName)
            {
                updateDefaultCustomization = true;
            }

            // The old entry is found by name, kept so its FileName is still known, and swapped for
            // the new one in the list.
            MiniToolBarCustomizationState tempCustomizationStateToBeDeleted = miniToolbarCustomizations.CustomizationStates[SavedCustomizationsSelectedItem.CustomizationName];
            miniToolbarCustomizations.CustomizationStates.Remove(tempCustomizationStateToBeDeleted);
            miniToolbarCustomizations.CustomizationStates.Add(existingMatchingCustomizationState);

            MiniToolbarCustomizationSerializer.Instance().Save(miniToolbarCustomizations, CustomizationType, updateDefaultCustomization);
            // The old state file is deleted only after the record no longer refers to it.
            MiniToolbarCustomizationSerializer.Instance().DeleteMiniToolBarItemState(tempCustomizationStateToBeDeleted.FileName);
            GetSavedCustomizations();
            // Reselecting by name picks the newly written entry from the reloaded list.
            SavedCustomizationsSelectedItem = SavedCustomizationsItemsSource.FirstOrDefault(item => item.CustomizationName == customizationName);
            // The tree now matches what is stored, so it counts as unedited and Save turns off.
            ResetHasUserDoneAnyChangesToSelectedItemTree();
        }
        #endregion
        #endregion

        #region DeleteGroup
        /// <summary>
        /// sets and gets if the Delete customization button is to be enabled or disabled
        /// </summary>
        private bool _isDeleteEnabled;
        public bool IsDeleteEnabled
        {
            get { return _isDeleteEnabled; }
            set
            {
                // Only the saved-list setter and selection handler set this; it is off for the
                // synthetic default entry.
                _isDeleteEnabled = value;
                OnPropertyChanged("IsDeleteEnabled");
            }
        }

        #region DeleteCommand
        /// <summary>
        /// Handles the delete command for the minitoolbar customization menu..
        /// </summary>
        private ICommand _deleteCommand;
        public ICommand DeleteCommand
        {
            get { return _deleteCommand ?? (_deleteCommand = new DelegateCommand(Delete, o => true)); }
        }

        /// <summary>
        /// Removes the selected customization after the user confirms with OK; Cancel changes
        /// nothing. If it was the default, the record's default is cleared, and after the removal
        /// the current tree is stored unnamed with the synthetic default named as default.
        /// </summary>
        protected void Delete(object parameter)
        {
            if (MessageBox.Show(string.Format(Properties.Resources.MinitoolbarCustomization_Delete_Warning, SavedCustomizationsSelectedItem.CustomizationName), MiniToolBarCustomizationHeader, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
            {
                bool shouldUpdateDefaultCustomizationOnceDeleted = false;

                MiniToolbarCustomizations miniToolbarCustomizations = MiniToolbarCustomizationSerializer.Instance().GetCustomizations(CustomizationType);

                // Remembers whether the deleted entry was the default so the record can be given a
                // new default after the removal.
                if (!string.IsNullOrEmpty(miniToolbarCustomizations.DefaultCustomization) &&
                    miniToolbarCustomizations.DefaultCustomization == SavedCustomizationsSelectedItem.CustomizationName)
                {
                    miniToolbarCustomizations.DefaultCustomization = string.Empty;
                    shouldUpdateDefaultCustomizationOnceDeleted = true;
                }

                MiniToolBarCustomizationState tempCustomizationStateToBeDeleted = miniToolbarCustomizations.CustomizationStates[SavedCustomizationsSelectedItem.CustomizationName];
                miniToolbarCustomizations.CustomizationStates.Remove(tempCustomizationStateToBeDeleted);

                // The record is saved before the state file is deleted, so it never names an entry
                // whose file is gone.
                MiniToolbarCustomizationSerializer.Instance().Save(miniToolbarCustomizations, CustomizationType, false);
                MiniToolbarCustomizationSerializer.Instance().DeleteMiniToolBarItemState(tempCustomizationStateToBeDeleted.FileName);
                GetSavedCustomizations();

                // The synthetic default entry is selected through the setter, which turns Delete
                // off but does not reload the tree.
                SavedCustomizationsSelectedItem = SavedCustomizationsItemsSource.FirstOrDefault(item => item.CustomizationName == DefaultCustomizationName);

                if (shouldUpdateDefaultCustomizationOnceDeleted)
                {
                    // The items stored here are whatever the tree holds at this point, read from
                    // SelectedItemTreeItemsSource.
                    MiniToolBarItemStates miniToolBarItemStates = GetMiniToolBarItemStatesFromUserSelection();

                    // The record is read again because the earlier save and reload may have
                    // changed the in-memory copy.
                    miniToolbarCustomizations = MiniToolbarCustomizationSerializer.Instance().GetCustomizations(CustomizationType);

                    miniToolbarCustomizations.MiniToolBarItems = miniToolBarItemStates;

                    miniToolbarCustomizations.DefaultCustomization = DefaultCustomizationName;

                    MiniToolbarCustomizationSerializer.Instance().Save(miniToolbarCustomizations, CustomizationType, true);
                }
            }
        }
        #endregion
        #endregion

        #region MoveUp

        /// <summary>
        /// sets and gets if the child items can be moved up the parent items
        /// </summary>
        private bool _moveUpEnabled;
        public bool MoveUpEnabled
        {
            get { return _moveUpEnabled; }
            set
            {
                // Set only through the SelectedTreeItem setter, from CanMoveUp.
                _moveUpEnabled = value;
                OnPropertyChanged("MoveUpEnabled");
            }
        }

        #region MoveUpCommand
        private ICommand _moveUpCommand;
        public ICommand MoveUpCommand
        {
            get { return _moveUpCommand ?? (_moveUpCommand = new DelegateCommand(MoveUp, o => true)); }
        }

        /// <summary>
        /// Moves a child up one place, or from the top of the second row into the first. CanMoveUp
        /// enables this only for a first-row user item above index 0 or any second-row user item.
        /// </summary>
        private void MoveUp(object selectedTreeItem)
        {
            MtbTreeItem mtbTreeItem = selectedTreeItem as MtbTreeItem;
            if (mtbTreeItem != null)
            {
                ResetError();

                int rootIndex = 1;

                if (SelectedItemTreeItemsSource[0].Contains(mtbTreeItem))
                {
                    rootIndex = 0;
                }

                // Top of the second row: the item leaves it and goes into the first row at
                // FirstRowInsertIndex. For example, first row A(0), B(1), X(2) with counter 2 and
                // second row D(0), E(1) become A, B, D(2), X(3) with counter 3 and E(0) with
                // SecondRowInsertIndex one lower.
                if (rootIndex == 1 && mtbTreeItem.Index == 0)
                {
                    ObservableCollection<MtbTreeItem> firstRowItems = SelectedItemTreeItemsSource[0].Children;
                    ObservableCollection<MtbTreeItem> secondRowItems = SelectedItemTreeItemsSource[1].Children;

                    secondRowItems.RemoveAt(mtbTreeItem.Index);

                    mtbTreeItem.Index = FirstRowInsertIndex;
                    mtbTreeItem.MenuItemHeader = Properties.Resources.MinitoolbarCustomization_FirstRowMenuHeader;
                    firstRowItems.Insert(FirstRowInsertIndex, mtbTreeItem);
                    FirstRowInsertIndex++;

                    // The loop starts after the counter has moved, so only the items after the
                    // inserted one shift up by one.
                    for (int i = FirstRowInsertIndex; i < firstRowItems.Count; i++)
                    {
                        firstRowItems[i].Index += 1;
                    }

                    ObservableCollection<MtbTreeItem> newItems = new ObservableCollection<MtbTreeItem>();
                    for (int i = 0; i < secondRowItems.Count; i++)
                    {
                        MtbTreeItem item = secondRowItems[i];
                        item.Index = i;
                        newItems.Add(item);
                    }

                    SelectedItemTreeItemsSource[0].Children = firstRowItems;
                    SelectedItemTreeItemsSource[1].Children = newItems;

                    SecondRowInsertIndex--;
                    // Reselecting the moved item recomputes all button states for its new place.
                    SelectedTreeItem = mtbTreeItem;
                }
                else
                {
                    // Within a row the item swaps with its upper neighbour: both Index values are
                    // exchanged and the item is moved one place up. For example, A(0), B(1) with B
                    // selected become B(0), A(1).
                    int selectedIndex = mtbTreeItem.Index;
                    ObservableCollection<MtbTreeItem> children = SelectedItemTreeItemsSource[rootIndex].Children;
                    children[selectedIndex - 1].Index = selectedIndex;

                    mtbTreeItem.Index = selectedIndex - 1;

                    children.RemoveAt(selectedIndex);
                    children.Insert(selectedIndex - 1, mtbTreeItem);

                    SelectedItemTreeItemsSource[rootIndex].Children = children;
                }

                SetHasUserDoneAnyChangesToSelectedItemTree();
            }
        }

        /// <summary>
        /// Add-in items and roots can never move up. In the first row the top item cannot; in the
        /// second row every index passes, because index 0 crosses into the first row.
        /// </summary>
        private bool CanMoveUp(object selectedTreeItem)
        {
            bool result = false;
            MtbTreeItem mtbTreeItem = selectedTreeItem as MtbTreeItem;
            if (mtbTreeItem != null && !mtbTreeItem.IsRoot && !mtbTreeItem.CurrentItem.IsAddedByAddIn)
            {
                if (SelectedItemTreeItemsSource[0].Contains(mtbTreeItem))
                {
                    result = mtbTreeItem.Index > 0;
                }
                else
                {
                    result = mtbTreeItem.Index >= 0;
                }
            }

            return result;
        }

        #endregion
        #endregion

        #region MoveDown

        /// <summary>
        /// sets and gets if the child items can be moved down the parent items
        /// </summary>
        private bool _moveDownEnabled;

        public bool MoveDownEnabled
        {
            get { return _moveDownEnabled; }
            set
            {
                // Set only through the SelectedTreeItem setter, from CanMoveDown.
                _moveDownEnabled = value;
                OnPropertyChanged("MoveDownEnabled");
            }
        }

        #region MoveDownCommand

        private ICommand _moveDownCommand;

        public ICommand MoveDownCommand
        {
            get { return _moveDownCommand ?? (_moveDownCommand = new DelegateCommand(MoveDown, o => true)); }
        }

        /// <summary>
        /// Moves a child down one place, or from the last user slot of the first row to the top of
        /// the second row.
        /// </summary>
        private void MoveDown(object selectedTreeItem)
        {
            MtbTreeItem mtbTreeItem = selectedTreeItem as MtbTreeItem;
            if (mtbTreeItem != null)
            {
                ResetError();

                int rootIndex = 1;

                if (SelectedItemTreeItemsSource[0].Contains(mtbTreeItem))
                {
                    rootIndex = 0;
                }

                int selectedIndex = mtbTreeItem.Index;

                // The first row's last user item, at FirstRowInsertIndex - 1, crosses rows instead
                // of swapping with the add-in item after it.
                if (rootIndex == 0 && FirstRowInsertIndex - 1 == selectedIndex)
                {
                    ObservableCollection<MtbTreeItem> firstRowItems = SelectedItemTreeItemsSource[0].Children;
                    firstRowItems.RemoveAt(mtbTreeItem.Index);

                    // Items after the removed one drop one in Index. The moved item then takes
                    // Index 0 at the top of the second row, with every second-row item shifted up
                    // by one.
                    for (int i = mtbTreeItem.Index; i < firstRowItems.Count; i++)
                    {
                        firstRowItems[i].Index -= 1;
                    }

                    ObservableCollection<MtbTreeItem> secondRowItems = SelectedItemTreeItemsSource[1].Children;

                    mtbTreeItem.Index = 0;
                    mtbTreeItem.MenuItemHeader = Properties.Resources.MinitoolbarCustomization_SecondRowMenuHeader;

                    ObservableCollection<MtbTreeItem> newItems = new ObservableCollection<MtbTreeItem>();
                    newItems.Add(mtbTreeItem);

                    for (int i = 0; i < secondRowItems.Count; i++)
                    {
                        MtbTreeItem item = secondRowItems[i];
                        item.Index = i + 1;
                        newItems.Add(item);
                    }

                    SelectedItemTreeItemsSource[0].Children = firstRowItems;
                    SelectedItemTreeItemsSource[1].Children = newItems;

                    // The first row loses one user item and the second gains one. For example,
                    // first row A(0), B(1) with counter 2 and second row D(0): moving B gives
                    // A(0), counter 1, and B(0), D(1).
                    FirstRowInsertIndex--;
                    SecondRowInsertIndex++;
                    SelectedTreeItem = mtbTreeItem;
                }
                else
                {
                    // Within a row the item swaps with its lower neighbour, the same exchange as
                    // in MoveUp in the other direction.
                    ObservableCollection<MtbTreeItem> children = SelectedItemTreeItemsSource[rootIndex].Children;
                    children[selectedIndex + 1].Index = selectedIndex;

                    mtbTreeItem.Index = selectedIndex + 1;
                    children.RemoveAt(selectedIndex);
                    children.Insert(selectedIndex + 1, mtbTreeItem);
                    SelectedItemTreeItemsSource[rootIndex].Children = children;
                }

                SetHasUserDoneAnyChangesToSelectedItemTree();
            }
        }

        /// <summary>
        /// Add-in items and roots can never move down. In the first row every user item up to
        /// FirstRowInsertIndex - 1 may move, the last one crossing rows; in the second row the
        /// bound is exclusive, so the item at SecondRowInsertIndex - 1 cannot move past what
        /// follows. For example, with SecondRowInsertIndex 3, indexes 0 and 1 pass and 2 fails.
        /// </summary>
        private bool CanMoveDown(object selectedTreeItem)
        {
            bool result = false;
            MtbTreeItem mtbTreeItem = selectedTreeItem as MtbTreeItem;
            if (mtbTreeItem != null && !mtbTreeItem.IsRoot)
            {
                if (SelectedItemTreeItemsSource[0].Contains(mtbTreeItem))
                {
                    if (mtbTreeItem.CurrentItem.IsAddedByAddIn)
                    {
                        result = false;
                    }
                    else
                    {
                        result = mtbTreeItem.Index >= 0 && mtbTreeItem.Index <= FirstRowInsertIndex - 1;
                    }
                }
                else if (SelectedItemTreeItemsSource[1].Contains(mtbTreeItem))
                {
                    if (mtbTreeItem.CurrentItem.IsAddedByAddIn)
                    {
                        result = false;
                    }
                    else
                    {
                        result = mtbTreeItem.Index >= 0 && mtbTreeItem.Index < SecondRowInsertIndex - 1;
                    }
                }
            }

            return result;
        }

        #endregion
        #endregion

        #region MoveMenuItemCommand

        public ICommand MoveMenuItemCommand
        {
            get { return _moveMenuItemCommand ?? (_moveMenuItemCommand = new DelegateCommand(MoveMenuItem, o => true)); }
        }

        private ICommand _moveMenuItemCommand;

        /// <summary>
        /// Handles a context menu entry on a tree item: the item leaves its row and goes to the top
        /// of the other row. The sender must be a MenuItem with a non-empty header whose
        /// DataContext is a tree item; anything else is ignored.
        /// </summary>
        private void MoveMenuItem(object sender)
        {
            MenuItem menuItem = sender as MenuItem;
            if (menuItem == null || menuItem.DataContext == null)
            {
                return;
            }

            if (menuItem.Header.ToString() == string.Empty)
            {
                return;
            }

            MtbTreeItem mtbTreeItem = menuItem.DataContext as MtbTreeItem;
            if (mtbTreeItem == null)
            {
                return;
            }

            ResetError();

            int rootIndex = 1;

            if (SelectedItemTreeItemsSource[0].Contains(mtbTreeItem))
            {
                rootIndex = 0;
            }

            int treeItemIndex = mtbTreeItem.Index;

            ObservableCollection<MtbTreeItem> children = SelectedItemTreeItemsSource[rootIndex].Children;
            // Same re-indexing as Remove: items from the moved one's position on drop one, so
            // those after it match their places once it is taken out.
            for (int i = treeItemIndex; i < SelectedItemTreeItemsSource[rootIndex].Children.Count; i++)
            {
                children[i].Index = i - 1;
            }

            children.RemoveAt(treeItemIndex);
            SelectedItemTreeItemsSource[rootIndex].Children = children;

            if (rootIndex == 0)
            {
                FirstRowInsertIndex--;
            }
            else
            {
                SecondRowInsertIndex--;
            }

            // The item now becomes index 0 of the other row, every item there shifts up by one,
            // and that row's counter rises. For example, first row A(0), B(1) and second row D(0):
            // moving A gives B(0) and A(0), D(1).
            if (rootIndex == 0)
            {
                // selected tree item was in First Row
                ObservableCollection<MtbTreeItem> secondRowChildren = SelectedItemTreeItemsSource[1].Children;
                mtbTreeItem.Index = 0;
                // The header is switched so the item's own menu entry offers moving it back.
                mtbTreeItem.MenuItemHeader = Properties.Resources.MinitoolbarCustomization_SecondRowMenuHeader;
                ObservableCollection<MtbTreeItem> newItems = new ObservableCollection<MtbTreeItem>();
                newItems.Add(mtbTreeItem);

                for (int i = 0; i < secondRowChildren.Count; i++)
                {
                    MtbTreeItem secondRowItem = secondRowChildren[i];
                    secondRowItem.Index = i + 1;
                    newItems.Add(secondRowItem);
                }

                SelectedItemTreeItemsSource[1].Children = newItems;
                SecondRowInsertIndex++;
            }
            else
            {
                // selected tree item was in Second Row
                ObservableCollection<MtbTreeItem> firstRowChildren = SelectedItemTreeItemsSource[0].Children;
                mtbTreeItem.Index = 0;
                mtbTreeItem.MenuItemHeader = Properties.Resources.MinitoolbarCustomization_FirstRowMenuHeader;
                ObservableCollection<MtbTreeItem> newItems = new ObservableCollection<MtbTreeItem>();
                newItems.Add(mtbTreeItem);

                for (int i = 0; i < firstRowChildren.Count; i++)
                {
                    MtbTreeItem firstRowItem = firstRowChildren[i];
                    firstRowItem.Index = i + 1;
                    newItems.Add(firstRowItem);
                }

                // The rebuilt row replaces the old children in one step, as in the first-row
                // branch.
                SelectedItemTreeItemsSource[0].Children = newItems;
                FirstRowInsertIndex++;
            }

            // No item is reselected here, unlike MoveUp and MoveDown, so SelectedTreeItem and the
            // button states stay as they were.
            SetHasUserDoneAnyChangesToSelectedItemTree();
        }

        #endregion

        #region Error Handling
        /// <summary>
        /// Gets or sets the error text to be shown on the view. 
        /// </summary>
        private string _errorText = string.Empty;
        public string ErrorText
        {
            get { return _errorText; }
            set
            {
                _errorText = value;
                OnPropertyChanged("ErrorText");
            }
        }

        /// <summary>
        /// Resets the error.
        /// </summary>
        protected void ResetError()
        {
            // Every action clears this before checking its input, so only the latest action's
            // message is shown.
            ErrorText = string.Empty;
        }
        #endregion

        #region IDataErrorInfo members

        /// <summary>
        /// Gets the error of the object; always null.
        /// </summary>
        public string Error
        {
            // Returns null, so only the per-property indexer reports errors.
            get { return null; }
        }

        /// <summary>
        /// Validates the specified cell of the field
        /// </summary>
        /// <param name="columnName">Name of the offending field/property</param>
        /// <returns>Returns the error message</returns>
        public string this[string columnName]
        {
            get
            {
                // Only CustomizationName is validated; every other property gets an empty string,
                // which counts as no error.
                if (columnName == "CustomizationName")
                {
                    // Checks run in this order and the first failing one wins: longer than 25
                    // characters, equal to the default name ignoring case, characters outside word
                    // characters and whitespace, then a clash with a saved name.
                    if (CustomizationName.Length > MaxCharacterLength)
                    {
                        return Properties.Resources.MinitoolbarCustomization_MaxLength_Error;
                    }

                    if (CustomizationName.ToLower() == DefaultCustomizationName.ToLower())
                    {
                        return Properties.Resources.MinitoolbarCustomization_CustomizationExists_Error;
                    }

                    if (!_validCharRegex.IsMatch(CustomizationName))
                    {
                        return Properties.Resources.MinitoolbarCustomization_Alphanumeric_Error;
                    }

                    // The clash check runs only while a saved entry is selected, so with no
                    // selection a duplicate name passes this validation, though IsNameValid still
                    // refuses it.
                    if (null != SavedCustomizationsSelectedItem)
                    {
                        var savedCustomization = SavedCustomizationsItemsSource?.FirstOrDefault(x => x.CustomizationName.ToLower() == CustomizationName.ToLower());

                        if (null != savedCustomization)
                        {
                            return Properties.Resources.MinitoolbarCustomization_CustomizationExists_Error;
                        }
                    }
                }

                return string.Empty;
            }
        }
        #endregion

        #region helper routines
        /// <summary>
        /// Decides whether Add is enabled and which branch ApplyCustomization takes. A name fails
        /// when empty, longer than 25 characters, not all word characters and whitespace,
        /// whitespace only, or equal to any listed name. Because the synthetic default entry heads
        /// the saved list, its name always fails too.
        /// </summary>
        private bool IsNameValid(string value)
        {
            // Emptiness, characters and blank-only are tested on CustomizationName, while length
            // and the duplicate check use value; all callers in this class pass CustomizationName.
            bool nameValid = !string.IsNullOrEmpty(CustomizationName);

            // Check if the entered text is more than 25 chars.
            if (value.Length > MaxCharacterLength)
            {
                nameValid = false;
            }

            // Check if the entered name is alphanumeric (a-z, A-Z, or 0-9) and spaces. You can only have a maximum of 25 characters.
            if (!_validCharRegex.IsMatch(CustomizationName))
            {
                nameValid = false;
            }
            else if (CustomizationName.Trim() == string.Empty)
            {
                // A name of only spaces passes the character pattern, so it is refused here. For
                // example, "   " matches the pattern but trims to empty.
                nameValid = false;
            }

            // The comparison lower-cases both sides, so "Edit Tools" and "edit tools" count as the
            // same name. The value is trimmed as the stored name is.
            var savedCustomization = SavedCustomizationsItemsSource?.FirstOrDefault(x => x.CustomizationName.ToLower() == value.Trim().ToLower());

            if (null != savedCustomization)
            {
                nameValid = false;
            }

            return nameValid;
        }
        #endregion
        /// <summary>
        /// Shared limit for IsNameValid and the name validation, so both refuse a 26-character name
        /// the same way.
        /// </summary>
        private const int MaxCharacterLength = 25;
    }
}
