namespace TeltaTro.Commands
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Forms;
    using System.Windows.Input;
    using TeltaTro.Engine;
    using Microsoft.Win32;
    using SaveFileDialog = Microsoft.Win32.SaveFileDialog;
    using TeltaTro.Types;
    using TeltaTro.Controls;

    /// <summary>
    /// ApplicationCommands object
    /// </summary>
    [Command(typeof(ApplicationCommands))]
    public enum ApplicationCommandID
    {
        /// <summary>
        /// New Command
        /// </summary>
        NewTable = 101,

        /// <summary>
        /// Open Command
        /// </summary>
        OpenTable = 102,

        /// <summary>
        /// Close Command
        /// </summary>
        CloseTable = 103,

        /// <summary>
        /// CloseAll Command
        /// </summary>
        CloseAll = 104,

        /// <summary>
        /// Save Command
        /// </summary>
        SaveTable = 105,

        /// <summary>
        /// SaveTableAs Command
        /// </summary>
        SaveCopyAs = 106,

        /// <summary>
        /// AddWorkspace Command
        /// </summary>
        AddWorkspace = 108,

        /// <summary>
        /// SaveWorkspace Command
        /// </summary>
        SaveWorkspace = 109,

        /// <summary>
        /// RunMapBasic Command
        /// </summary>
        RunMapBasic = 110,

        /// <summary>
        /// PageSetup Command
        /// </summary>
        PageSetup = 111,

        /// <summary>
        /// Exit Command
        /// </summary>
        [ShowInMoreCommands(false)]
        Exit = 113,

        /// <summary>
        /// Print Command
        /// </summary>
        Print = 112,

        /// <summary>
        /// SaveQuery Command
        /// </summary>
        SaveQuery = 117,

        /// <summary>
        /// CloseDBMS Command
        /// </summary>
        CloseDBMS = 124,

        /// <summary>
        /// OpenDBMS Command
        /// </summary>
        OpenDBMS = 116,

        /// <summary>
        /// OpenUniversalData Command
        /// </summary>
        OpenUniversalData = 126,

        /// <summary>
        /// PrintToPDF Command
        /// </summary>
        PrintToPDF = 127,

        /// <summary>
        /// OpenWorkspace Command
        /// </summary>
        OpenWorkspace = 132,

        /// <summary>
        /// SaveWindowAs Command
        /// </summary>
        SaveWindowAs = 609,

        /// <summary>
        /// GetMapBasicUtilities Command
        /// </summary>
        [ShowInMoreCommands(false)]
        GetMapBasicUtilities= 1811,

        /// <summary>
        /// Import Command
        /// </summary>
        Import = 401,

        /// <summary>
        /// CustomMapBasicHandler command.
        /// </summary>
        [ShowInMoreCommands(false)]
        CustomMapBasicHandler = 8992,

        /// <summary>
        /// CustomToolButton command.
        /// </summary>
        [ShowInMoreCommands(false)]
        CustomToolButton = 8993
    }
}
