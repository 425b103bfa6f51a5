/*
 * Builds the program's shared command objects as static properties grouped by area, and fills each
 * one's label, menu text, tooltips, category and key gesture from the string table. Most sets go
 * through CommandTexts.RunMenu, which wraps a menu id from an id enum in a MapBasicRunMenuCommand.
 * The theme and preference sets pass their own command types to CommandTexts.Describe. Text and
 * gesture lookups share one resource key format built from a name and a kind, so renaming a
 * property or command changes which string-table entries it reads unless a separate text name is
 * given. A few commands, such as the custom handlers, the account dialogs and context help, take
 * no texts at all.
 */
using System.Windows.Input;
using TeltaTro.Controls.Properties;
using TeltaTro.Controls.Resources;
using TeltaTro.MiPro.MiLiApiClient.Views;

namespace TeltaTro.Commands
{
    /// <summary>
    /// Gives the commands handed out below their texts from the string table, by the names
    /// Command_{name}_{Label, MenuItemText, ToolTip_Text, ToolTip_Description, ToolTip_DisabledText}.
    /// </summary>
    internal static class CommandTexts
    {
        /// <summary>
        /// Fills the texts and category in place and returns the same command, so it can be used
        /// inside a property initializer. Each text is looked up on its own, so a missing entry
        /// sets only that text to null. CreateScreenTip is called last, after every text and the
        /// category are set.
        /// </summary>
        internal static T Describe<T>(T command, string category, string name = null) where T : TeltaTroCommand
        {
            // With no name given, the command's own Name picks the entries. Callers pass a name
            // where the string table uses another one, e.g. ThmDotDensitySetValuePerDot or
            // InsertPoint.
            name = name ?? command.Name;
            command.Text = GetText(name, "Label");
            command.MenuItemText = GetText(name, "MenuItemText");
            command.ToolTipText = GetText(name, "ToolTip_Text");
            command.ToolTipDescription = GetText(name, "ToolTip_Description");
            command.ToolTipDisabledText = GetText(name, "ToolTip_DisabledText");
            command.Category = category;
            command.CreateScreenTip();
            return command;
        }

        /// <summary>
        /// A run menu command for the menu id, named and described from the string table, under
        /// textName where the table names it otherwise.
        /// </summary>
        internal static MapBasicRunMenuCommand RunMenu(int commandId, string name, string category, string smallIcon = null, string textName = null)
        {
            // The gesture is looked up under textName when given, else under name. The texts are
            // looked up under textName, else under the command's Name. For InsertSymbol, textName
            // is "InsertPoint", so the KeyGesture and Label entries are read under InsertPoint
            // while the command itself is built with the name InsertSymbol.
            return Describe(new MapBasicRunMenuCommand(commandId, name, Gesture(textName ?? name)) { SmallIcon = smallIcon }, category, textName);
        }

        internal static InputGestureCollection Gesture(string name)
        {
            // The gesture text comes from the same key format with the kind KeyGesture and is
            // turned into gestures by TeltaTroCommand.GetGesture.
            return TeltaTroCommand.GetGesture(GetText(name, "KeyGesture"));
        }

        private static string GetText(string name, string kind)
        {
            // Builds the key from the shared format with name and kind and reads it in
            // Resources.Culture. ResourceManager.GetString returns null when the key is absent.
            return Resources.ResourceManager.GetString(string.Format(GartaTixResourceManager.ResourceFormat, name, kind), Resources.Culture);
        }
    }

    /// <summary> Application commands: running MapBasic programs, the MapBasic window's editor, and add-ins' menu items and tool buttons. </summary>
    public static class ApplicationCommands
    {
        /// <summary>
        /// Each property is built once by its static initializer, and the same instance is returned
        /// on every access. The enum value cast to int is the menu id the command runs.
        /// </summary>
        public static TeltaTroCommand RunMapBasic { get; } = CommandTexts.RunMenu((int)ApplicationCommandID.RunMapBasic, nameof(RunMapBasic), Resources.Command_Category_ApplicationCommands);
        public static TeltaTroCommand GetMapBasicUtilities { get; } = CommandTexts.RunMenu((int)ApplicationCommandID.GetMapBasicUtilities, nameof(GetMapBasicUtilities), Resources.Command_Category_ApplicationCommands);
        /// <summary>
        /// Not a run menu command, so the gesture is looked up here by the property name and handed
        /// to the constructor. Describe then reads the texts under the command's Name.
        /// </summary>
        public static TeltaTroCommand RunCurrentMapBasic { get; } = CommandTexts.Describe(new RunEditMapBasicCommand(nameof(RunCurrentMapBasic), CommandTexts.Gesture(nameof(RunCurrentMapBasic))), Resources.Command_Category_ApplicationCommands);
        /// <summary>
        /// The constructor is given "ClearEditContent", not the property name, and Describe reads
        /// the texts under the command's Name. The save command below follows the same pattern.
        /// </summary>
        public static TeltaTroCommand ClearEditContents { get; } = CommandTexts.Describe(new ClearEditContentCommand("ClearEditContent", null), Resources.Command_Category_ApplicationCommands);
        public static TeltaTroCommand SaveEditContents { get; } = CommandTexts.Describe(new SaveEditContentCommand("SaveEditContent", null), Resources.Command_Category_ApplicationCommands);
        /// <summary>
        /// The two custom commands skip Describe, so this code gives neither of them texts, a
        /// category or a screen tip.
        /// </summary>
        public static TeltaTroCommand CustomMapBasicHandler { get; } = new CustomCallbackHandlerCommand(nameof(CustomMapBasicHandler), null);
        public static TeltaTroCommand CustomToolButton { get; } = new CustomMapBasicToolButtonCommand(nameof(CustomToolButton), null);
    }

    /// <summary> The connection list's table and connection commands. </summary>
    public static class TableCommands
    {
        /// <summary>
        /// Each TableCommandID value becomes a run menu command in the table category, with its
        /// gesture looked up under the property name.
        /// </summary>
        public static TeltaTroCommand OpenDBMSTable { get; } = CommandTexts.RunMenu((int)TableCommandID.OpenDBMSTable, nameof(OpenDBMSTable), Resources.Command_Category_TableCommands);
        public static TeltaTroCommand CloseDBMSTable { get; } = CommandTexts.RunMenu((int)TableCommandID.CloseDBMSTable, nameof(CloseDBMSTable), Resources.Command_Category_TableCommands);
        public static TeltaTroCommand CloseDBMSConnection { get; } = CommandTexts.RunMenu((int)TableCommandID.CloseDBMSConnection, nameof(CloseDBMSConnection), Resources.Command_Category_TableCommands);
    }

    /// <summary> The window list's context menu commands. </summary>
    public static class WindowListCommands
    {
        /// <summary>
        /// Each window list command runs the WindowListCommandID value of the same name.
        /// </summary>
        public static TeltaTroCommand ActivateSelectedWindow { get; } = CommandTexts.RunMenu((int)WindowListCommandID.ActivateSelectedWindow, nameof(ActivateSelectedWindow), Resources.Command_Category_WindowListCommands);
        public static TeltaTroCommand CloneSelectedWindow { get; } = CommandTexts.RunMenu((int)WindowListCommandID.CloneSelectedWindow, nameof(CloneSelectedWindow), Resources.Command_Category_WindowListCommands);
        public static TeltaTroCommand CloseSelectedWindow { get; } = CommandTexts.RunMenu((int)WindowListCommandID.CloseSelectedWindow, nameof(CloseSelectedWindow), Resources.Command_Category_WindowListCommands);
        public static TeltaTroCommand HideSelectedWindow { get; } = CommandTexts.RunMenu((int)WindowListCommandID.HideSelectedWindow, nameof(HideSelectedWindow), Resources.Command_Category_WindowListCommands);
        public static TeltaTroCommand RenameSelectedWindow { get; } = CommandTexts.RunMenu((int)WindowListCommandID.RenameSelectedWindow, nameof(RenameSelectedWindow), Resources.Command_Category_WindowListCommands);
        public static TeltaTroCommand SelectAllOfType { get; } = CommandTexts.RunMenu((int)WindowListCommandID.SelectAllOfType, nameof(SelectAllOfType), Resources.Command_Category_WindowListCommands);
    }

    /// <summary> The account commands: the sign-up and log-in dialogs. </summary>
    public static class WebServicesCommands
    {
        /// <summary>
        /// The two dialog commands differ only by the constructor flag: true for the sign-up
        /// property and false for the log-in one. Neither is described from the string table.
        /// </summary>
        public static OpenCommerceCloudDialog OpenSignUpDialog { get; } = new OpenCommerceCloudDialog(true);
        public static OpenCommerceCloudDialog OpenLoginDialog { get; } = new OpenCommerceCloudDialog(false);
    }

    /// <summary> The help commands. </summary>
    public static class HelpCommands
    {
        /// <summary>
        /// ContextHelp is not a TeltaTroCommand and is not described; it only forwards to the host.
        /// </summary>
        public static ContextHelpCommand ContextHelp { get; } = new ContextHelpCommand();
        /// <summary>
        /// Runs menu id HelpCommandID.HelpContents, which is 1202.
        /// </summary>
        public static TeltaTroCommand HelpContents { get; } = CommandTexts.RunMenu((int)HelpCommandID.HelpContents, nameof(HelpContents), Resources.Command_Category_HelpCommands);
    }

    /// <summary>
    /// Shows the host's help topic for a dialog.
    /// </summary>
    public class ContextHelpCommand
    {
        /// <summary>
        /// Shows the help topic.
        /// </summary>
        /// <param name="helpId">The help topic id.</param>
        /// <param name="modal">Passed on to the host's context help.</param>
        public void Execute(int helpId, bool modal)
        {
            // The null-conditional call makes this do nothing while no command controller is set.
            MapBasicCommand.CommandController?.ShowContextHelp(helpId, modal);
        }
    }

    /// <summary> The map tool commands. </summary>
    public static class ToolCommands
    {
        /// <summary> The name of the split button that holds the map selection tools. </summary>
        public const string MapSelectionToolsSplitButton = "MapSelectionToolsSplitButton";

        /// <summary>
        /// Select is the only tool command given a small icon, a pack URI into the style resources
        /// assembly; the other tool commands pass none.
        /// </summary>
        public static TeltaTroCommand Select { get; } = CommandTexts.RunMenu((int)ToolCommandID.Select, nameof(Select), Resources.Command_Category_ToolCommands, "pack://application:,,,/TeltaTro.StyleResources;component/Images/Mapping/select_16x16.png");
        public static TeltaTroCommand SearchRadius { get; } = CommandTexts.RunMenu((int)ToolCommandID.SearchRadius, nameof(SearchRadius), Resources.Command_Category_ToolCommands);
        public static TeltaTroCommand SearchRect { get; } = CommandTexts.RunMenu((int)ToolCommandID.SearchRect, nameof(SearchRect), Resources.Command_Category_ToolCommands);
        public static TeltaTroCommand SearchPolygon { get; } = CommandTexts.RunMenu((int)ToolCommandID.SearchPolygon, nameof(SearchPolygon), Resources.Command_Category_ToolCommands);
        public static TeltaTroCommand SearchBoundary { get; } = CommandTexts.RunMenu((int)ToolCommandID.SearchBoundary, nameof(SearchBoundary), Resources.Command_Category_ToolCommands);
        public static TeltaTroCommand ZoomIn { get; } = CommandTexts.RunMenu((int)ToolCommandID.ZoomIn, nameof(ZoomIn), Resources.Command_Category_ToolCommands);
        public static TeltaTroCommand ZoomOut { get; } = CommandTexts.RunMenu((int)ToolCommandID.ZoomOut, nameof(ZoomOut), Resources.Command_Category_ToolCommands);
        public static TeltaTroCommand PointQuery { get; } = CommandTexts.RunMenu((int)ToolCommandID.PointQuery, nameof(PointQuery), Resources.Command_Category_ToolCommands);
        public static TeltaTroCommand Ruler { get; } = CommandTexts.RunMenu((int)ToolCommandID.Ruler, nameof(Ruler), Resources.Command_Category_ToolCommands);
        public static TeltaTroCommand LabelTool { get; } = CommandTexts.RunMenu((int)ToolCommandID.LabelTool, nameof(LabelTool), Resources.Command_Category_ToolCommands);
        public static TeltaTroCommand AddNode { get; } = CommandTexts.RunMenu((int)ToolCommandID.AddNode, nameof(AddNode), Resources.Command_Category_ToolCommands);
    }

    /// <summary> The theme commands that the theme ribbon view models run. </summary>
    public static class ThemeCommands
    {
        /// <summary>
        /// Each theme command is described under its command's Name unless Theme is given a name.
        /// Two are: ThmDotDensitySetValuePerDot and ThmIndividualValueColorPaletteColorChanged take
        /// their texts by property name while running an id with a different name.
        /// </summary>
        public static ThemeDotDensityCommand ThmDotDensityChartTypeCircle { get; } = Theme(new ThemeDotDensityCommand(ThemeCommandId.ThmDotDensityChartTypeCircle, "", null));
        public static ThemeDotDensityCommand ThmDotDensityChartTypeSquare { get; } = Theme(new ThemeDotDensityCommand(ThemeCommandId.ThmDotDensityChartTypeSquare, "", null));
        public static ThemeDotDensityCommand ThmDotDensitySetColor { get; } = Theme(new ThemeDotDensityCommand(ThemeCommandId.ThmDotDensitySetColor, "", null));
        public static ThemeDotDensityCommand ThmDotDensitySetField { get; } = Theme(new ThemeDotDensityCommand(ThemeCommandId.ThmDotDensitySetField, "", null));
        public static ThemeDotDensityCommand ThmDotDensitySetSize { get; } = Theme(new ThemeDotDensityCommand(ThemeCommandId.ThmDotDensitySetSize, "", null));
        /// <summary>
        /// Runs the id ThmDotDensitySetMaxSizeValue, but its texts are read under
        /// ThmDotDensitySetValuePerDot.
        /// </summary>
        public static ThemeDotDensityCommand ThmDotDensitySetValuePerDot { get; } = Theme(new ThemeDotDensityCommand(ThemeCommandId.ThmDotDensitySetMaxSizeValue, "", null), nameof(ThmDotDensitySetValuePerDot));
        public static ThemeIndividualCommand ThmIndividualSetField { get; } = Theme(new ThemeIndividualCommand(ThemeCommandId.ThmIndividualSetField, "", null));
        /// <summary>
        /// Runs the id ThmIndividualValueColorChanged, but its texts are read under the longer
        /// property name.
        /// </summary>
        public static ThemeIndividualCommand ThmIndividualValueColorPaletteColorChanged { get; } = Theme(new ThemeIndividualCommand(ThemeCommandId.ThmIndividualValueColorChanged, "", null), nameof(ThmIndividualValueColorPaletteColorChanged));
        public static ThemeSymbolCommand ThmSymbolMethodConstant { get; } = Theme(new ThemeSymbolCommand(ThemeCommandId.ThmSymbolMethodConstant, "", null));
        public static ThemeSymbolCommand ThmSymbolMethodLog { get; } = Theme(new ThemeSymbolCommand(ThemeCommandId.ThmSymbolMethodLog, "", null));
        public static ThemeSymbolCommand ThmSymbolMethodSquareRoot { get; } = Theme(new ThemeSymbolCommand(ThemeCommandId.ThmSymbolMethodSquareRoot, "", null));
        public static ThemeSymbolCommand ThmSymbolSetField { get; } = Theme(new ThemeSymbolCommand(ThemeCommandId.ThmSymbolSetField, "", null));
        public static ThemeSymbolCommand ThmSymbolSetNegativeSymbol { get; } = Theme(new ThemeSymbolCommand(ThemeCommandId.ThmSymbolSetNegativeSymbol, "", null));
        public static ThemeSymbolCommand ThmSymbolSetPositiveSymbol { get; } = Theme(new ThemeSymbolCommand(ThemeCommandId.ThmSymbolSetPositiveSymbol, "", null));
        public static ThemeSymbolCommand ThmSymbolSetSymbolSize { get; } = Theme(new ThemeSymbolCommand(ThemeCommandId.ThmSymbolSetSymbolSize, "", null));
        public static ThemeSymbolCommand ThmSymbolSetValueAtMax { get; } = Theme(new ThemeSymbolCommand(ThemeCommandId.ThmSymbolSetValueAtMax, "", null));
        public static ThemeSymbolCommand ThmSymbolShowNegativeValueSymbol { get; } = Theme(new ThemeSymbolCommand(ThemeCommandId.ThmSymbolShowNegativeValueSymbol, "", null));

        /// <summary>
        /// Adds the theme category. The generic T lets each property keep its specific command type
        /// instead of the base type.
        /// </summary>
        private static T Theme<T>(T command, string name = null) where T : ThemeCommandBase
        {
            return CommandTexts.Describe(command, Resources.Command_Category_ThemeCommands, name);
        }
    }

    /// <summary> The preference commands that open the library's preference windows. </summary>
    public static class PreferenceCommands
    {
        /// <summary>
        /// Preference commands are described under each command's Name with the preference
        /// category. No gesture is looked up for them here.
        /// </summary>
        public static TeltaTroCommand LayoutPreferences { get; } = Preference(new LayoutPreferencesCommand(nameof(LayoutPreferences), null));
        public static TeltaTroCommand WorkspacePreferences { get; } = Preference(new WorkspacePreferencesCommand(nameof(WorkspacePreferences), null));
        public static TeltaTroCommand MapBasicWindowPreferences { get; } = Preference(new MapBasicWindowPreferencesCommand(nameof(MapBasicWindowPreferences), null));
        public static TeltaTroCommand ExplorerPreferences { get; } = Preference(new ExplorerPreferencesCommand(nameof(ExplorerPreferences), null));
        public static TeltaTroCommand WindowStatePreferences { get; } = Preference(new WindowStatePreferencesCommand(nameof(WindowStatePreferences), null));

        /// <summary>
        /// Exists only to fix the preference category for every command in this set.
        /// </summary>
        private static TeltaTroCommand Preference(TeltaTroCommand command)
        {
            return CommandTexts.Describe(command, Resources.Command_Category_PreferenceCommands);
        }
    }

    /// <summary> The spatial commands of the layout mini toolbar: inserting objects and the object styles. </summary>
    public static class SpatialCommands
    {
        /// <summary>
        /// Each spatial id becomes a run menu command. InsertSymbol, InsertRoundedRectangle and
        /// SymbolStyle read their texts and gestures under InsertPoint, InsertRoundRectangle and
        /// PointStyle.
        /// </summary>
        public static TeltaTroCommand InsertSymbol { get; } = Spatial(SpatialCommandID.InsertSymbol, nameof(InsertSymbol), "InsertPoint");
        public static TeltaTroCommand InsertLine { get; } = Spatial(SpatialCommandID.InsertLine, nameof(InsertLine));
        public static TeltaTroCommand InsertPolyline { get; } = Spatial(SpatialCommandID.InsertPolyline, nameof(InsertPolyline));
        public static TeltaTroCommand InsertEllipse { get; } = Spatial(SpatialCommandID.InsertEllipse, nameof(InsertEllipse));
        public static TeltaTroCommand InsertRectangle { get; } = Spatial(SpatialCommandID.InsertRectangle, nameof(InsertRectangle));
        public static TeltaTroCommand InsertRoundedRectangle { get; } = Spatial(SpatialCommandID.InsertRoundedRectangle, nameof(InsertRoundedRectangle), "InsertRoundRectangle");
        public static TeltaTroCommand InsertPolygon { get; } = Spatial(SpatialCommandID.InsertPolygon, nameof(InsertPolygon));
        public static TeltaTroCommand SymbolStyle { get; } = Spatial(SpatialCommandID.SymbolStyle, nameof(SymbolStyle), "PointStyle");
        public static TeltaTroCommand LineStyle { get; } = Spatial(SpatialCommandID.LineStyle, nameof(LineStyle));
        public static TeltaTroCommand RegionStyle { get; } = Spatial(SpatialCommandID.RegionStyle, nameof(RegionStyle));

        private static TeltaTroCommand Spatial(SpatialCommandID commandId, string name, string textName = null)
        {
            // Passes no small icon, so spatial commands get texts, a category and a gesture but no
            // icon.
            return CommandTexts.RunMenu((int)commandId, name, Resources.Command_Category_SpatialCommands, null, textName);
        }
    }

    // The sets below are named by the id enums' [Command] attributes; none of their commands is handed out yet.

    /// <summary> Map commands. </summary>
    public static class MapCommands { }

    /// <summary> Oracle workspace commands. </summary>
    public static class OracleWorkspaceCommands { }

    /// <summary> Redistrict commands. </summary>
    public static class RedistrictCommands { }

    /// <summary> Gridline commands. </summary>
    public static class GridlineCommands { }

    /// <summary> Query commands. </summary>
    public static class QueryCommands { }

    /// <summary> Browser commands. </summary>
    public static class BrowserCommands { }

    /// <summary> Edit commands. </summary>
    public static class EditCommands { }

    /// <summary> Layer control commands. </summary>
    public static class LayerControlCommands { }

    /// <summary> Layout commands. </summary>
    public static class LayoutCommands { }

    /// <summary> Legend commands. </summary>
    public static class LegendCommands { }

    /// <summary> Table list commands. </summary>
    public static class TableListCommands { }
}
