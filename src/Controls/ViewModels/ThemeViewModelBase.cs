/*
 * Holds the map id, layer id, view-layer handle and thematic ribbon controller that the theme view
 * models share, all fixed in the constructor. RefreshState is a hook that does nothing until a
 * subclass overrides it.
 */
using System;
using TeltaTro.MiPro.Models;
using GartaTix;

namespace TeltaTro.Controls.ViewModels
{
    /// <summary>
    /// A base class for theme view models.
    /// </summary>
    public class ThemeViewModelBase : ViewModelBase
    {
        private readonly int _mapId;
        private readonly int _layerId;
        private readonly UIntPtr _hViewLayer;

        private readonly IThematicController _thematicController;

        public int MapId
        {
            get { return _mapId; }
        }

        public int LayerId
        {
            get { return _layerId; }
        }

        public UIntPtr ViewLayerHandle
        {
            get { return _hViewLayer; }
        }

        protected IThematicController ThematicController
        {
            get { return _thematicController; }
        }

        public ThemeViewModelBase(ICoreController coreController, int mapId, int layerId, UIntPtr hViewLayer)
        {
            // The controller is read from the core controller once and kept for the life of this
            // view model.
            _thematicController = coreController.ThematicRibbonController;
            _mapId = mapId;
            _layerId = layerId;
            _hViewLayer = hViewLayer;
        }

        public virtual void RefreshState(ThemeModelBase model) { }
    }
}
