using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Threading;
using TeltaTro.MiPro;
using TeltaTro.MiPro.Interop;
using TeltaTro.Types;

namespace TeltaTro.Controls
{
    /// <summary>
    /// Sends MapBasic commands to the host, always executing them on the main window dispatcher.
    /// </summary>
    public class MapBasicCommandUtilities
    {
        public enum OpenFileFor
        {
            Input,
            Output,
            Append,
            Random,
            Binary
        }
        private readonly Dispatcher _mainWindowDispatcher;

        public MapBasicCommandUtilities(Dispatcher mainWindowDispatcher)
        {
            _mainWindowDispatcher = mainWindowDispatcher;
        }

        /// <summary>
        /// Open a workspace.
        /// </summary>
        /// <param name="pathToWorkspace">Path to workspace.</param>
        /// <param name="mode">How to open the workspace. Current mode to use the currently running version of TeltaTro Pro to open the workspace. Default mode to use the default version of TeltaTro Pro.</param>
        public async Task OpenWorkspace(string pathToWorkspace, RunApplicationMode mode = RunApplicationMode.Default)
        {
            await RunApplication(pathToWorkspace, mode);
        }

        public enum RunApplicationMode
        {
            /// <summary>
            /// Mode to use the currently running version of TeltaTro Pro to open the workspace.
            /// </summary>
            Current,
            /// <summary>
            /// Mode to use the default (most recently used) version of TeltaTro Pro to run the workspace.
            /// </summary>
            Default,
            /// <summary>
            /// Mode to open a workspace without resetting what earlier workspaces loaded.
            /// </summary>
            NoResetState
        }

        /// <summary>
        /// Run an MBX, MBW, or WOR file.
        /// </summary>
        /// <param name="pathToApplication">Path to application.</param>
        /// <param name="mode">How to open the application. Current mode to use the currently running version of TeltaTro Pro to open the application. Default mode to use the default version of TeltaTro Pro.</param>
        public async Task RunApplication(string pathToApplication, RunApplicationMode mode = RunApplicationMode.Default)
        {
            // Every mode reports errors and echoes. Current and NoResetState append the enum name,
            // e.g. Run Application "x.wor" Mode Current; Default omits the Mode clause.
            switch (mode)
            {
                case RunApplicationMode.Current:
                case RunApplicationMode.NoResetState:
                    await Do(true, true, $"Run Application \"{pathToApplication}\" Mode {mode}");
                    break;
                case RunApplicationMode.Default:
                    await Do(true, true, $"Run Application \"{pathToApplication}\"");
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(mode));
            }
        }

        /// <summary>
        /// Execute one or more MapBasic commands
        /// </summary>
        /// <param name="reportErrors">if set to <c>true</c> MapBasic error messages encountered are reported. Otherwise they are presented.</param>
        /// <param name="echo">if set to <c>true</c> commands are reported in the MapBasic output window. Otherwise they are not.</param>
        /// <param name="commands">List of MapBasic commands</param>
        public async Task Do(bool reportErrors = false, bool echo = false, params string[] commands)
        {
            // Waits until the host is initialized, with no timeout, so this can wait indefinitely.
            // An empty command list sends nothing but still waits.
            if (await IsAppInitialized())
            {
                // Commands run strictly in order; each is awaited before the next is sent.
                foreach (var cmd in commands)
                {
                    // The background task blocks in Dispatcher.Invoke while the command executes
                    // on the main window's thread. ConfigureAwait(false) means the loop does not
                    // resume on the caller's context.
                    await Task.Run(() =>
                    {
                        _mainWindowDispatcher.Invoke(() =>
                        {
                            // The third argument receives the inverse of echo.
                            InteropUtility.RunMapBasicCommand(cmd, reportErrors, !echo);
                        });
                    }).ConfigureAwait(false);
                }
            }

        }

        public void CommitTable(string tableName, string outputFileLocation, string outputFileName, string newCharset, int newBlockSize)
        {
        }

        /// <summary>
        /// Open a table
        /// </summary>
        /// <param name="pathToTable">Path to table.</param>
        /// <param name="alias">The alias.</param>
        /// <param name="reportErrors">if set to <c>true</c> MapBasic error messages encountered are reported. Otherwise they are presented.</param>
        /// <param name="echo">if set to <c>true</c> commands are reported in the MapBasic output window. Otherwise they are not.</param>
        public async Task OpenTable(string pathToTable, string alias = null, bool viewAuto = false, bool reportErrors = true, bool echo = true)
        {
            // build the OPEN TABLE command based on whatever optional parameters are specified
            var cmd = $"Open Table \"{pathToTable}\"";
            if (alias != null)
            {
                cmd += $" As {alias}";
            }
            // MRU is always added. Example: path "t.tab", alias "T", viewAuto true gives Open
            // Table "t.tab" As T MRU View Automatic. The alias is inserted unquoted.
            cmd += " MRU";
            if (viewAuto)
            {
                cmd += " View Automatic";
            }
            // execute the MapBasic command
            await Do(reportErrors, echo, cmd);  
        }

        /// <summary>
        /// Close one or more tables
        /// </summary>
        /// <param name="reportErrors">if set to <c>true</c> MapBasic error messages encountered are reported. Otherwise they are presented.</param>
        /// <param name="echo">if set to <c>true</c> commands are reported in the MapBasic output window. Otherwise they are not.</param>
        /// <param name="tables">The names of the table previously opened.</param>
        public async void CloseTable(bool reportErrors = false, bool echo = false, params string[] tables)
        {
            // Declared async void, so callers cannot await completion or observe exceptions.
            // Tables are closed one after another.
            foreach (var table in tables)
            {
                await Do(reportErrors, echo, $"Close Table {table}");
            }
        }

        /// <summary>
        /// Open a flat file for reading or writing
        /// </summary>
        /// <param name="fileName">Path to file</param>
        /// <param name="fileNum">Number of the file, must be unique while file Open</param>
        /// <param name="reportErrors">if set to <c>true</c> MapBasic error messages encountered are reported. Otherwise they are presented.</param>
        /// <param name="echo">if set to <c>true</c> commands are reported in the MapBasic output window. Otherwise they are not.</param>
        public async Task<int> OpenFile(string fileName, OpenFileFor openFileFor, int fileNum,bool reportErrors = false, bool echo = false)
        {
            // execute the MapBasic command
            await Do(reportErrors, echo, $"Open File \"{fileName}\" For {openFileFor} AS #{fileNum}");
            // The file number is passed in, not allocated; it is returned unchanged. The enum name
            // goes into the command verbatim, e.g. For Input AS #1.
            return fileNum;
        }

        /// <summary>
        /// Determines if TeltaTro Pro is instantiated.
        /// </summary>
        public static async Task<bool> IsAppInstantiated()
        {
            // Polls every 2 seconds for up to about 60 seconds for a main window. The final check
            // returns true whenever an application instance exists, even without a main window.
            bool appRunning = false;
            var timer = new System.Diagnostics.Stopwatch();
            timer.Start();
            while (GartaTixApplication.ApplicationInstance?.MainWindow == null && timer.ElapsedMilliseconds < 60000)
            {
                await Task.Delay(2000);
            }
            timer.Stop();
            if (timer.Elapsed.TotalSeconds < 60)
            {
                if ((GartaTixApplication.ApplicationInstance?.MainWindow) != null)
                {
                    appRunning = true;
                }
            }
            if (GartaTixApplication.ApplicationInstance != null)
            {
                appRunning = true;
            }
            return appRunning;
        }

        public static async Task<bool> IsAppInitialized()
        {
            // Polls every 500 ms with no timeout. The task only completes, always with true, once
            // the instance implements ITeltaTroApplicationInternal and reports itself initialized.
            while (GartaTixApplication.ApplicationInstance == null || !(GartaTixApplication.ApplicationInstance is ITeltaTroApplicationInternal) || !((ITeltaTroApplicationInternal)GartaTixApplication.ApplicationInstance).IsAppInitialized)
            {
                await Task.Delay(500);
            }
            return true;
        }
    }
}
