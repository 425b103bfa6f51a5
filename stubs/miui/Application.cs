// Stand-in for the host program (GIS application): its core (MICore) and core controller. The
// core controller runs nothing: every MapBasic statement, evaluation and request it gets is
// recorded in MapBasicLog and written to standard output; it keeps the state the library reads
// back (layers, table columns, tools, MapBasic applications, connections, symbols).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using GartaTix;
using TeltaTro.MiPro.Controllers;
using TeltaTro.MiPro.Controls;
using TeltaTro.MiPro.Dialogs;
using TeltaTro.Types;
using Drawing = System.Drawing;

namespace TeltaTro.Application
{
    /// <summary>
    /// The host's core.
    /// </summary>
    public class MICore
    {
        public static MICore Instance { get; } = new MICore();

        public CoreController CoreController { get; } = new CoreController();

        public MIApplication MIApplication { get; } = new MIApplication();

        /// <summary>
        /// Tells the host that a WPF window got or lost the keyboard focus; the focused window becomes
        /// the active one.
        /// </summary>
        public void SendFocusMessageForWpfWindow(int windowId, bool hasFocus)
        {
            if (hasFocus)
                GartaTixApplication.ApplicationInstance?.SetActiveWindow(windowId);
        }
    }

    /// <summary>
    /// The host application as the core sees it.
    /// </summary>
    public class MIApplication
    {
        public TeltaTroExtensibility TeltaTroExtensibility { get; } = new TeltaTroExtensibility();

        public bool IsMiniToolBarDropDownOpened { get; set; }

        /// <summary>
        /// Raised when a preference window wrote its preferences back, so open panels apply them.
        /// </summary>
        public event EventHandler PreferencesChanged;

        public void NotifyPreferencesChanged()
        {
            MapBasicLog.Record("preferences changed");
            PreferencesChanged?.Invoke(this, EventArgs.Empty);
        }

        public void ShowNotificationBubble(string message, Point screenPoint, int milliseconds)
        {
            MapBasicLog.Record($"notification: {message}");
        }
    }

    /// <summary>
    /// The add-ins' ids for the host's button pads.
    /// </summary>
    public class TeltaTroExtensibility
    {
        /// <summary>
        /// Returns the button pad id of an add-in control, or -1 when it has none; the stand-in has
        /// no add-in button pads, so every control answers -1.
        /// </summary>
        public int GetButtonPadId(int addInId)
        {
            return -1;
        }
    }

    public class CoreController : ICoreController, ICommandController
    {
        private readonly HashSet<int> _disabledCommands = new HashSet<int>();
        internal LabelFontDefinition _selectedLabelFont;
        private readonly List<SymbolProperties> _mruSymbols = new List<SymbolProperties>();

        public CoreController()
        {
            ThematicRibbonController = new ThematicController(this);
        }

        public IThematicController ThematicRibbonController { get; }

        /// <summary>
        /// The layers of the maps, by (map id, layer id).
        /// </summary>
        public Dictionary<(int MapId, int LayerId), LayerDefinition> Layers { get; } = new Dictionary<(int, int), LayerDefinition>();

        /// <summary>
        /// The layers selected in the layer control, as (map id, layer id).
        /// </summary>
        public List<(int MapId, int LayerId)> SelectedLayers { get; } = new List<(int, int)>();

        /// <summary>
        /// The columns of the open tables, by table name.
        /// </summary>
        public Dictionary<string, List<string>> TableColumns { get; } = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        public List<RegisteredToolInfo> RegisteredTools { get; } = new List<RegisteredToolInfo>();

        public List<string> RecentMbxList { get; } = new List<string>();

        public List<IMapBasicApplication> RunningApplications { get; } = new List<IMapBasicApplication>();

        public ObservableCollection<IConnection> Connections { get; } = new ObservableCollection<IConnection>();

        /// <summary>
        /// Raised with each statement run without hideEcho: the echo that the MapBasic window shows.
        /// </summary>
        public event EventHandler<string> PostCommand;

        public void RunMapBasicCommand(string command, bool reportErrors = true, bool hideEcho = false)
        {
            MapBasicLog.Record(command);
            if (!hideEcho)
                PostCommand?.Invoke(this, command);
        }

        /// <summary>
        /// Records the expression. Only activewindow() is evaluated; anything else gives an empty
        /// string.
        /// </summary>
        public string EvalMapBasicCommand(string expression, bool reportErrors, bool hideEcho)
        {
            MapBasicLog.Record(expression);
            if (string.Equals(expression.Trim(), "activewindow()", StringComparison.OrdinalIgnoreCase))
                return (GartaTixApplication.ApplicationInstance?.GetActiveWindow() ?? 0).ToString();
            return string.Empty;
        }

        public void EnableCommand(int commandId, bool enable)
        {
            if (enable)
                _disabledCommands.Remove(commandId);
            else
                _disabledCommands.Add(commandId);
        }

        public bool IsCommandEnabled(int commandId)
        {
            return !_disabledCommands.Contains(commandId);
        }

        public int GetCommandIdToExecute(int commandId)
        {
            return commandId;
        }

        public void ShowContextHelp(int helpId, bool useContextHelp)
        {
            MapBasicLog.Record($"help topic {helpId}");
        }

        public void CallMapBasicSubroutine(string subroutine, int applicationHandle, object parameter)
        {
            MapBasicLog.Record($"call {subroutine} of application {applicationHandle}");
        }

        public void InvokeOleDdeCallback(int type, string server, string topic)
        {
            MapBasicLog.Record($"callback {type} to {server} topic {topic}");
        }

        public void SetCmdInfo(int info, int value)
        {
            MapBasicLog.Record($"command info {info} = {value}");
        }

        public bool GetSelectedLayers(List<int> mapIds, List<int> layerIds)
        {
            foreach (var layer in SelectedLayers)
            {
                mapIds.Add(layer.MapId);
                layerIds.Add(layer.LayerId);
            }
            return SelectedLayers.Count > 0;
        }

        public LayerDefinition GetLayerDefinition(int mapId, int layerId)
        {
            LayerDefinition layer;
            return Layers.TryGetValue((mapId, layerId), out layer) ? layer : null;
        }

        public void InteropGetAllTableColumns(string tableName, List<string> columns)
        {
            List<string> tableColumns;
            if (tableName != null && TableColumns.TryGetValue(tableName, out tableColumns))
                columns.AddRange(tableColumns);
        }

        /// <summary>
        /// The stand-in shows no expression dialog: it answers as if cancelled.
        /// </summary>
        public bool ShowExpressionDialog(ref string expression, string tableName)
        {
            return false;
        }

        public IEnumerable<RegisteredToolInfo> GetRegisteredTools()
        {
            return RegisteredTools.ToList();
        }

        public IEnumerable<string> GetRecentMbxList()
        {
            return RecentMbxList.ToList();
        }

        public IEnumerable<IMapBasicApplication> GetRunningApplications()
        {
            return RunningApplications.ToList();
        }

        /// <summary>
        /// Adds (giving it the next free id, or saving again the tool with its id), updates (by id) or
        /// removes (by id) a registered tool.
        /// </summary>
        public void RegisterTool(RegisteredToolInfo tool, int callbackType = ToolRegisterCallbackType.Register, bool save = false)
        {
            var index = RegisteredTools.FindIndex(t => t.Id == tool.Id);
            switch (callbackType)
            {
                case ToolRegisterCallbackType.Register:
                    if (index >= 0)
                    {
                        RegisteredTools[index] = tool;
                        break;
                    }
                    tool.Id = (RegisteredTools.Select(t => int.Parse(t.Id)).DefaultIfEmpty(0).Max() + 1).ToString();
                    RegisteredTools.Add(tool);
                    break;
                case ToolRegisterCallbackType.Update:
                    if (index >= 0)
                        RegisteredTools[index] = tool;
                    else
                        RegisteredTools.Add(tool);
                    break;
                case ToolRegisterCallbackType.Unregister:
                    if (index >= 0)
                        RegisteredTools.RemoveAt(index);
                    break;
            }
        }

        public void HandleConnection(string connectionString)
        {
            MapBasicLog.Record($"open a table of connection {connectionString}");
        }

        public void OpenDBMSCloseDlg(string connectionString)
        {
            MapBasicLog.Record($"close tables of connection {connectionString}");
        }

        public void CloseDBMSConnection(List<string> connectionStrings)
        {
            foreach (var connectionString in connectionStrings)
            {
                MapBasicLog.Record($"close connection {connectionString}");
                foreach (var connection in Connections.Where(c => c.ConnectionString == connectionString).ToList())
                    Connections.Remove(connection);
            }
        }

        /// <summary>
        /// Sets the font of the selected labels.
        /// </summary>
        public void SetSelectedLabelFont(LabelFontDefinition fontDefinition)
        {
            MapBasicLog.Record($"set the selected label's font: {Describe(fontDefinition)}");
            _selectedLabelFont = new LabelFontDefinition(fontDefinition);
        }

        /// <summary>
        /// Sets the font style of the given type (a FontStyleType value) on the selected labels.
        /// </summary>
        public void SetSelectedLabelsFontStyle(LabelFontDefinition fontDefinition, int fontStyleType)
        {
            MapBasicLog.Record($"set the selected labels' font style 0x{fontStyleType:X6}: {Describe(fontDefinition)}");
            _selectedLabelFont = new LabelFontDefinition(fontDefinition);
        }

        /// <summary>
        /// A font as the requests write it: family, size, styles and colour.
        /// </summary>
        internal static string Describe(LabelFontDefinition font)
        {
            var styles = new[] { font.IsBold ? "bold" : null, font.IsItalics ? "italic" : null, font.IsUnderlined ? "underlined" : null, font.IsStrikeOut ? "strikeout" : null,
                font.IsHalo ? "halo" : null, font.IsHighlight ? "highlight" : null, font.IsAllCaps ? "all caps" : null }.Where(style => style != null);
            return $"{font.FontFamily?.Source} {font.FontSize} pt, {string.Join(", ", styles.DefaultIfEmpty("regular"))}, colour {font.FontColor}";
        }

        /// <summary>
        /// Fills the definition with the font of the selected labels, if one was set.
        /// </summary>
        public void GetSelectedLabelFont(LabelFontDefinition fontDefinition)
        {
            _selectedLabelFont?.CopyTo(fontDefinition);
        }

        public ILabelController CreateLabelController()
        {
            return new LabelController(this);
        }

        public string GetVersionDisplayString()
        {
            return typeof(CoreController).Assembly.GetName().Version.ToString();
        }

        /// <summary>
        /// The TrueType font symbol sets the host offers; it has no bitmap (EFF) sets.
        /// </summary>
        public List<string> FontSymbolSets { get; } = new List<string> { "Wingdings" };

        public List<string> GetSymbolSetNames()
        {
            return FontSymbolSets.ToList();
        }

        /// <summary>
        /// A font symbol set's type, or -1 for a set the host doesn't have.
        /// </summary>
        public int GetSymbolSetType(string symbolSet)
        {
            return FontSymbolSets.Contains(symbolSet) ? (int)SymbolProperties.SymbolType.FontSymbol : -1;
        }

        /// <summary>
        /// The character codes of a font symbol set: the printable codes 33 to 255.
        /// </summary>
        public List<short> GetFontSymbolsCodeList(string symbolSet, int size)
        {
            return FontSymbolSets.Contains(symbolSet) ? Enumerable.Range(33, 223).Select(code => (short)code).ToList() : new List<short>();
        }

        public Dictionary<int, KeyValuePair<bool, KeyValuePair<Drawing.Bitmap, string>>> GetEffSymbolsBitmapList(string symbolSet, int width, int height)
        {
            return new Dictionary<int, KeyValuePair<bool, KeyValuePair<Drawing.Bitmap, string>>>();
        }

        /// <summary>
        /// The stand-in draws no symbols: there is no preview.
        /// </summary>
        public Drawing.Bitmap GetSymbolPreview(string symbolSet, int code, SymbolPatternInfo background, double angle, int size, System.Windows.Media.Color color)
        {
            return null;
        }

        public List<SymbolProperties> GetMRUSymbolList()
        {
            return _mruSymbols.ToList();
        }

        /// <summary>
        /// Puts the symbol first in the recently used list.
        /// </summary>
        public void UpdateMRUSymbolList(SymbolProperties symbol)
        {
            _mruSymbols.RemoveAll(s => s.Type == symbol.Type && s.Code == symbol.Code && s.SymbolSetName == symbol.SymbolSetName);
            _mruSymbols.Insert(0, symbol);
        }
    }

    /// <summary>
    /// The stand-in's label controller, over the core controller's selected label (one or none): it
    /// stores that label's font and sets it back, e.g. around previews.
    /// </summary>
    internal class LabelController : ILabelController
    {
        private readonly CoreController _core;
        private LabelFontDefinition _storedFont;

        public LabelController(CoreController core)
        {
            _core = core;
        }

        public int NumSelectedTextObjects()
        {
            return _core._selectedLabelFont == null ? 0 : 1;
        }

        public void StoreSelectedTextFonts()
        {
            _storedFont = _core._selectedLabelFont == null ? null : new LabelFontDefinition(_core._selectedLabelFont);
        }

        /// <summary>
        /// Sets the stored font back on the selected label, if one was stored.
        /// </summary>
        public void ApplyStoredTextFonts()
        {
            if (_storedFont != null)
                _core.SetSelectedLabelFont(_storedFont);
        }

        /// <summary>
        /// Records that the text tools take the font chosen for the selected labels.
        /// </summary>
        public void UpdateCurrentTools(LabelFontDefinition fontDefinition, int fontStyleType)
        {
            MapBasicLog.Record($"set the current text tools' font style 0x{fontStyleType:X6}: {CoreController.Describe(fontDefinition)}");
        }
    }
}
