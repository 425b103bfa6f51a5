using System;
using TeltaTro.Commands;
using TeltaTro.MiPro.Models;
using GartaTix;
using TeltaTro.Controls.ViewModels.Thematics;

namespace TeltaTro.Controls.ViewModels
{
    public class IndividualThemeViewModel : ThemeViewModelBase
    {
        #region Fields

        private IndividualThemeModel _themeModel;

        #endregion Fields

        #region Properties
        
        public IndividualThemeModel ThemeModel
        {
            get { return _themeModel; }
            set
            {
                _themeModel = value;
                // Only ThemeModel is raised, because this view model exposes no other properties
                // that read through the model.
                OnPropertyChanged("ThemeModel");
            }
        }
        public SetFieldViewModel SetFieldViewModel { get; }

        /// <summary>
        /// Gets the set data field command.
        /// </summary>
        public ThemeCommandBase SetField
        {
            get { return ThemeCommands.ThmIndividualSetField; }            
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Public constructor initializes required fields.
        /// </summary>       
        public IndividualThemeViewModel(ICoreController coreController, int mapId, int layerId, UIntPtr hViewLayer) : base(coreController, mapId, layerId, hViewLayer)
        {
            // The field is set directly, so no notification is raised. SetFieldViewModel starts
            // with this empty model.
            _themeModel = new IndividualThemeModel();
            SetFieldViewModel = new SetFieldViewModel(ThemeModel, coreController.ThematicRibbonController, mapId, layerId, SetField);
        }
        
        /// <summary>
        /// Change the color of a palette color
        /// </summary>
        public TeltaTroCommand ThmIndividualValueColorPaletteColorChanged
        {
            get { return ThemeCommands.ThmIndividualValueColorPaletteColorChanged; }            
        }

        /// <summary>
        /// OVERRIDE from base class update the state of the Individual Theming panel based on the model.
        /// </summary>
        /// <param name="baseModel"></param>
        public override void RefreshState(ThemeModelBase baseModel)
        {
            // Fields are repopulated before the new model is assigned. A model of another type
            // becomes null here and is passed on to SetFieldViewModel.RefreshState.
            SetFieldViewModel.PopulateFields();
            ThemeModel = baseModel as IndividualThemeModel;
            SetFieldViewModel.RefreshState(ThemeModel);
        }        
        #endregion Methods
    }
}
