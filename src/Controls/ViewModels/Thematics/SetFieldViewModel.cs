using TeltaTro.MiPro;
using TeltaTro.MiPro.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using TeltaTro.Commands;
using TeltaTro.Styles;
using TeltaTro.Styles.Thematics;
using TeltaTro.Styles.ThematicsPanel;
using GartaTix;
using CommandManager = System.Windows.Input.CommandManager;
using TeltaTro.Types;
using Resources = miui.Properties.Resources;

#pragma warning disable 0067

namespace TeltaTro.Controls.ViewModels.Thematics
{
    #region SetFieldViewModel
    /// <summary>
    /// Field picker for a theme layer. Besides table fields, the list holds the expression and join
    /// entries, which open dialogs instead of being applied directly.
    /// </summary>
    public class SetFieldViewModel : ViewModelBase
    {
        // The field expression if one is specified by the user and used to load the Theme. If no theme is in use this value defaults to null and will be specified
        // in the set field command for the theme as a -1 to indicate that no expression is being used.
        private string _fieldExpression;
        private ThemeModelBase _themeModel;
        private readonly IThematicController _thematicController;
        private readonly int _mapId;
        private readonly int _layerId;
        private readonly ThemeCommandBase _setField;

        public SetFieldViewModel(ThemeModelBase themeModel, IThematicController thematicController, int mapId, int layerId, ThemeCommandBase setField)
        {
            ThemeModel = themeModel;
            _thematicController = thematicController;
            _mapId = mapId;
            _layerId = layerId;
            _setField = setField;
        }

        public ObservableCollection<string> Fields
        {
            get;
        } = new ObservableCollection<string>();

        /// <summary>
        /// Return the theme model for the picker
        /// </summary>
        public ThemeModelBase ThemeModel
        {
            get { return _themeModel; }
            set
            {
                _themeModel = value;
                OnPropertyChanged("ThemeModel");
                OnPropertyChanged("SelectedField");
            }
        }

        /// <summary>
        /// Get state of the field
        /// </summary>
        public string SelectedField
        {
            // The selection is always ThemeModel.Fields[0]; ThemeModel must not be null here.
            get { return ThemeModel.Fields.Count > 0 ? ThemeModel.Fields[0] : null; }
            set
            {
                bool canceled;
                // The changing handler can cancel; a cancelled change is not applied, because a
                // deferred dispatcher call sets the final value later.
                OnSelectedFieldChanging(SelectedField, value, out canceled);

                if (canceled)
                {
                    return;
                }

                SetThemeModelField(value);

                OnPropertyChanged("SelectedField");  

                OnSelectedFieldChanged();
            }
        }
        
        /// <summary>
        /// Set the theme model field
        /// </summary>
        /// <param name="value"></param>
        private void SetThemeModelField(string value)
        {
            // Replaces the first field or adds it, so Fields[0] always holds the selection.
            if (ThemeModel.Fields.Count > 0)
            {
                ThemeModel.Fields[0] = value;
            }
            else
            {
                ThemeModel.Fields.Add(value);
            }
        }

        /// <summary>
        /// When false, changes to the selection are ignored; this blocks re-entry while a dialog is
        /// open or while the list is being edited.
        /// </summary>
        private bool _handleFieldSelection = true;

        /// <summary>
        /// Populate the fields list
        /// </summary>
        public void PopulateFields()
        {
            string fieldExpression = null;
            Fields.Clear();
            // fieldExpression comes back through the ref argument; an empty return keeps the
            // expression stored earlier.
            IEnumerable<string> fieldNames = _thematicController.ThemeGetFields(_mapId, _layerId, ref fieldExpression);

            foreach (string fName in fieldNames)
                Fields.Add(fName);

            // If the fieldExpression was passed back store the value
            if(!string.IsNullOrEmpty(fieldExpression))
                    _fieldExpression = fieldExpression;
        }

        /// <summary>
        /// Update state of UI except for the field collection which is done separately by PopulateFields()
        /// </summary>
        /// <param name="themeModel"></param>
        public void RefreshState(ThemeModelBase themeModel)
        {
            ThemeModel = themeModel;
        }

         #region Event Handlers

        /// <summary>
        /// Handle pre-field changed event
        /// </summary>
        /// <param name="newField"></param>
        private void OnSelectedFieldChanging(string oldField, string newField, out bool handled)
        {
            handled = false;
            // Null or re-entrant changes are cancelled without applying anything.
            if (!_handleFieldSelection || newField == null)
            {
                // Ignore program based changes
                handled = true;
                return;
            }

            if(oldField == newField)
                return;

            // Cleared while a dialog is open so any selection changes it causes are ignored;
            // turned back on at the end.
            _handleFieldSelection = false;

            if (newField.Equals(miui.Properties.Resources.LC_Option_Expression))
            {
                handled = true;
                string expression = _fieldExpression ?? "";
                // Grab the activeMapWindowHandle before we call ThemeShowExpressionDialog, because it will discover the active window by calling CurrentMapWindowPtr()
                // CurrentMapWindowPtr will return the map window of the frontmost map document, which is not what we want if the user has brought focus to the styleEditor
                int activeMapId = GartaTixApplication.ApplicationInstance.GetActiveWindow();
                // If this returns false, the user cancelled and the old field is put back.
                if (_thematicController.ThemeShowExpressionDialog(_mapId, _layerId, ref expression))
                {
                    if (GartaTixApplication.ApplicationInstance.Windows.FromId(activeMapId) != null)
                    {
                        GartaTixApplication.ApplicationInstance.SetActiveWindow(activeMapId);
                    }

                    if (!string.IsNullOrEmpty(expression))
                    {
                        // A new expression is written into the model and the command is run
                        // directly, without going through SelectedField. An expression already in
                        // the list is just selected.
                        if (!Fields.Contains(expression))
                        {
                            handled = true;  // Because we will change to the field then into expression mode.
                            // Deferred at Background priority so it runs after this setter has
                            // returned and the flag has been reset.
                            System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                                                                                {
                                                                                   _fieldExpression = expression;
                                                                                    // Set the field property of the Theme model.  This will also make sure to replace the ThemeModel.Fields[0] - which none of the Databinding does for us
                                                                                    SetThemeModelField(expression);
                                                                                    // Finally, execute the command
                                                                                    _setField.Execute(null, null);
                                                                                }),
                                                                            DispatcherPriority.Background, null);
                        }
                        else
                            System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() => { _fieldExpression = expression; SelectedField = expression; }), DispatcherPriority.Background, null);
                    }
                }
                else // The user cancelled out
                {
                    // Focus should be on the style editor still but the "set field" action changes focus to the map. Fix this by refreshing the activeMap window again
                    if (GartaTixApplication.ApplicationInstance.Windows.FromId(activeMapId) != null)
                    {
                        GartaTixApplication.ApplicationInstance.SetActiveWindow(activeMapId);
                    }

                    // Restoring the selection is deferred; if oldField is no longer in the list,
                    // this selects null, and a null value is ignored.
                    System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() => { SelectedField = Fields.FirstOrDefault(item => item == oldField); }), DispatcherPriority.Background, null);
                }
            }

            // Checked separately, so only one branch applies when the two entries differ.
            if (newField.Equals(miui.Properties.Resources.Theme_TableField_Join))
            {
                handled = true;
                string joinField = "";
                if (_thematicController.ThemeShowJoinDialog(_mapId, _layerId, ref joinField))
                {
                    // Join dialog doesn't add the field to the Fields list - need to do it here.
                    if (!string.IsNullOrEmpty(joinField) && !Fields.Contains(joinField))
                    {
                        // Insert the field just before "join" in the list, with handling of field selection disabled
                        _handleFieldSelection = false;
                        // Assumes the join entry is in Fields; with IndexOf -1, Insert would
                        // throw.
                        int joinItemIndex = Fields.IndexOf(miui.Properties.Resources.Theme_TableField_Join);
                        Fields.Insert(joinItemIndex, joinField);
                        _handleFieldSelection = true;
                    }
                    // Selected later so the inserted item is already bound.
                    System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() => { SelectedField = joinField; }), DispatcherPriority.Background, null);
                }
                else // Cancelled
                {
                    System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() => { SelectedField = oldField; }), DispatcherPriority.Background, null);
                }
            }

            _handleFieldSelection = true;
        }

        /// <summary>
        /// Pass new state to command
        /// </summary>
        private void OnSelectedFieldChanged()
        {
            // The command reads the current model; it is then fetched again because applying the
            // theme can change the field.
            _setField.Execute(null, null);

            // Refresh the model after the command completes and display the apparently overridden model by the theme when omitted features are involved.
            ThemeModelBase themeModel = _thematicController.GetThemeModel(_mapId, _layerId, true);

            // Theme model has changed by applying the command even though we have already provided the new model
            if(themeModel != null && themeModel.Fields != null && themeModel.Fields.Count > 0 && themeModel.Fields[0] != SelectedField)
            {
                // Set the theme model fields directly to the UI field to ensure the theme model remains unchanged
                ThemeModel.Fields[0] = themeModel.Fields[0];

                // Deferred because the theme may still be changing the model, so the view reads
                // the field only once that has settled.
                System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                {
                    OnPropertyChanged("SelectedField");  // Real theme is changing the theme model - ack, race condition
                }), DispatcherPriority.Background, null);
            }
        }
        #endregion
    }
    #endregion
}
