/*
 * Shows the tasks in TeltaTroTasks.InternalTaskCollection in a list sorted by a TaskComparer, and
 * lets the user start, pause, resume, cancel and remove them. Row buttons use the DelegateCommand
 * properties. Context-menu entries use static routed commands that act on the selected rows, or on
 * all listed rows. The search box can swap the live collection for a filtered snapshot. Most task
 * actions then re-run the search, so the snapshot shows the new statuses. Sort column and
 * direction are read from preferences at construction and written back whenever the sort label is
 * refreshed.
 */
using TeltaTro.Controls.Dialogs;
using TeltaTro.Controls.ViewModels;
using TeltaTro.MiPro.Preferences;
using TeltaTro.Types;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Syncfusion.Windows.Shared;

namespace TeltaTro.Controls
{
    /// <summary>
    /// Interaction logic for TaskManagerControl.xaml
    /// </summary>
    internal partial class TaskManagerControl : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the three notifying properties below. The sort pair is read by
        /// SetTaskListSource when it builds a comparer, and by UpdateSortingMenuLabel, which also
        /// saves it to preferences.
        /// </summary>
        private SortColumn _sortingmethod;
        private ListSortDirection _sortdirection;
        private bool _showTaskId;

        #region Commands and Events
        #region Task Commands
        /// <summary>
        /// Row-level commands built in the constructor around OnStart, OnPause, OnCancel and
        /// OnRemove; the private setters keep them fixed after construction.
        /// </summary>
        public ICommand Start { get; private set; }

        public ICommand Pause { get; private set; }

        public ICommand Cancel { get; private set; }

        public ICommand Remove { get; private set; }

        

        #region Sorting

        /// <summary>
        /// Setting this only raises PropertyChanged and does not re-sort the list. The comparer
        /// picks up the new value only when SetTaskListSource runs again, as the sort menu handlers
        /// do.
        /// </summary>
        public SortColumn SortingMethod
        {
            get { return _sortingmethod; }
            set
            {
                _sortingmethod = value;
                OnPropertyChanged("SortingMethod");
            }
        }

        public ListSortDirection SortDirection
        {
            get { return _sortdirection; }
            set
            {
                _sortdirection = value;
                OnPropertyChanged("SortDirection");
            }
        }

        #endregion
        #endregion
        #region Right-Click
        /// <summary>
        /// Exposed through a static property so markup can refer to the command; the handlers below
        /// act on every selected row.
        /// </summary>
        private static readonly RoutedUICommand TaskListContextPauseCommand = new RoutedUICommand("Context Menu Pause", "OnContextMenuPauseClick", typeof(TaskManagerControl));
        public static RoutedUICommand OnContextMenuPauseClick => TaskListContextPauseCommand;

        private void OnContextMenuPauseClick_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var items = SpTaskList.SelectedItems;
            if (items == null || items.Count == 0)
                return;

            // The selection is copied with ToList, so the loop walks a fixed snapshot even if
            // pausing changes the list's contents.
            foreach (var task in items.OfType<ITaskBase>().ToList())
            {
                task.PauseAsync();
            }

            // Re-running the search rebuilds a filtered snapshot so it shows the new statuses.
            // With an empty search box this call changes nothing, because the live view is already
            // shown.
            SearchBoxUserControl_OnSearch(TaskSearchBoxUserControl, null);
        }

        private void OnContextMenuPauseClick_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
            var items = SpTaskList.SelectedItems;
            if (items == null || items.Count == 0)
            {
                e.CanExecute = false;
            }
            else
            {
                // Enabled only when every selected task supports pausing and is Running. A single
                // finished task in a selection of three running ones disables the entry.
                e.CanExecute = items.OfType<ITaskBase>().ToList().All(x => x.IsPauseSupported && x.CurrentStatus == TaskStatus.Running);
            }
        }
        /// <summary>
        /// Cancel Request command for use in task manager context menu
        /// </summary>
        private static readonly RoutedUICommand TaskListContextCancelCommand = new RoutedUICommand("Context Menu Cancel", "OnContextMenuCancelClick", typeof(TaskManagerControl));
        public static RoutedUICommand OnContextMenuCancelClick => TaskListContextCancelCommand;

        private void OnContextMenuCancelClick_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var items = SpTaskList.SelectedItems;
            if (items == null || items.Count == 0)
                return;

            foreach (var task in items.OfType<ITaskBase>().ToList())
            {
                task.CancelAsync();
            }

            SearchBoxUserControl_OnSearch(TaskSearchBoxUserControl, null);
        }

        private void OnContextMenuCancelClick_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
            var items = SpTaskList.SelectedItems;
            if (items == null || items.Count == 0)
            {
                e.CanExecute = false;
            }
            else
            {
                // Same rule as pause: every selected task must support cancellation and be
                // Running.
                e.CanExecute = items.OfType<ITaskBase>().ToList().All(x => x.IsCancellationSupported && x.CurrentStatus == TaskStatus.Running);
            }
        }

        private static readonly RoutedUICommand TaskListContextRemoveCommand = new RoutedUICommand("Context Menu Remove", "OnContextMenuRemoveClick", typeof(TaskManagerControl));
        public static RoutedUICommand OnContextMenuRemoveClick => TaskListContextRemoveCommand;

        private void OnContextMenuRemoveClick_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var items = SpTaskList.SelectedItems;
            if (items == null || items.Count == 0)
                return;

            // The ToList snapshot matters here, because OnRemove takes tasks out of the collection
            // behind SelectedItems while the loop runs.
            foreach (var task in items.OfType<ITaskBase>().ToList())
            {
                OnRemove(task);
            }

            SearchBoxUserControl_OnSearch(TaskSearchBoxUserControl, null);
        }

        private void OnContextMenuRemoveClick_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            var items = SpTaskList.SelectedItems;
            if (items == null || items.Count == 0)
            {
                e.CanExecute = false;
            }
            else
            {
                // Offered only when no selected task is Running or Paused. OnRemove itself refuses
                // only Running tasks.
                e.CanExecute = items.OfType<ITaskBase>().ToList().All(x => x.CurrentStatus != TaskStatus.Running && x.CurrentStatus != TaskStatus.Paused);
            }
        }

        private static readonly RoutedUICommand TaskListContextRemoveAllCommand = new RoutedUICommand("Context Menu Remove All", "OnContextMenuRemoveAllClick", typeof(TaskManagerControl));
        public static RoutedUICommand OnContextMenuRemoveAllClick => TaskListContextRemoveAllCommand;

        private void OnContextMenuRemoveAllClick_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // SpTaskList.Items is the filtered snapshot while a search is active, so only the
            // tasks currently listed are considered.
            var items = SpTaskList.Items;
            if (items == null || items.Count == 0)
                return;

            // Removes tasks in any status other than Running, NotStarted or Paused; for example,
            // Complete tasks go.
            foreach (var x in items.OfType<ITaskBase>().ToList().Where(x => x.CurrentStatus != TaskStatus.Running && x.CurrentStatus != TaskStatus.NotStarted && x.CurrentStatus != TaskStatus.Paused))
            {
                OnRemove(x);
            }
            SearchBoxUserControl_OnSearch(TaskSearchBoxUserControl, null);
        }

        private void OnContextMenuRemoveAllClick_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Unlike the Executed handler, this checks the whole InternalTaskCollection. A
            // removable task hidden by the current search can therefore enable the entry.
            var items = TeltaTroTasks.InternalTaskCollection;
            if (items == null || items.Count == 0)
            {
                e.CanExecute = false;
            }
            else
            {
                e.CanExecute = items.ToList().OfType<ITaskBase>().ToList().Any(x => x.CurrentStatus != TaskStatus.Running && x.CurrentStatus != TaskStatus.NotStarted && x.CurrentStatus != TaskStatus.Paused);
            }
        }

        private static readonly RoutedUICommand TaskListContextRemoveAllCompletedCommand = new RoutedUICommand("Context Menu Remove All Completed", "OnContextMenuRemoveAllCompletedClick", typeof(TaskManagerControl));
        public static RoutedUICommand OnContextMenuRemoveAllCompletedClick => TaskListContextRemoveAllCompletedCommand;

        private void OnContextMenuRemoveAllCompletedClick_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var items = SpTaskList.Items;
            if (items == null || items.Count == 0)
                return;

            // Only tasks whose status is exactly Complete are removed.
            foreach (var x in items.OfType<ITaskBase>().ToList().Where(x => x.CurrentStatus == TaskStatus.Complete))
            {
                OnRemove(x);
            }
            SearchBoxUserControl_OnSearch(TaskSearchBoxUserControl, null);
        }

        private void OnContextMenuRemoveAllCompletedClick_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            var items = TeltaTroTasks.InternalTaskCollection;
            if (items == null || items.Count == 0)
            {
                e.CanExecute = false;
            }
            else
            {
                e.CanExecute = items.ToList().OfType<ITaskBase>().ToList().Any(x => x.CurrentStatus == TaskStatus.Complete);
            }
        }
        #endregion
        #endregion

        public bool ShowTaskId
        {
            get { return _showTaskId; }
            set
            {
                _showTaskId = value;
                OnPropertyChanged("ShowTaskId");
            }
        }
        public TaskManagerControl()
        {
            Start = new DelegateCommand<ITaskBase>(OnStart);
            Pause = new DelegateCommand<ITaskBase>(OnPause);
            Cancel = new DelegateCommand<ITaskBase>(OnCancel);
            Remove = new DelegateCommand<ITaskBase>(OnRemove);

            // ApplyPreferences runs before InitializeComponent, so the properties already hold the
            // preference values when the XAML bindings first read them. The next two calls come
            // after it because they use named elements that InitializeComponent creates.
            ApplyPreferences();
            InitializeComponent();
            UpdateSortingMenuLabel();
            SetTaskListSource(TeltaTroTasks.InternalTaskCollection);
            // New tasks reach the list through the bound collection; this handler only scrolls to
            // them.
            TeltaTroTasks.InternalTaskCollection.ItemAdded += InternalTaskCollection_ItemAdded;
        }

        // Preference settings may change when user opens the preference dialog and closes it with OK button, thus 
        // we must re-apply the ones that affect the list display everytime the list is re-created.
        public void ApplyPreferences()
        {
            // The stored ints are cast to the enums without a range check. An unknown column value
            // later shows as "?" in the sort label.
            WorkspaceExplorerPrefs prefs = ProPrefs.WorkspaceExplorer;
            if (prefs != null)
            {
                SortingMethod = (SortColumn)prefs.TaskSortColumn;
                SortDirection = (ListSortDirection)prefs.TaskSortDirection;
                ShowTaskId = prefs.ShowTaskId;
            }
        }

        private void InternalTaskCollection_ItemAdded(object sender, ITaskBase e)
        {
            // IndexOf is -1 when the list shows a search snapshot that lacks the new task, so
            // scrolling happens only for tasks that are visible.
            if (SpTaskList.Items.IndexOf(e) != -1)
            {
                SpTaskList.ScrollIntoView(e);
            }
        }

        public void OnStart(ITaskBase task)
        {
            if (task != null)
            {
                // Any exception from starting or resuming is swallowed, so a failure leaves the
                // list as it was, with no message.
                try
                {
                    // The start action doubles as resume for Paused tasks; every other status goes
                    // to Start.
                    if (task.CurrentStatus == TaskStatus.Paused)
                    {
                        task.ResumeAsync();
                        SearchBoxUserControl_OnSearch(TaskSearchBoxUserControl, null);
                    }
                    else
                    {
                        task.Start(null);
                        SearchBoxUserControl_OnSearch(TaskSearchBoxUserControl, null);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        public void OnPause(ITaskBase task)
        {
            if (task != null)
            {
                try
                {
                    // Acts as a toggle: a Paused task resumes, and any other task is asked to
                    // pause without a status check.
                    if (task.CurrentStatus == TaskStatus.Paused)
                    {
                        task.ResumeAsync();
                        SearchBoxUserControl_OnSearch(TaskSearchBoxUserControl, null);
                    }
                    else
                    {
                        task.PauseAsync();
                        SearchBoxUserControl_OnSearch(TaskSearchBoxUserControl, null);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        public void OnCancel(ITaskBase task)
        {
            if (task != null)
            {
                try
                {
                    // No status or support check is done here. The context-menu cancel limits
                    // itself to Running tasks that support cancellation.
                    task.CancelAsync();
                    SearchBoxUserControl_OnSearch(TaskSearchBoxUserControl, null);
                }
                catch (Exception)
                {
                }
            }
        }

        public void OnRemove(ITaskBase task)
        {
            if (task != null)
            {
                try
                {                    
                    // Only Running tasks are kept. A Paused task passed here is removed, which the
                    // context-menu Remove would not allow.
                    if (task.CurrentStatus != TaskStatus.Running)
                        TeltaTroTasks.Remove(task);
                }
                catch (Exception)
                {
                }
            }
        }

        #region XAML Events
        #region About Dropdown Context Menu
        private void TaskSortDropdown_Click(object sender, RoutedEventArgs e)
        {
            TaskSortDropdown_ContextMenu.PlacementTarget = sender as Button;
            TaskSortDropdown_ContextMenu.IsOpen = true;
        }

        public ScrollViewer TaskScrollViewer
        {
            // Searches the visual tree under SpTaskList on every get; nothing is cached.
            get { return ControlUtil.FindChild<ScrollViewer>(SpTaskList, ""); }
        }

        public void SetTaskListSource(ObservableCollectionEx<ITaskBase> tasks)
        {
            // GetDefaultView returns the same view for a given collection instance. Calling this
            // again with InternalTaskCollection therefore reconfigures the shared view rather than
            // creating a new one. The cast throws if the view is not a ListCollectionView.
            var dataView = (ListCollectionView)CollectionViewSource.GetDefaultView(tasks);
            // Live sorting moves a task when its CurrentStatus changes, for example from Running
            // to Complete, without a rebuild. Changes to other properties the comparer uses do not
            // trigger this.
            dataView.IsLiveSorting = true;
            dataView.LiveSortingProperties.Add("CurrentStatus");
            // The comparer copies the current sort values, so later changes to SortingMethod or
            // SortDirection need another call.
            var comparer = new TaskComparer();
            comparer.CurrentSort = SortingMethod;
            comparer.Direction = SortDirection;
            dataView.CustomSort = comparer;
            SpTaskList.ItemsSource = dataView;
        }

        /// <summary>
        /// Show the filtered tasks according to the string entered by the user.
        /// </summary>
        private void SearchBoxUserControl_OnSearch(object sender, RoutedEventArgs e)
        {
            var searchBox = sender as SearchBoxUserControl;
            IEnumerable<ITaskBase> filteredTasks = new List<ITaskBase>();
            if (searchBox != null && searchBox.SearchTermsBox.HasText)
            {
                // Terms are matched case-insensitively and any one term is enough. For "backup
                // daily" the split gives "backup", "" and "daily". The empty term is ignored, and
                // a task named "Daily Report" matches through "daily".
                var searchterms = searchBox.SearchTermsBox.Text.ToLower().Split(' ');
                filteredTasks = TeltaTroTasks.InternalTaskCollection.Where(x => searchterms.Any(y => x.Name.ToLower().Contains(y) && !string.IsNullOrWhiteSpace(y)));

                // AddRange enumerates the lazy query once, so the snapshot is fixed. Tasks added
                // later do not appear until the search runs again. The new collection gets its own
                // default view, leaving the shared collection's view alone.
                var t = new ObservableCollectionEx<ITaskBase>();
                t.AddRange(filteredTasks);
                SetTaskListSource(t);
            }
        }

        /// <summary>
        /// Show all tasks if user clears text in the Search Box.
        /// </summary>
        private void SearchBoxUserControl_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var searchBox = sender as SearchBoxUserControl;
            // Only an emptied box restores the full live list; other edits leave the current
            // snapshot in place until a search runs.
            if (searchBox != null && searchBox.SearchTermsBox.Text.Length == 0)
            {
                SetTaskListSource(TeltaTroTasks.InternalTaskCollection);
            }
        }

        private void ShowTaskLog(ITaskBase task)
        {
            if (task == null) return;

            // The dialog receives the task's status as read at the moment it opens.
            var viewModel = new TaskLogDialogViewModel
            {
                TaskMessages = task.Messages,
                CurrentTaskStatus = task.CurrentStatus,
                TaskName = task.Name
            };
            var log = new TaskLogDialog
            {
                DataContext = viewModel,
                Owner = System.Windows.Application.Current.MainWindow
            };
            // ShowDialog blocks until the log window closes. Owner ties the window to the
            // application's main window.
            log.ShowDialog();
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            // The row button's Tag carries its task. A null Tag reaches ShowTaskLog and returns
            // early; a Tag of another type makes the cast throw.
            var task = (ITaskBase)((Button)sender).Tag;
            ShowTaskLog(task);
        }

        private void UpdateSortingMenuLabel()
        {
            // The resource format string is filled with the column label and the direction label,
            // in that order.
            var label_format = TeltaTro.Controls.Properties.Resources.Task_Manager_SortMenu_SortingBy_Label;
            string sortColumn;
            if (SortingMethod == SortColumn.CurrentStatus)
            {
                sortColumn = TeltaTro.Controls.Properties.Resources.Task_Manager_SortMenu_CurrentStatus_Label;
            }
            else if (SortingMethod == SortColumn.TaskName)
            {
                sortColumn = TeltaTro.Controls.Properties.Resources.Task_Manager_SortMenu_TaskName_Label;
            }
            else if (SortingMethod == SortColumn.StartTime)
            {
                sortColumn = TeltaTro.Controls.Properties.Resources.Task_Manager_SortMenu_StartTime_Label;
            }
            else if (SortingMethod == SortColumn.EndTime)
            {
                sortColumn = TeltaTro.Controls.Properties.Resources.Task_Manager_SortMenu_EndTime_Label;
            }
            else if (SortingMethod == SortColumn.TimeElapsed)
            {
                sortColumn = TeltaTro.Controls.Properties.Resources.Task_Manager_SortMenu_ElapsedTime_Label;
            }
            else
            {
                // Used for any value outside the five handled columns, such as an out-of-range int
                // loaded from preferences.
                sortColumn = "?";
            }

            string sortDirection;
            if (SortDirection == ListSortDirection.Ascending)
            {
                sortDirection = TeltaTro.Controls.Properties.Resources.Task_Manager_SortMenu_Ascending_Label;
            }
            else
            {
                sortDirection = TeltaTro.Controls.Properties.Resources.Task_Manager_SortMenu_Descending_Label;
            }
            // string.Format throws if the format string is malformed or needs more than two
            // arguments. That is swallowed, and the previous label text stays.
            try
            {
                TaskSortDropdownText.Text = string.Format(label_format, sortColumn, sortDirection);
            }
            catch (Exception)
            {
                //Do Nothing
            }

            // Every call saves the current sort pair, including the call from the constructor. So
            // preferences always hold what the label shows.
            WorkspaceExplorerPrefs prefs = ProPrefs.WorkspaceExplorer;
            if (prefs != null)
            {
                prefs.TaskSortColumn = (int)SortingMethod;
                prefs.TaskSortDirection = (int)SortDirection;
            }
        }

        private void menuItemSortMethod_Click(object sender, RoutedEventArgs e)
        {
            // Tag holds a boxed SortColumn; the unboxing cast throws if it holds another type.
            SortingMethod = (SortColumn)((FrameworkElement)sender).Tag;

            // A rebuild is needed because the existing comparer keeps the old setting. With search
            // text present the filtered snapshot is rebuilt; otherwise the shared view gets a new
            // comparer.
            if (TaskSearchBoxUserControl != null && TaskSearchBoxUserControl.SearchTermsBox.HasText)
                SearchBoxUserControl_OnSearch(TaskSearchBoxUserControl, null);
            else
                SetTaskListSource(TeltaTroTasks.InternalTaskCollection);

            UpdateSortingMenuLabel();
        }

        private void TaskSortDirection_Click(object sender, RoutedEventArgs e)
        {
            // Any Tag other than the string "Ascending", null included, gives Descending.
            if ((string)((FrameworkElement)sender).Tag == "Ascending")
            {
                SortDirection = ListSortDirection.Ascending;
            }
            else
            {
                SortDirection = ListSortDirection.Descending;
            }

            if (TaskSearchBoxUserControl != null && TaskSearchBoxUserControl.SearchTermsBox.HasText)
                SearchBoxUserControl_OnSearch(TaskSearchBoxUserControl, null);
            else
                SetTaskListSource(TeltaTroTasks.InternalTaskCollection);

            UpdateSortingMenuLabel();
        }

        #endregion
        #endregion
        #region Notify Property Changed
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The delegate is copied to a local, so a handler removed between the null check and
            // the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        private void SpTaskList_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // SelectedItem is null when nothing is selected, and ShowTaskLog then returns without
            // opening a window.
            var task = SpTaskList.SelectedItem as ITaskBase;
            ShowTaskLog(task);
        }
    }
}
