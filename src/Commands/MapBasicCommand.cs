using System;
using System.Windows;
using System.Windows.Input;
using TeltaTro.Constants;
using TeltaTro.MiPro.MiSense;
using TeltaTro.Types;
using GartaTix;
using TeltaTro.Application;
using TeltaTro.Controls.Properties;
using TeltaTro.MiPro;

namespace TeltaTro.Commands
{
    /// <summary>
    /// The base class for all commands executing a map basic command.
    /// </summary>
    public class MapBasicCommand : TeltaTroCommand
    {
        /// <summary>
        /// The MapBasic command to execute.
        /// </summary>
        protected string _mbCommand;
        protected int? _customHelpId;
        /// <summary>
        /// -1 means no menu id. The Enabled getter treats any id of zero or below as having no menu
        /// id.
        /// </summary>
        protected int _cmdId = -1;

        /// <summary>
        /// Shared by every command. Each Execute and CanExecute checks it for null, and without it
        /// commands do nothing or report disabled.
        /// </summary>
        public static ICommandController CommandController { get; set; }

        /// <summary>
        /// Gets or sets the command id. If the command id is less than zero an argument exception is thrown.
        /// </summary>
        /// <value>The command id.</value>
        /// <exception cref="System.ArgumentException">Thrown if the command id is less than zero.</exception>
        public int CommandId
        {
            get
            {
                return _cmdId;
            }
            internal set
            {
                // Zero is accepted here. The default of -1 can only be restored through the field.
                if (value < 0)
                {
                    throw new ArgumentException(Resources.Command_TeltaTroCommand_CommandId_Error, "cmdId");
                }
                _cmdId = value;
            }
        }
        /// <summary>
        /// Sets whether the underlying menu command is enabled or not.
        /// </summary>
        /// <value><c>true</c> if the command is enable; otherwise, <c>false</c>.</value>
        public bool EnableCommand
        {
            set
            {
                if (CommandController != null)
                    CommandController.EnableCommand(_cmdId, value);
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="MapBasicCommand"/> is enabled.
        /// </summary>
        /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
        public override bool Enabled
        {
            get
            {
                try
                {
                    var application = GartaTixApplication.ApplicationInstance;
                    // The state is only refreshed for an application that implements
                    // ITeltaTroApplicationInternal and reports false for IsTeltaTroApplication.
                    // Otherwise the getter returns the cached field, last set by the setter or by
                    // CanExecute.
                    if (application is ITeltaTroApplicationInternal && !((ITeltaTroApplicationInternal)application).IsTeltaTroApplication)
                    {
                        // Ids above zero ask the controller for the menu command's state; zero and
                        // the default -1 fall back to this command's own CanExecute, called with
                        // null sender and args. Any exception here, including from a missing
                        // controller or an override that reads the args, leaves the command
                        // disabled instead of failing the binding.
                        _enabled = _cmdId > 0 ? CommandController.IsCommandEnabled(_cmdId) : CanExecute(null, null);
                    }
                }
                catch
                {
                    _enabled = false;
                }
                return _enabled;
            }
            set
            {
                // PropertyChanged is raised only on a real change. The getter writes the field
                // directly and raises nothing.
                if (_enabled != value)
                {
                    _enabled = value;
                    OnPropertyChanged("Enabled");
                }
            }
        }
        public int? CustomHelpId
        {
            get
            {
                return _customHelpId;
            }
            internal set
            {
                // Comparing a null int? with zero yields false, so null is accepted and clears the
                // custom help id. Only negative values throw.
                if (value < 0)
                {
                    throw new ArgumentException(Resources.Command_TeltaTroCommand_CustomHelpId_Error, "CustomHelpId");
                }
                _customHelpId = value;
            }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="MapBasicCommand"/> class.
        /// </summary>
        public MapBasicCommand()
            : this("", "", "", typeof(MapBasicCommand), null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MapBasicCommand"/> class.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="name">The name.</param>
        /// <param name="mapBasicCommand">The map basic command.</param>
        /// <param name="inputGestureCollection">The input gesture collection.</param>
        public MapBasicCommand(string text, string name, string mapBasicCommand, InputGestureCollection inputGestureCollection)
            : this(text, name, mapBasicCommand, typeof(MapBasicCommand), inputGestureCollection)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MapBasicCommand"/> class.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="name">The name.</param>
        /// <param name="mapBasicCommand">The map basic command.</param>
        /// <param name="ownerType">The type that is registering this command.</param>
        /// <param name="inputGestureCollection">The input gesture collection.</param>
        public MapBasicCommand(string text, string name, string mapBasicCommand, Type ownerType, InputGestureCollection inputGestureCollection)
            : base(text, name, ownerType, inputGestureCollection)
        {
            // The template is filled by string.Format in the subclasses' Execute, so any literal
            // braces in it must be doubled.
            _mbCommand = mapBasicCommand;
        }
    }

    /// <summary>
    /// Command that will execute a MapBasic run menu command. 
    /// </summary>
    public class MapBasicRunMenuCommand : MapBasicCommand
    {
        /// <summary>
        /// The execute command
        /// </summary>
        private const string command = "run menu command {0}";

        /// <summary>
        /// Initializes a new instance of the <see cref="MapBasicRunMenuCommand"/> class.
        /// </summary>
        public MapBasicRunMenuCommand()
            : this(0, "0", typeof(MapBasicRunMenuCommand), null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MapBasicRunMenuCommand" /> class.
        /// </summary>
        /// <param name="commandId">The command id.</param>
        /// <param name="name">The name.</param>
        /// <param name="ownerType">The owner type.</param>
        /// <param name="inputGestureCollection">The input gesture collection.</param>
        public MapBasicRunMenuCommand(int commandId, string name, Type ownerType, InputGestureCollection inputGestureCollection)
            : base("", name, command, typeof(MapBasicRunMenuCommand), inputGestureCollection)
        {
            // Throws ArgumentException for a negative id. The default constructor passes 0, which
            // passes the check.
            CommandId = commandId;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MapBasicRunMenuCommand" /> class.
        /// </summary>
        /// <param name="commandId">The command id.</param>
        /// <param name="name">The name.</param>
        /// <param name="inputGestureCollection">The input gesture collection.</param>
        public MapBasicRunMenuCommand(int commandId, string name, InputGestureCollection inputGestureCollection)
            : this(commandId, name, typeof(MapBasicRunMenuCommand), inputGestureCollection)
        {
            CommandId = commandId;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MapBasicRunMenuCommand"/> class.
        /// </summary>
        /// <param name="commandId">The command id.</param>
        /// <param name="name">The name.</param>
        /// <param name="inputGestureCollection">The input gesture collection.</param>
        /// <param name="text">The text.</param>
        /// <param name="smallIcon">The small icon.</param>
        /// <param name="largeIcon">The large icon.</param>
        /// <param name="tooltipDescription">The tooltip description.</param>
        /// <param name="tooltipText">The tooltip text.</param>
        /// <param name="tooltipDisabledText">The tooltip disabled text.</param>
        /// <param name="enableCommand">if set to <c>true</c> [enable command].</param>
        /// <param name="category">The category.</param>
        public MapBasicRunMenuCommand(int commandId, string name, InputGestureCollection inputGestureCollection,
            string text, string smallIcon, string largeIcon, string tooltipDescription, string tooltipText,
            string tooltipDisabledText, bool enableCommand, string category)
            : this(commandId, name, typeof(MapBasicRunMenuCommand), inputGestureCollection)
        {
            // The chained constructor already assigned this id, so this assigns the same value
            // again.
            CommandId = commandId;
            Text = text;
            SmallIcon = smallIcon;
            LargeIcon = largeIcon;
            ToolTipDescription = tooltipDescription;
            ToolTipText = tooltipText;
            ToolTipDisabledText = tooltipDisabledText;
            // The id must already be set at this point, because EnableCommand pushes the state to
            // the controller under _cmdId. With no controller the value is dropped.
            EnableCommand = enableCommand;
            Category = category;
            // Runs last so the screen tip is built from the text and tooltip values assigned
            // above.
            CreateScreenTip();
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ExecutedRoutedEventArgs"/> instance containing the event data.</param>
        public override void Execute(object sender, ExecutedRoutedEventArgs e)
        {
            if (CommandController != null)
            {
                // The controller may map the stored id to a different one, and the mapped id is
                // the one sent. For example, if 102 maps to itself, the result is "run menu
                // command 102".
                var cmdId = CommandController.GetCommandIdToExecute(_cmdId);
                var c = string.Format(_mbCommand, cmdId);
                CommandController.RunMapBasicCommand(c, true, false);

#pragma warning disable CS0618 // Type or member is obsolete
                // Logs the formatted command string, not the raw id.
                UsageLogger.LogCommandEvent("mapbasic", c, null);
#pragma warning restore CS0618 // Type or member is obsolete
            }
        }

        /// <summary>
        /// Determines whether the specified command can execute.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="CanExecuteRoutedEventArgs" /> instance containing the event data.</param>
        /// <returns>
        /// 	<c>true</c> if the specified sender can execute; otherwise, <c>false</c>.
        /// </returns>
        public override bool CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (CommandController != null)
            {
                // Goes through the property setter so PropertyChanged fires only when the state
                // flips, then returns the field. With no controller the cached state is left
                // untouched and false is returned.
                Enabled = CommandController.IsCommandEnabled(_cmdId);
                return _enabled;
            }
            return false;
        }
    }

    /// <summary>
    /// Command that will execute a MapBasic run menu command. This subclass causes a 'requery' of the enabled state, on every keystroke, *but* it is limited to in-scope
    /// commands. Previously, requery was done through UI, which was slow. Specifying which instances of MapBasicCommand require query bypasses that performance risk.
    /// </summary>
    public class SelectiveRequeryRunMenuCommand : MapBasicRunMenuCommand
    {
        public SelectiveRequeryRunMenuCommand(int commandId, string name, InputGestureCollection inputGestureCollection)
            : base(commandId, name, typeof(MapBasicRunMenuCommand), inputGestureCollection)
        {
        }

        private EventHandler _internalCanExecuteChanged;
        /// <summary>
        /// Each handler is held in the private delegate as well as in
        /// CommandManager.RequerySuggested. WPF keeps only weak references to RequerySuggested
        /// handlers, so the private delegate keeps them alive. Handlers then fire on every WPF
        /// requery and on an explicit RaiseCanExecuteChanged.
        /// </summary>
        public override event EventHandler CanExecuteChanged
        {
            add
            {
                if (value != null)
                {
                    _internalCanExecuteChanged += value;
                    CommandManager.RequerySuggested += value;
                }
            }
            // Removal must mirror add exactly, or a handler stays registered with CommandManager
            // after it is unsubscribed here.
            remove
            {
                if (value != null)
                {
                    _internalCanExecuteChanged -= value;
                    CommandManager.RequerySuggested -= value;
                }
            }
        }
        public override void RaiseCanExecuteChanged()
        {
            OnCanExecuteChanged();
        }
        protected virtual void OnCanExecuteChanged()
        {
            // The delegate is copied to a local before the null check, so an unsubscribe between
            // check and call cannot leave a null to invoke.
            EventHandler handler = _internalCanExecuteChanged;
            if (handler != null)
            {
                handler(this, System.EventArgs.Empty);
            }
        }
    }
    /// <summary>
    /// Sets the label font name on the layer control.
    /// </summary>
    [Serializable]
    internal class LayerLabelStyleCommand : MapBasicRunMenuCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LayerLabelStyleCommand"/> class.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="name">The name.</param>
        /// <param name="cmdId">The cmd id.</param>
        /// <param name="inputGestureCollection">The input gesture collection.</param>
        public LayerLabelStyleCommand(string text, string name, int cmdId, InputGestureCollection inputGestureCollection)
            : base(cmdId, name, inputGestureCollection)
        {
            // Replaces the run-menu template inherited from the base. The five placeholders are
            // window, layer, quoted font name, and two numeric values, followed by a literal 0.
            _mbCommand = "set map window {0} Layer {1} label font (\"{2}\", {3},{4},0)";
            Text = text;
            // A null gesture collection throws NullReferenceException here, after the base
            // constructors have already run. More than one gesture is rejected.
            if (inputGestureCollection.Count > 1)
                throw new ArgumentException(Resources.Command_TeltaTroCommand_MultipleKeyGesture_Error, "inputGestureCollection");
            if (cmdId < 0)
                throw new ArgumentException(Resources.Command_TeltaTroCommand_CommandId_Error, "cmdId");
            _cmdId = cmdId;
        }


        #region ICommand Members

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ExecutedRoutedEventArgs"/> instance containing the event data.</param>
        public override void Execute(object sender, ExecutedRoutedEventArgs e)
        {
        }

        /// <summary>
        /// Determines whether the specified command can execute.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="CanExecuteRoutedEventArgs"/> instance containing the event data.</param>
        /// <returns>
        /// 	<c>true</c> if the specified sender can execute; otherwise, <c>false</c>.
        /// </returns>
        public override bool CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            return false;
        }

        #endregion
    }

    /// <summary>
    /// Sets the label font name on the layer control.
    /// </summary>
    [Serializable]
    internal class LayerLabelStyleBoldCommand : LayerLabelStyleCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LayerLabelStyleBoldCommand"/> class.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="name">The name.</param>
        /// <param name="cmdId">The cmd id.</param>
        /// <param name="inputGestureCollection">The input gesture collection.</param>
        public LayerLabelStyleBoldCommand(string text, string name, int cmdId, InputGestureCollection inputGestureCollection)
            : base(text, name, cmdId, inputGestureCollection)
        {
        }


        #region ICommand Members

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ExecutedRoutedEventArgs"/> instance containing the event data.</param>
        public override void Execute(object sender, ExecutedRoutedEventArgs e)
        {
        }

        #endregion
    }

    /// <summary>
    /// Sets the label font name on the layer control.
    /// </summary>
    [Serializable]
    internal class LayerLabelStyleItalicCommand : LayerLabelStyleCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LayerLabelStyleItalicCommand"/> class.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="name">The name.</param>
        /// <param name="cmdId">The cmd id.</param>
        /// <param name="inputGestureCollection">The input gesture collection.</param>
        public LayerLabelStyleItalicCommand(string text, string name, int cmdId, InputGestureCollection inputGestureCollection)
            : base(text, name, cmdId, inputGestureCollection)
        {
        }


        #region ICommand Members

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ExecutedRoutedEventArgs"/> instance containing the event data.</param>
        public override void Execute(object sender, ExecutedRoutedEventArgs e)
        {
        }

        #endregion
    }

    /// <summary>
    /// Sets the label font name on the layer control.
    /// </summary>
    [Serializable]
    internal class LayerLabelStyleUnderlineCommand : LayerLabelStyleCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LayerLabelStyleUnderlineCommand"/> class.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="name">The name.</param>
        /// <param name="cmdId">The cmd id.</param>
        /// <param name="inputGestureCollection">The input gesture collection.</param>
        public LayerLabelStyleUnderlineCommand(string text, string name, int cmdId, InputGestureCollection inputGestureCollection)
            : base(text, name, cmdId, inputGestureCollection)
        {
        }

        #region ICommand Members

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ExecutedRoutedEventArgs"/> instance containing the event data.</param>
        public override void Execute(object sender, ExecutedRoutedEventArgs e)
        {
        }

        #endregion
    }

    /// <summary>
    /// Sets the label font name on the layer control.
    /// </summary>
    [Serializable]
    internal class LayerLabelStyleSizeCommand : LayerLabelStyleCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LayerLabelStyleSizeCommand"/> class.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="name">The name.</param>
        /// <param name="cmdId">The cmd id.</param>
        /// <param name="inputGestureCollection">The input gesture collection.</param>
        public LayerLabelStyleSizeCommand(string text, string name, int cmdId, InputGestureCollection inputGestureCollection)
            : base(text, name, cmdId, inputGestureCollection)
        {
        }
        #region ICommand Members

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ExecutedRoutedEventArgs"/> instance containing the event data.</param>
        public override void Execute(object sender, ExecutedRoutedEventArgs e)
        {
        }

        #endregion
    }

    /// <summary>
    /// Sets the label font name on the layer control.
    /// </summary>
    [Serializable]
    internal class LayerLabelFontNameCommand : LayerLabelStyleCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LayerLabelFontNameCommand"/> class.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="name">The name.</param>
        /// <param name="cmdId">The cmd id.</param>
        /// <param name="inputGestureCollection">The input gesture collection.</param>
        public LayerLabelFontNameCommand(string text, string name, int cmdId, InputGestureCollection inputGestureCollection)
            : base(text, name, cmdId, inputGestureCollection)
        {
        }

        #region ICommand Members

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ExecutedRoutedEventArgs"/> instance containing the event data.</param>
        public override void Execute(object sender, ExecutedRoutedEventArgs e)
        {
        }

        #endregion

    }

    /// <summary>
    /// Sets the map control property.
    /// </summary>
    [Serializable]
    internal class MapSetCommand : MapBasicCommand
    {
        /// <summary>
        /// Execute command
        /// </summary>
        private const string MbCommand = "set map {0}";

        /// <summary>
        /// Gets or sets the command parameter.
        /// </summary>
        /// <value>The command parameter.</value>
        public string CmdParam { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MapSetCommand"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="cmd">The CMD.</param>
        /// <param name="inputGestureCollection">The input gesture collection.</param>
        public MapSetCommand(string name, string cmd, InputGestureCollection inputGestureCollection)
            : base("", name, MbCommand, inputGestureCollection)
        {
            CmdParam = cmd;
        }

        #region ICommand Members

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ExecutedRoutedEventArgs"/> instance containing the event data.</param>
        public override void Execute(object sender, ExecutedRoutedEventArgs e)
        {
            if (CommandController != null)
            {
                // CmdParam is fixed at construction. "X" gives "set map X", and an empty value
                // gives "set map " with nothing after it.
                var c = string.Format(_mbCommand, CmdParam);
                CommandController.RunMapBasicCommand(c, true, true);
            }
        }

        /// <summary>
        /// Determines whether the specified command can execute.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="CanExecuteRoutedEventArgs"/> instance containing the event data.</param>
        /// <returns>
        /// 	<c>true</c> if the specified sender can execute; otherwise, <c>false</c>.
        /// </returns>
        public override bool CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Reports true even with no controller. Execute then does nothing.
            return true;
        }

        #endregion
    }


    /// <summary>
    /// Sets the layer control property.
    /// </summary>
    [Serializable]
    internal class LayerEditCommand : MapBasicCommand
    {
        /// <summary>
        /// Execute command
        /// </summary>
        private const string MbCommand = "set map window frontwindow() layer {0} Editable {1}";

        /// <summary>
        /// Gets or sets the command parameter.
        /// </summary>
        /// <value>The command parameter.</value>
        public string CmdParam { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="LayerEditCommand"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="cmd">The CMD.</param>
        /// <param name="inputGestureCollection">The input gesture collection.</param>
        public LayerEditCommand(string name, string cmd, InputGestureCollection inputGestureCollection)
            : base("", name, MbCommand, inputGestureCollection)
        {
            CmdParam = cmd;
        }

        #region ICommand Members

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ExecutedRoutedEventArgs"/> instance containing the event data.</param>
        public override void Execute(object sender, ExecutedRoutedEventArgs e)
        {
            if (CommandController != null && e.Parameter != null)
            {
                // Only a boxed int counts as a layer index. Any other type, such as the string
                // "2", becomes -1 and is ignored. Zero is accepted.
                var layerIndex = e.Parameter is int ? (int)e.Parameter : -1;
                if (layerIndex > -1)
                {
                    // The parameter itself fills the layer slot. For example, 3 with CmdParam "On"
                    // gives "set map window frontwindow() layer 3 Editable On".
                    var c = string.Format(_mbCommand, e.Parameter, CmdParam);
                    CommandController.RunMapBasicCommand(c, true, true);
                }
            }
        }

        /// <summary>
        /// Determines whether the specified command can execute.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="CanExecuteRoutedEventArgs"/> instance containing the event data.</param>
        /// <returns>
        /// 	<c>true</c> if the specified sender can execute; otherwise, <c>false</c>.
        /// </returns>
        public override bool CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Reports true for any parameter. Execute filters out invalid ones.
            return true;
        }

        #endregion
    }

    /// <summary>
    /// The command that handles the click event on a tool with a MapBasic Callback handler. This is the only custom command that can serialized.
    /// </summary>
    [Serializable]
    public class CustomCallbackHandlerCommand : MapBasicCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomCallbackHandlerCommand"/> class.
        /// </summary>
        public CustomCallbackHandlerCommand() : base("", "CustomCallbackHandler", "", null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomCallbackHandlerCommand"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="inputGestureCollection">The input gestures collection.</param>
        public CustomCallbackHandlerCommand(string name, InputGestureCollection inputGestureCollection)
            : base("", name, "", inputGestureCollection)
        {
        }


        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ExecutedRoutedEventArgs"/> instance containing the event data.</param>
        public override void Execute(object sender, ExecutedRoutedEventArgs e)
        {
            // Does nothing unless the parameter is a CallBackHandlerCommandParam and a controller
            // is set.
            var param = e.Parameter as CallBackHandlerCommandParam;
            var controller = CommandController;
            if (controller != null && param != null)
            {
                // Command info is written only for an ICoreController, but the handler below is
                // called either way.
                var iCoreController = controller as ICoreController;
                if (iCoreController != null)
                {
                    var id = param.Id;
                    // Try to convert AddIn MenuId to CommandId, this may fail with an exception, which we don't care
                    // about all that much after all.
                    try
                    {
                        if (TeltaTro.Application.MICore.Instance.MIApplication != null)
                            if (TeltaTro.Application.MICore.Instance.MIApplication.TeltaTroExtensibility != null)
                            {
                                // A result of -1 means the add-in has no button pad id for this
                                // one, so the add-in id is kept.
                                var buttonPadId = TeltaTro.Application.MICore.Instance.MIApplication.TeltaTroExtensibility.GetButtonPadId(id);
                                if (buttonPadId != -1)
                                {
                                    id = buttonPadId;
                                }
                            }
                    }
                    catch
                    {
                        // Any failure during the lookup leaves the original add-in id in use.
                        id = param.Id;
                    }
                    // Both the menu id and the tool button id get the same value, and they are set
                    // before the handler is invoked so the handler can read them.
                    iCoreController.SetCmdInfo(TeltaTroConstants.CmdInfoMenuId, id);
                    iCoreController.SetCmdInfo(TeltaTroConstants.CmdInfoToolBtnId, id);

                    // Set CmdInfo(CMD_INFO_FLAG,flag_value) doesn't work in .mbx (post-event)
                    // Need to set it explicitly for each event: pre/post. (defaults to pre)
                    var containsToolButton = AddInControlsEnumerator.Instance.IsToolButton(param.Id);
                    if (!containsToolButton)
                    {
                        iCoreController.SetCmdInfo(TeltaTroConstants.CmdInfoFlag,
                            ConstantsC.CmdInfoFlagDefault());
                    }
                }

                // Type 0 calls a MapBasic subroutine by Topic and Handle. Any other value is
                // passed, together with Server and Topic, to the OLE/DDE callback.
                if (param.Type == 0 /*CALLBACKHANDLER_TYPE_MB*/)
                    controller.CallMapBasicSubroutine(param.Topic, param.Handle, null);
                else
                    // CALLBACKHANDLER_TYPE_OLEDDE
                    controller.InvokeOleDdeCallback(param.Type, param.Server, param.Topic);
            }
        }

        /// <summary>
        /// Determines whether the specified command can execute.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="CanExecuteRoutedEventArgs"/> instance containing the event data.</param>
        /// <returns>
        /// 	<c>true</c> if the specified sender can execute; otherwise, <c>false</c>.
        /// </returns>
        public override bool CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Always enabled. The args must not be null, because the result is written into
            // e.CanExecute.
            Enabled = e.CanExecute = true;
            return _enabled;
        }
    }

    /// <summary>
    /// The command that handles the click event on a tool with a MapBasic name handler.
    /// </summary>
    [Serializable]
    public class CustomMapBasicToolButtonCommand : MapBasicCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomMapBasicToolButtonCommand"/> class.
        /// </summary>
        public CustomMapBasicToolButtonCommand() : base("", "CustomToolButtonCommand", "", null)
        {
            // The id is above zero, so the inherited Enabled getter queries the controller with
            // this id instead of calling CanExecute. Both constructors assign the same value.
            CommandId = (int)ApplicationCommandID.CustomToolButton;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomMapBasicToolButtonCommand"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="inputGestureCollection">The input gestures collection.</param>
        public CustomMapBasicToolButtonCommand(string name, InputGestureCollection inputGestureCollection)
            : base("", name, "", inputGestureCollection)
        {
            CommandId = (int)ApplicationCommandID.CustomToolButton;
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ExecutedRoutedEventArgs"/> instance containing the event data.</param>
        public override void Execute(object sender, ExecutedRoutedEventArgs e)
        {
            // Only boxed int parameters are acted on. The cast below yields null when the
            // controller is missing or not an ICoreController, and that null is passed on.
            if (!(e.Parameter is int))
                return;
            TeltaTroInternal.SetCurrentCustomTool((int)e.Parameter, CommandController as ICoreController);
        }

        /// <summary>
        /// Determines whether the specified command can execute.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="CanExecuteRoutedEventArgs"/> instance containing the event data.</param>
        /// <returns>
        /// 	<c>true</c> if the specified sender can execute; otherwise, <c>false</c>.
        /// </returns>
        public override bool CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Checks run in order: int parameter, controller present, tool button registered. The
            // first that fails returns false without touching Enabled.
            if (!(e.Parameter is int))
                return false;

            if (CommandController == null)
                return false;

            ToolButtonCommandParameter param;
            if (!AddInControlsEnumerator.Instance.TryGetToolButtonValue((int)e.Parameter, out param))
                return false;

            // Tools in the MapBasic draw mode are always enabled. Other tools take their state
            // from their run-menu command if they have one, or else from the stored Enabled value.
            if (TeltaTroControlCustomProperties.GetDrawMode(param.Control) == ConstantsC.DrawModeMapbasic())
            {
                Enabled = e.CanExecute = true;
                return e.CanExecute;
            }

            var runMenuCommand = param.Command as MapBasicRunMenuCommand;
            // Every branch that reaches a decision writes both Enabled and e.CanExecute, so the
            // property and the routed result agree.
            Enabled = e.CanExecute = runMenuCommand != null ? runMenuCommand.CanExecute(param.CommandParameter, param.Control) : param.Enabled;
            return e.CanExecute;
        }
    }

    /// <summary>
    /// The base class for all commands executing a custom command.
    /// This class is obsolete and will be removed with ICommand Types.
    /// </summary>
    [Serializable]
    internal abstract class CustomMenuCommand : TeltaTroCommand
    {
        protected CustomMenuCommand(string name, Type commandType, InputGestureCollection gestureCollection)
            : base("", name, commandType, gestureCollection)
        {
        }
    }

    /// <summary>
    /// A routed command that represents a 'run menu command'
    /// </summary>
    [Serializable]
    public class RunMenuCommand : RoutedUICommand
    {
        /// <summary>
        /// A single shared routed command whose owner type is MapBasicRunMenuCommand.
        /// </summary>
        internal static readonly RoutedUICommand MbRunMenuCommand = new RunMenuCommand("Run Menu Command", "MbRunMenuCommand");

        /// <summary>
        /// Gets the mb runMenu Command as passed to a mapbasic 'run menu command' request. {0} is injected with CommandParameter passed into the command via the XAML bindings. 
        /// </summary>
        /// <value>The mb command.</value>
        public string MbCommand { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RunMenuCommand"/> class.
        /// </summary>
        public RunMenuCommand()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RunMenuCommand"/> class.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="name">The name.</param>
        public RunMenuCommand(string text, string name) : base(text, name, typeof(MapBasicRunMenuCommand))
        {
            // Only this constructor sets the template. A command made with the parameterless
            // constructor needs MbCommand assigned, for example from XAML, before Execute runs,
            // since string.Format throws on a null format.
            MbCommand = "run menu command {0}";
        }

        /// <summary>
        /// The execute router for this command that sends the event using MBCommandController.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ExecutedRoutedEventArgs"/> instance containing the event data.</param>
        public static void Execute(object sender, ExecutedRoutedEventArgs e)
        {
            if (MapBasicCommand.CommandController != null)
            {
                var mbRunMenuCommand = e.Command as RunMenuCommand;
                if (mbRunMenuCommand != null)
                {
                    // The parameter fills the placeholder, so 305 gives "run menu command 305",
                    // and a null parameter gives "run menu command " with nothing after it.
                    var commandString = string.Format(mbRunMenuCommand.MbCommand, e.Parameter);
                    MapBasicCommand.CommandController.RunMapBasicCommand(commandString, true, true);
                }
            }
        }

        /// <summary>
        /// The can execute.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="CanExecuteRoutedEventArgs"/> instance containing the event data.</param>
        public static void CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Only positive int parameters are checked. For anything else e.CanExecute keeps the
            // value it already had.
            if (MapBasicCommand.CommandController != null && e.Command is RunMenuCommand &&
                MapBasicCommand.CommandController != null && e.Parameter is int && (int)e.Parameter > 0)
            {
                e.CanExecute = MapBasicCommand.CommandController.IsCommandEnabled((int)e.Parameter);
            }
        }

    }


}
