// Stand-in for the host program (GIS application): its constants (help ids, sizes, command info
// codes, the app-data folder).
using System;
using System.IO;

namespace TeltaTro.Constants
{
    public static class TeltaTroConstants
    {
        public const int CmdInfoMenuId = 1;
        public const int CmdInfoToolBtnId = 2;
        public const int CmdInfoFlag = 3;

        public const int SmallIconSize = 16;
        public const int LargeIconSize = 32;

        public const int MinFontSize = 1;
        public const int MaxFontSize = 999;

        public const short ThmDotDensitySquareMinWidth = 1;
        public const short ThmDotDensityCircleMinWidth = 2;
        public const short ThmDotDensityMaxDotWidth = 20;

        /// <summary>
        /// Which label font setting a change is about.
        /// </summary>
        public const int ToolNameFontFamily = 1;
        public const int ToolNameFontSize = 2;
        public const int ToolNameFontFgColor = 3;
        public const int ToolNameFontBgColor = 4;

        public const int RegisterToolHelpId = 1820;

        /// <summary>
        /// No key: the stand-in has none, and its network requests fail as offline.
        /// </summary>
        public const string TeltaTroChannel = "";

        /// <summary>
        /// The host's folder in the user's local application data.
        /// </summary>
        public static string TeltaTroLocalAppDataFolder { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TeltaTro");
    }

    /// <summary>
    /// Constants the host computes at run time.
    /// </summary>
    public static class ConstantsC
    {
        public static int CmdInfoFlagDefault() => 0;
        public static int DrawModeMapbasic() => 1;

        public static int ApplicationPrefDialogHelpId() => 1800;
        public static int ExplorerPrefDialogHelpId() => 1801;
        public static int LayoutPrefDialogHelpId() => 1808;
        public static int MapBasicPrefDialogHelpId() => 1802;
        public static int TaskManagerPrefDialogHelpId() => 1803;
        public static int WindowListPrefDialogHelpId() => 1804;
        public static int WorkspacePrefDialogHelpId() => 1805;
        public static int UserExperienceProgramHelpId() => 1806;
        public static int SymbolDialogHelpID() => 1807;
    }
}
