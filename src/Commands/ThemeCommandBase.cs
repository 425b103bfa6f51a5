using System;
using System.Windows;
using System.Windows.Input;

using TeltaTro.Commands;
using TeltaTro.Controls.Extensions;
using TeltaTro.MiPro.Models;

namespace TeltaTro.Commands
{
    /// <summary>
    /// A base class for thematic commands
    /// </summary>
    public class ThemeCommandBase : TeltaTroCommand
    {
        readonly ThemeCommandId _themeCommandId;

        /// <summary>
        /// Gets/Sets whether the command is enabled
        /// </summary>
        public override bool Enabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                _isEnabled = value;
                // Raised on every set, even when the value is unchanged.
                OnPropertyChanged("Enabled");
            }
        }

        bool _isEnabled;

        /// <summary>
        /// Get or Set whether the relating mapBasic command can be executed.
        /// You have to specify it in PreExecute method.
        /// </summary>
        public bool CanExecuteMapbasic
        {
            get;
            protected set;
        }
        /// <summary>
        /// Get or Set whether the relating mapBasic command for setting field(such as  Set Map from Layer ID 2 Data "Col_BusType$"  "BusType"  Colorpilot, the BusType is the relating field)
        /// You have to specify it in PreExecute method.
        /// </summary>
        public bool IsMapBasicSetField
        {
            get;
            protected set;
        }

        /// <summary>
        /// The Id of the Map to which the command should be applied.
        /// </summary>
        public int MapId { get; private set; }

        /// <summary>
        /// The Id of the Layer to which the command should be applied.
        /// </summary>
        public int LayerId { get; private set; }

        /// <summary>
        /// Thematic command identifier
        /// </summary>
        public ThemeCommandId ThemeCommandId
        {
            get { return _themeCommandId; }
        }

        /// <summary>
        /// The Thematic controller. We can not get the instance directly because the theme controller exempt from the gartatix.dll.
        /// </summary>
        public GartaTix.IThematicController ThmController
        {
            get
            {
                // Reading this property also updates MapId and LayerId from the current selection.
                // It returns null when there is no core controller, no thematic controller or no
                // selected layer.
                GartaTix.ICoreController coreController = TeltaTro.Commands.MapBasicCommand.CommandController as GartaTix.ICoreController;

                if (coreController != null && coreController.ThematicRibbonController != null)
                {
                    if (GetLayerProperties())
                        return coreController.ThematicRibbonController;
                }

                return null;
            }
        }

        /// <summary>
        /// Called when execution of a MapBasic command fails.
        /// This is a static class event because it conveys important information to the user so it
        /// needs to be handled globally.
        /// </summary>
        public static event EventHandler MapBasicExecutionFailed;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="commandId">Thematic command identifier</param>
        /// <param name="commandText">Thematic command text</param>
        /// <param name="inputGestureCollection">Thematic input gesture collection</param>
        public ThemeCommandBase(ThemeCommandId commandId, string commandText, InputGestureCollection inputGestureCollection)
            : base(commandText, commandId.ToString(), inputGestureCollection)
        {
            _themeCommandId = commandId;
            // int.MaxValue marks that no layer has been resolved yet. GetLayerProperties replaces
            // both ids each time ThmController is read and a layer is selected.
            this.MapId = int.MaxValue;
            this.LayerId = int.MaxValue;
            _isEnabled = true;
        }

        /// <summary>
        /// A method to run extra logic before executing mapbasic commands.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Routed event arguments</param>
        public virtual void PreExecute(object sender, ExecutedRoutedEventArgs e)
        {
        }

        /// <summary>
        /// When MapBasic execution fails then we need to make sure that the theme model is up to date since this can indicate
        /// why the exception has occurred. For example, if someone selects a color that is too light and MapBasic
        /// cannot render it to LWN for a legend label then we need to reset the theme model.
        /// </summary>
        protected virtual void HandleMapBasicExecutionFailed(ThemeModelBase themeModel)
        {
        }

        /// <summary>
        /// Method to check whether the command can be execute
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Routed event arguments</param>
        public override bool CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Always executable. A missing selection only skips the thematic step in Execute.
            return true;
        }

        /// <summary>
        /// Method to perform logic for the command
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Routed event arguments</param>
        public override void Execute(object sender, ExecutedRoutedEventArgs e)
        {
            // Reset both flags on every run so values from an earlier run do not carry over.
            // Overrides of PreExecute must set them again.
            CanExecuteMapbasic = false;
            IsMapBasicSetField = false;
            // Read the property once. Every read queries the selection again and overwrites MapId
            // and LayerId.
            GartaTix.IThematicController thmController = this.ThmController;

            if (thmController != null)
            {
                // make sure model is up-to-date before we sync
                ThemeModelBase themeModel = thmController.GetThemeModel(MapId, LayerId, true);

                // PreExecute runs after the model fetch, so overrides see the MapId and LayerId
                // resolved for this run.
                PreExecute(sender, e);

                if (CanExecuteMapbasic)
                {
                    // The multi-variable scale info is set before the MapBasic command is executed
                    // for the same map and layer.
                    thmController.ThemeSetMultiVarThemeScaleInfo(MapId, LayerId);
                    // The last argument is false only for ThmIndividualValueColorChanged and true
                    // for every other command id.
                    bool success = thmController.ThemeExecuteMapBasicCommand(MapId, LayerId, IsMapBasicSetField, (_themeCommandId != ThemeCommandId.ThmIndividualValueColorChanged));
                    // The themeModel passed on is the one fetched before PreExecute ran.
                    if (!success)
                        OnMapBasicExecutionFailed(themeModel);
                }
            }

            // Runs in every case, even with no thematic controller, when MapBasic is skipped, or
            // when it fails.
            base.Execute(sender, e);
        }

        void OnMapBasicExecutionFailed(ThemeModelBase themeModel)
        {
            // The subclass hook runs first, so it can reset the theme model before global handlers
            // report the failure.
            HandleMapBasicExecutionFailed(themeModel);

            // Handlers on this static event stay attached for the life of the process. The sender
            // is the failing command instance.
            if (MapBasicExecutionFailed != null)
                MapBasicExecutionFailed(this, new EventArgs());
        }

        bool GetLayerProperties()
        {
            System.Collections.Generic.List<int> mapIds = new System.Collections.Generic.List<int>();
            System.Collections.Generic.List<int> layerIds = new System.Collections.Generic.List<int>();

            GartaTix.ICoreController coreController = TeltaTro.Commands.MapBasicCommand.CommandController as GartaTix.ICoreController;
            if(coreController!=null && coreController.GetSelectedLayers(mapIds, layerIds))
            {
                // Only the first selected layer is used. When GetSelectedLayers returns true, both
                // lists must hold at least one entry, in matching order.
                LayerId = layerIds[0];
                MapId = mapIds[0];

                return true;
            }
            return false;
        }
    }
}
