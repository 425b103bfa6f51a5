// Stand-in for the host program (GIS application): its core and command controllers, the
// registered and recent tools, and the layer events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using TeltaTro.MiPro.Controllers;
using TeltaTro.MiPro.Dialogs;
using TeltaTro.Types;

namespace GartaTix
{
    /// <summary>
    /// Runs MapBasic statements and menu commands in the host.
    /// </summary>
    public interface ICommandController
    {
        void RunMapBasicCommand(string command, bool reportErrors = true, bool hideEcho = false);
        string EvalMapBasicCommand(string expression, bool reportErrors, bool hideEcho);
        void EnableCommand(int commandId, bool enable);
        bool IsCommandEnabled(int commandId);
        int GetCommandIdToExecute(int commandId);
        void ShowContextHelp(int helpId, bool useContextHelp);
        void CallMapBasicSubroutine(string subroutine, int applicationHandle, object parameter);
        void InvokeOleDdeCallback(int type, string server, string topic);
        void SetSelectedLabelFont(LabelFontDefinition fontDefinition);
        void SetSelectedLabelsFontStyle(LabelFontDefinition fontDefinition, int fontStyleType);
        void GetSelectedLabelFont(LabelFontDefinition fontDefinition);
    }

    /// <summary>
    /// The host's core: its layers, tools, MapBasic applications and thematic controller.
    /// </summary>
    public interface ICoreController
    {
        IThematicController ThematicRibbonController { get; }
        void RunMapBasicCommand(string command, bool reportErrors = true, bool hideEcho = false);
        void SetCmdInfo(int info, int value);
        bool GetSelectedLayers(List<int> mapIds, List<int> layerIds);
        LayerDefinition GetLayerDefinition(int mapId, int layerId);
        void InteropGetAllTableColumns(string tableName, List<string> columns);
        bool ShowExpressionDialog(ref string expression, string tableName);
        IEnumerable<RegisteredToolInfo> GetRegisteredTools();
        IEnumerable<string> GetRecentMbxList();
        IEnumerable<IMapBasicApplication> GetRunningApplications();
        void RegisterTool(RegisteredToolInfo tool, int callbackType = ToolRegisterCallbackType.Register, bool save = false);
    }

    /// <summary>
    /// What <see cref="ICoreController.RegisterTool"/> does with a tool.
    /// </summary>
    public static class ToolRegisterCallbackType
    {
        public const int Register = 0;
        public const int Update = 1;
        public const int Unregister = 2;
    }

    /// <summary>
    /// A tool (MapBasic application) registered in the tool manager.
    /// </summary>
    public class RegisteredToolInfo : INotifyPropertyChanged
    {
        private bool _autoLoad;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Id { get; set; } = "-1";
        public string Title { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public string ImageUri { get; set; }
        public string Owner { get; set; }
        public bool IsRunning { get; set; }
        public int Handle { get; set; }

        public bool AutoLoad
        {
            get { return _autoLoad; }
            set
            {
                _autoLoad = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AutoLoad)));
            }
        }
    }

    /// <summary>
    /// A recently run MapBasic application.
    /// </summary>
    public class RecentToolInfo
    {
        public RecentToolInfo(string mbxPath)
        {
            MbxPath = mbxPath;
        }

        public string MbxPath { get; }

        public string MbxName => System.IO.Path.GetFileNameWithoutExtension(MbxPath);
    }

    /// <summary>
    /// The layers selected in the layer control, as (map id, layer id) pairs.
    /// </summary>
    public class LayerSelectionEventArgs : EventArgs
    {
        public LayerSelectionEventArgs(IEnumerable<KeyValuePair<int, int>> items)
        {
            Items = items;
        }

        public IEnumerable<KeyValuePair<int, int>> Items { get; }
    }

    public enum LayerEventTypes
    {
        AddLayer
    }

    public class LayerEventArgs : EventArgs
    {
        public LayerEventTypes EventType { get; }
    }
}
