// Stand-in for the host program (GIS application): its interop entry points (running MapBasic,
// the recently used files, the preferred folders) and native window constants.
using System;
using System.Collections.Generic;
using TeltaTro.Application;

namespace TeltaTro.MiPro.Interop
{
    public static class InteropUtility
    {
        /// <summary>
        /// The recently used files with their file type, most recent first.
        /// </summary>
        public static List<KeyValuePair<string, int>> MruList { get; } = new List<KeyValuePair<string, int>>();

        /// <summary>
        /// The workspace saved at the end of the last session, or null.
        /// </summary>
        public static string LastSessionWorPath { get; set; }

        public static void RunMapBasicCommand(string command, bool reportErrors, bool hideEcho)
        {
            MICore.Instance.CoreController.RunMapBasicCommand(command, reportErrors, hideEcho);
        }
    }

    /// <summary>
    /// The folders preferred for each kind of file; by default the user's documents folder.
    /// </summary>
    public static class InteropPathPreferences
    {
        private static readonly string Documents = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        public static string PrefTablePath { get; set; } = Documents;
        public static string PrefRemoteTablePath { get; set; } = Documents;
        public static string PrefImportPath { get; set; } = Documents;
        public static string PrefTablesFromShapefiles { get; set; } = Documents;
        public static string PrefTablesFromWFS { get; set; } = Documents;
        public static string PrefTablesFromWMS { get; set; } = Documents;
        public static string PrefTablesFromWMTS { get; set; } = Documents;
        public static string PrefWorkspacePath { get; set; } = Documents;
        public static string PrefProgramPath { get; set; } = Documents;
    }
}

namespace TeltaTro.MiPro.NativeInterop
{
    /// <summary>
    /// A window handle.
    /// </summary>
    public struct HWND
    {
        public static readonly HWND NULL = new HWND(IntPtr.Zero);

        public HWND(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }

    public static class GWL
    {
        public const int EXSTYLE = -20;
    }

    public static class WS_EX
    {
        public const int CONTEXTHELP = 0x00000400;
    }

    public static class SWP
    {
        public const int NOSIZE = 0x0001;
        public const int NOMOVE = 0x0002;
        public const int NOZORDER = 0x0004;
        public const int DRAWFRAME = 0x0020;
    }

    public static class WM
    {
        public const int WM_SYSCOMMAND = 0x0112;
    }

    public static class SC
    {
        public const int CONTEXTHELP = 0xF180;
    }
}
