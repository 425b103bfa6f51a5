/*
 * Drives a start-up window that opens tables, workspaces and programs, either through a file
 * dialog, from a recent-file entry, or by reopening the last session. Every open path ends in
 * OpenItemExecute, which raises the loading flag, waits, and hands the paths to OpenItems.
 * OpenItems checks that the host application is up, opens each file in turn through the shared
 * command utilities, then shows the application and closes this window through the static
 * callbacks. The recent-file lists are static collections filled from the host's MRU list and
 * split by file type, so all instances share them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.Win32;
using TeltaTro.Controls.Models;
using TeltaTro.Controls.Properties;
using TeltaTro.MiPro;
using TeltaTro.MiPro.Controls;
using TeltaTro.MiPro.Interop;
using TeltaTro.Types;

namespace TeltaTro.Controls.ViewModels
{
    public class WelcomeWindowViewModel : ViewModelBase
    {
        #region Constructor
        public WelcomeWindowViewModel(Dispatcher mainThreadDispatcher)
        {
            // The utilities field is static, so each new instance replaces it, and the static open
            // methods use whichever dispatcher was passed last.
            _mbCommandUtilities = new MapBasicCommandUtilities(mainThreadDispatcher);

            // The loading text is raised first; InitMruList lowers it only when the list is
            // non-null and the loop finishes without throwing.
            ShowMruLoadingText = true;
            InitMruList(InteropUtility.MruList);
        }
        #endregion


        #region Private Fields

        private const string _imageBaseUri = "pack://application:,,,/TeltaTro.StyleResources;component/Images/";
        private bool _inLoadingState;

        /// <summary>
        /// Unlike the other command fields this one is static, so every instance returns the
        /// command created by the first instance that asked, bound to that instance's handler.
        /// </summary>
        private static ICommand _openItemCommand;
        private ICommand _openTableCommand;
        private ICommand _openWorkspaceCommand;
        private ICommand _openMbxCommand;
        private ICommand _openUrlCommand;
        private ICommand _openLastSessionCommand;
        private ICommand _openSamplesFolderCommand;
        private static MapBasicCommandUtilities _mbCommandUtilities { get; set; }

        #endregion

        #region Static Properties
        /// <summary>
        /// Hosts set these callbacks; each call site uses ?. so an unset callback is skipped
        /// instead of throwing.
        /// </summary>
        public static Action<bool> CloseWelcomeWindowAction { get; set; }
        public static Action MinimizeWelcomeWindowAction { get; set; }
        public static Action<Visibility> SetApplicationVisibilityAction { get; set; }
        #endregion

        #region Public Properties
        /// <summary>
        /// Raises change notification only on a real change, so setting the same value twice does
        /// not refresh bindings.
        /// </summary>
        public bool InLoadingState
        {
            get { return _inLoadingState; }
            set
            {
                if (_inLoadingState == value) return;

                _inLoadingState = value;
                OnPropertyChanged(nameof(InLoadingState));
            }
        }

        /// <summary>
        /// Commands are created lazily on first read and then reused; the same pattern holds for
        /// every command property below.
        /// </summary>
        public ICommand OpenitemCommand => _openItemCommand ?? (_openItemCommand = new RelayCommand(OpenItemExecute));

        public ICommand OpenTableCommand
            => _openTableCommand ?? (_openTableCommand = new RelayCommand(OpenTabExecute));

        private void OpenTabExecute(object o)
        {
            OpenFileExecute(FileType.TableAccess, false);
        }

        public ICommand OpenWorkspaceCommand
            => _openWorkspaceCommand ?? (_openWorkspaceCommand = new RelayCommand(OpenWorkspaceExecute));

        private void OpenWorkspaceExecute(object o)
        {
            OpenFileExecute(FileType.MapWorkspace, false);
        }

        public ICommand OpenMbxCommand => _openMbxCommand ?? (_openMbxCommand = new RelayCommand(OpenMbxExecute));

        private void OpenMbxExecute(object o)
        {
            OpenFileExecute(FileType.Application, false);
        }

        public ICommand OpenUrlCommand => _openUrlCommand ?? (_openUrlCommand = new RelayCommand(OpenUrlExecute));

        private static void OpenUrlExecute(object o)
        {
            // Any parameter that is not a non-blank string is ignored. Shell execute hands the URL
            // to the system's default handler instead of starting it as an executable.
            string url = o as string;
            if (!string.IsNullOrWhiteSpace(url))
            {
                Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
            }
        }

        public ICommand OpenLastSessionCommand
            => _openLastSessionCommand ?? (_openLastSessionCommand = new RelayCommand(OpenLastSessionExecute));

        private void OpenLastSessionExecute(object o)
        {
            // Passes a single path string, so OpenItemExecute opens it as a one-element list; the
            // button is expected to be offered only when LastSessionWorExists is true.
            OpenItemExecute(LastSessionWor);
        }

        public ICommand OpenSamplesFolderCommand
            => _openSamplesFolderCommand ?? (_openSamplesFolderCommand = new RelayCommand(OpenSamplesFolderExecute));

        private void OpenSamplesFolderExecute(object o)
        {
            // Same as opening a workspace, except the dialog starts in the SampleWorkspace folder
            // next to the entry assembly.
            OpenFileExecute(FileType.MapWorkspace, true);
        }

        #endregion

        #region File Open Commands

        static private void SetOpenFileProperties(FileDialog openFileDialog, FileType fileType, bool showSamplesFolder)
        {
            // The four filter pairs give one-based indices 1 = tables, 2 = workspaces (.wor and
            // .mws), 3 = programs, 4 = all files; the FilterIndex values below depend on this
            // order.
            openFileDialog.Filter =
                $"{Properties.Resources.GartaTixFileFilterTab}|*.tab|" +
                $"{Properties.Resources.GartaTixFileFilterWor}|*.wor;*.mws|" +
                $"{Properties.Resources.GartaTixFileFilterMbx}|*.mbx|" +
                $"{Properties.Resources.GartaTixFileFilterAllFiles}|*.*";

            // A file type other than these three keeps the dialog's default directory, filter
            // index and title.
            switch (fileType)
            {
                case FileType.TableAccess:
                    openFileDialog.InitialDirectory = InteropPathPreferences.PrefTablePath;
                    openFileDialog.FilterIndex = 1;
                    openFileDialog.DefaultExt = $"tab";
                    openFileDialog.Title = Properties.Resources.WelcomeWindow_TabSelectDialog_Title;
                    break;
                case FileType.MapWorkspace:
                    openFileDialog.InitialDirectory = showSamplesFolder
                        ? $@"{Path.GetDirectoryName(Assembly.GetEntryAssembly().Location)}\SampleWorkspace\"
                        : InteropPathPreferences.PrefWorkspacePath;
                    openFileDialog.FilterIndex = 2;
                    openFileDialog.DefaultExt = $"wor";
                    openFileDialog.Title = Properties.Resources.WelcomeWindow_WorSelectDialog_Title;
                    break;
                case FileType.Application:
                    openFileDialog.InitialDirectory = InteropPathPreferences.PrefProgramPath;
                    openFileDialog.FilterIndex = 3;
                    openFileDialog.DefaultExt = $"mbx";
                    openFileDialog.Title = Properties.Resources.WelcomeWindow_ProgramSelectDialog_Title;
                    break;
            }
        }

        private void OpenFileExecute(FileType fileType, bool showSamplesFolder = false)
        {
            // Multi-select lets several files be opened in one pass; their count later picks the
            // run mode in OpenItems.
            var dlg = new OpenFileDialog
            {
                Multiselect = true,
                CheckFileExists = true,
                CustomPlaces = new List<FileDialogCustomPlace>
                {
                    new FileDialogCustomPlace(InteropPathPreferences.PrefTablePath),
                    new FileDialogCustomPlace(InteropPathPreferences.PrefRemoteTablePath),
                    new FileDialogCustomPlace(InteropPathPreferences.PrefImportPath),
                    new FileDialogCustomPlace(InteropPathPreferences.PrefTablesFromShapefiles),
                    new FileDialogCustomPlace(InteropPathPreferences.PrefTablesFromWFS),
                    new FileDialogCustomPlace(InteropPathPreferences.PrefTablesFromWMS),
                    new FileDialogCustomPlace(InteropPathPreferences.PrefTablesFromWMTS),
                    new FileDialogCustomPlace(InteropPathPreferences.PrefWorkspacePath),
                    new FileDialogCustomPlace(InteropPathPreferences.PrefProgramPath),
                }
            };

            SetOpenFileProperties(dlg, fileType, showSamplesFolder);

            try
            {
                bool? result = dlg.ShowDialog();

                // A null result counts the same as a cancel, so only an explicit OK continues to
                // the open step.
                if (result != true) return;
            }
            catch (Exception e)
            {
                // For some reason, the custom places sometimes will crash the dialog box - re-launch the dialog without the custom places
                dlg.Reset();
                // Reset restores every dialog property to its default, so this retry also loses
                // the filter, title, start folder and multi-select set above.
                bool? result = dlg.ShowDialog();

                if (result != true) return;
            }
            // FileNames is a string array, so OpenItemExecute takes its array branch even for one
            // selected file.
            OpenItemExecute(dlg.FileNames);
        }
        #endregion

        #region Command Methods

        /// <summary>
        /// Chooses the open call from the file extension; any extension other than .mbx, .wor or
        /// .mws is opened as a table. A null path does nothing, and an exception from one file is
        /// swallowed so the caller's loop goes on to the next file.
        /// </summary>
        private static async Task OpenOneItem(string filePath, MapBasicCommandUtilities.RunApplicationMode runApplicationMode)
        {
            if (filePath != null)
            {
                try
                {
                    switch (Path.GetExtension(filePath).ToLowerInvariant())
                    {
                        case ".mbx":
                            // Programs always run in Default mode, whatever mode was chosen for
                            // the batch.
                            await _mbCommandUtilities.RunApplication(filePath, MapBasicCommandUtilities.RunApplicationMode.Default);
                            break;
                        case ".wor":
                        case ".mws":
                            await _mbCommandUtilities.OpenWorkspace(filePath, runApplicationMode);
                            break;
                        default: // .tab
                            await
                                _mbCommandUtilities.OpenTable(filePath, null, true, true,
                                    true);
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private static async void OpenItems(params string[] files)
        {
            // If the host application is not instantiated, nothing opens and the window stays as
            // it is.
            var result = await MapBasicCommandUtilities.IsAppInstantiated();
            if (result)
            {
                // Example: selecting a.wor and b.tab gives length 2, so NoResetState is used; a
                // single file uses Default.
                var runApplicationMode = files.Length > 1 ? MapBasicCommandUtilities.RunApplicationMode.NoResetState : MapBasicCommandUtilities.RunApplicationMode.Default;

                // Files are awaited one at a time in array order, so a later file opens only after
                // the earlier one has finished or failed.
                foreach (var file in files)
                {
                    await OpenOneItem(file, runApplicationMode);
                }

                // The application is shown and this window closed only after every file has been
                // tried, including ones that failed.
                SetApplicationVisibilityAction?.Invoke(Visibility.Visible);
                CloseWelcomeWindowAction?.Invoke(false);
            }
        }

        private async void OpenItemExecute(object o)
        {
            // Raises the loading state and yields for one second before opening; a parameter that
            // is neither a string nor a string array is dropped after the delay, and the loading
            // state stays raised.
            InLoadingState = true;
            await Task.Delay(1000);

            if (o is string)
            {
                OpenItems((string)o);
            }
            else if (o is string[])
            {
                OpenItems((string[]) o);
            }
        }

        #endregion

        #region InitMRU
        internal static FastObservableCollection<MruItem> _recentWorkspaceFilesList = new FastObservableCollection<MruItem>();
        internal static FastObservableCollection<MruItem> _recentTableFilesList = new FastObservableCollection<MruItem>();
        internal static FastObservableCollection<MruItem> _recentProgramFilesList = new FastObservableCollection<MruItem>();

        /// <summary>
        /// Each pair holds a path and an integer cast to FileType. The three static lists are
        /// cleared and refilled with notifications suspended, and the finally block sends one
        /// change notice per list even if the loop throws.
        /// </summary>
        public void InitMruList(IReadOnlyCollection<KeyValuePair<string, int>> mruList)
        {
            if (mruList != null && _recentWorkspaceFilesList != null && _recentTableFilesList != null && _recentProgramFilesList != null)
            {
                try
                {
                    // The index counts every entry in the incoming list, including skipped types,
                    // so an index gives the position in the full MRU list. Example: table, unknown
                    // type, workspace give indices 0 and 2.
                    int num = 0;
                    _recentWorkspaceFilesList.SuspendCollectionChangeNotification();
                    _recentWorkspaceFilesList.Clear();
                    _recentTableFilesList.SuspendCollectionChangeNotification();
                    _recentTableFilesList.Clear();
                    _recentProgramFilesList.SuspendCollectionChangeNotification();
                    _recentProgramFilesList.Clear();

                    foreach (KeyValuePair<string, int> current in mruList)
                    {
                        string imageSource;
                        FileType fileType = (FileType) current.Value;
                        switch (fileType)
                        {
                            case FileType.TableAccess:
                                imageSource = $"{_imageBaseUri}Mapping/openTable_16x16.png";
                                // The display name drops the extension, while the full path is
                                // passed for both the path and tooltip arguments.
                                _recentTableFilesList.Add(new MruItem(Path.GetFileNameWithoutExtension(current.Key), current.Key, current.Key, imageSource, num, "Mru", fileType));
                                break;
                            case FileType.MapWorkspace:
                                imageSource = $"{_imageBaseUri}Mapping/newMap_16x16.png";
                                _recentWorkspaceFilesList.Add(new MruItem(Path.GetFileNameWithoutExtension(current.Key), current.Key, current.Key, imageSource, num, "Mru", fileType));
                                break;
                            case FileType.Application:
                                imageSource = $"{_imageBaseUri}Window/toolManager_16x16.png";
                                _recentProgramFilesList.Add(new MruItem(Path.GetFileNameWithoutExtension(current.Key), current.Key, current.Key, imageSource, num, "Mru", fileType));
                                break;
                        }
                        num++;
                    }
                    ShowMruLoadingText = false;
                }
                finally
                {
                    _recentWorkspaceFilesList.NotifyChanges();
                    _recentTableFilesList.NotifyChanges();
                    _recentProgramFilesList.NotifyChanges();
                }
            }
        }

        public FastObservableCollection<MruItem> MruWorkspaceList => _recentWorkspaceFilesList;
        public FastObservableCollection<MruItem> MruTableList => _recentTableFilesList;
        public FastObservableCollection<MruItem> MruProgramList => _recentProgramFilesList;

        private bool _showMruLoadingText;
        public bool ShowMruLoadingText
        {
            get { return _showMruLoadingText; }
            set
            {
                // Equals on two bools compares values, so notification fires only when the flag
                // actually flips.
                if (Equals(_showMruLoadingText, value)) return;

                _showMruLoadingText = value;
                OnPropertyChanged("ShowMruLoadingText");
            }
        }

        #endregion

        #region LastSession
        public string LastSessionWor => InteropUtility.LastSessionWorPath;
	    /// <summary>
	    /// True only when a last-session path is set and the file is still on disk.
	    /// </summary>
	    public bool LastSessionWorExists => !string.IsNullOrEmpty(LastSessionWor) && File.Exists(LastSessionWor);
	    #endregion
    }
}
