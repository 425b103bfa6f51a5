// Stand-in for the host program (GIS application): its base of simple commands, its layout
// window types and tools, its internal entry points and its resource strings.
using System;
using System.IO;
using System.Windows.Input;
using GartaTix;
using TeltaTro.Constants;

namespace TeltaTro.Mapping
{
    public abstract class SimpleCommandBase : ICommand
    {
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public abstract bool CanExecute(object parameter);

        public abstract void Execute(object parameter);
    }
}

namespace TeltaTro.MiPro.Core
{
    /// <summary>
    /// Which window a layout frame redraws from.
    /// </summary>
    public enum LayoutRedrawWindowTypes : short
    {
        WindowNone,
        WindowBrowse,
        WindowMap,
        WindowMapCurrent
    }
}

namespace TeltaTro.MiPro.Controls.DesignerCanvas
{
    /// <summary>
    /// The tools of the layout designer.
    /// </summary>
    public enum Tool
    {
        Selection,
        Pan,
        ZoomIn,
        ZoomOut
    }
}

namespace TeltaTro.Types
{
    /// <summary>
    /// The host's internal entry points.
    /// </summary>
    public static class TeltaTroInternal
    {
        /// <summary>
        /// The command manifest, whose command texts override the compiled resources.
        /// </summary>
        public static string DynamicResourceFile { get; set; } =
            Path.Combine(TeltaTroConstants.TeltaTroLocalAppDataFolder, "CommandManifest.xml");

        /// <summary>
        /// Makes the custom tool button with this id the current tool.
        /// </summary>
        public static void SetCurrentCustomTool(int toolId, ICoreController coreController)
        {
            MapBasicLog.Record($"current tool {toolId}");
        }
    }
}

namespace miui.Properties
{
    public static class Resources
    {
        public static string LC_Option_Expression => "Expression...";
        public static string Theme_TableField_Join => "Join...";
    }
}

namespace TeltaTro.MiSense
{
    /// <summary>
    /// The host's usage-experience namespace. The library imports it but uses none of its types.
    /// </summary>
    internal static class UsageExperience
    {
    }
}
