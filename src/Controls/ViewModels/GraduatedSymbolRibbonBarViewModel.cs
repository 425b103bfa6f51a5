using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using TeltaTro.Commands;
using TeltaTro.MiPro.Base;
using TeltaTro.MiPro.Controls;
using TeltaTro.MiPro.Models;
using TeltaTro.Constants;
using GartaTix;
using TeltaTro.Controls.ViewModels.Thematics;

namespace TeltaTro.Controls.ViewModels
{
    public class GraduatedSymbolRibbonBarViewModel : ThemeViewModelBase
    {
        /// <summary>
        /// GetPreviousSize never steps below this size when the current size is under the first
        /// list entry.
        /// </summary>
        private const ushort SymbolSizeMinimum = 1;

        #region Fields

        private GraduatedSymbolMethodViewModel _graduatedSymbolMethodViewModel;
        private BitmapSource _positiveSymbolSmallImageSource;
        private BitmapSource _positiveSymbolLargeImageSource;
        private BitmapSource _negativeSymbolSmallImageSource;
        private BitmapSource _negativeSymbolLargeImageSource;
        private GraduatedSymbolThemeModel _themeModel;
        private List<ushort> _symbolSizes = new List<ushort>();
        private ICommand _increaseSizeCommand;
        private ICommand _decreaseSizeCommand;

        #endregion Fields

        #region Properties

        /// <summary>Gets or sets the theme model.</summary>
        /// <value>The theme model.</value>
        public GraduatedSymbolThemeModel ThemeModel
        {
            get { return _themeModel; }
            // Assign only a non-null model, because the getters notified below read straight
            // through it.
            set
            {
                _themeModel = value;
                // Specify which bound properties on the themeModel need to be refreshed. The "property name" 
                // is the name against the ViewModel and is NOT the name as reported by the UI element.
                OnPropertyChanged("ThemeModel");
                // These properties read through ThemeModel and have no fields of their own, so
                // they must be re-raised here or the bound controls keep showing the old model.
                OnPropertyChanged("ShowNegativeValueSymbol");
                OnPropertyChanged("SelectedSymbolSize");
                OnPropertyChanged("ValueAtSize");
            }
        }

        public GraduatedSymbolMethodViewModel GraduatedSymbolMethodViewModel
        {
            get { return _graduatedSymbolMethodViewModel; }
            set
            {
                _graduatedSymbolMethodViewModel = value;
                OnPropertyChanged("GraduatedSymbolMethodViewModel");
            }
        }

        /// <summary>
        /// Set the symbol to that of a neagtive value
        /// </summary>
        public ThemeSymbolCommand SetNegativeSymbol
        {
            get { return ThemeCommands.ThmSymbolSetNegativeSymbol; }            
        }

        /// <summary>
        /// Set the symbol to that of a positive value
        /// </summary>
        public ThemeSymbolCommand SetPositiveSymbol
        {
            get { return ThemeCommands.ThmSymbolSetPositiveSymbol; }            
        }

        /// <summary>
        /// Toggles the display of the negative value symbol.
        /// </summary>
        public ThemeSymbolCommand ShowNegativeValueSymbolCommand
        {
            get { return ThemeCommands.ThmSymbolShowNegativeValueSymbol; }            
        }

        /// <summary>
        /// Set symbol size.
        /// </summary>
        public ThemeSymbolCommand SetSymbolSize
        {
            get { return ThemeCommands.ThmSymbolSetSymbolSize; }            
        }

        /// <summary>
        /// Set symbol maximum value
        /// </summary>
        public ThemeSymbolCommand SetValueAtMax
        {
            get { return ThemeCommands.ThmSymbolSetValueAtMax; }            
        }
        
        /// <summary>
        /// Specifies an image for the positive value symbol on a small (Ribbon) icon format.
        /// </summary>
        public BitmapSource PositiveSymbolSmallImageSource
        {
            get { return _positiveSymbolSmallImageSource; }
            set
            {
                _positiveSymbolSmallImageSource = value;
                OnPropertyChanged("PositiveSymbolSmallImageSource");
            }
        }

        /// <summary>
        /// Specifies an image for the positive value symbol on a large (Ribbon) icon format.
        /// </summary>
        public BitmapSource PositiveSymbolLargeImageSource
        {
            get { return _positiveSymbolLargeImageSource; }
            set
            {
                _positiveSymbolLargeImageSource = value;
                OnPropertyChanged("PositiveSymbolLargeImageSource");
            }
        }

        /// <summary>
        /// Specifies an image for the negative value symbol on a small (Ribbon) icon format.
        /// </summary>
        public BitmapSource NegativeSymbolSmallImageSource
        {
            get { return _negativeSymbolSmallImageSource; }
            set
            {
                _negativeSymbolSmallImageSource = value;
                OnPropertyChanged("NegativeSymbolSmallImageSource");
            }
        }

        /// <summary>
        /// Specifies an image for the negative value symbol on a large (Ribbon) icon format.
        /// </summary>
        public BitmapSource NegativeSymbolLargeImageSource
        {
            get { return _negativeSymbolLargeImageSource; }
            set
            {
                _negativeSymbolLargeImageSource = value;
                OnPropertyChanged("NegativeSymbolLargeImageSource");
            }
        }
     
        /// <summary> Gets or sets show negative value symbol bound to the ribbon bar.</summary>
        public bool ShowNegativeValueSymbol
        {
            get { return ThemeModel.ShowNegativeValueSymbol; }
            set
            {
                if (value != ThemeModel.ShowNegativeValueSymbol)
                {
                    ThemeModel.ShowNegativeValueSymbol = value;
                    OnPropertyChanged("ShowNegativeValueSymbol");
                }
            }
        }

        /// <summary>
        /// Gets or sets the selected symbol size.
        /// </summary>
        public ushort SelectedSymbolSize
        {
            get
            {
                return ThemeModel.SymbolSize;
            }
            set
            {
                // The command only runs on a real change, so writing back the same size does not
                // send it again. The model is updated before the command runs.
                if (value != ThemeModel.SymbolSize)
                {
                    ThemeModel.SymbolSize = value;
                    OnSymbolSizeChanged();
                    OnPropertyChanged("SelectedSymbolSize");
                }
            }
        }

        /// <summary>
        /// Specifies a list of dot sizes (in pt).
        /// </summary>
        public List<ushort> SymbolSizes
        {
            get
            {
                return _symbolSizes;
            }
            set
            {
                _symbolSizes = value;
                OnPropertyChanged("SymbolSizes");
            }
        }

        /// <summary>The value at which to display the symbols at the nominated size. This may be positive or negative.</summary>
        public double ValueAtSize
        {
            get
            {
                return ThemeModel.SymbolMaxSizeValue;
            }
            set
            {
                // The comparison allows for floating point noise, so a value that barely differs
                // does not re-execute SetValueAtMax. Unlike SelectedSymbolSize, the notification
                // is raised before the command runs.
                if (!WpfHelper.DoublesEqual(ThemeModel.SymbolMaxSizeValue, value))
                {
                    ThemeModel.SymbolMaxSizeValue = value;
                    OnPropertyChanged("ValueAtSize");
                    OnValueAtSizeChanged();
                }
            }
        }

        public SetFieldViewModel SetFieldViewModel
        {
            get;
        }

        public ThemeCommandBase SetField
        {
            get { return ThemeCommands.ThmSymbolSetField; }
        }

        public ICommand IncreaseSize
        {
            get
            {
                // The command is created on first use and the same instance is returned
                // afterwards.
                return _increaseSizeCommand ?? (_increaseSizeCommand = new RelayCommand(OnIncreaseSize));
            }
        }

        public ICommand DecreaseSize
        {
            get
            {
                return _decreaseSizeCommand ?? (_decreaseSizeCommand = new RelayCommand(OnDecreaseSize));
            }
        }
        #endregion Properties

        #region Methods

        /// <summary>Public constructor initializes required fields.</summary>
        public GraduatedSymbolRibbonBarViewModel(ICoreController controller, int mapId, int layerId, UIntPtr hViewLayer)
            : base(controller, mapId, layerId, hViewLayer)
        {
            // The field is set directly, so no change notifications are raised during
            // construction.
            _themeModel = new GraduatedSymbolThemeModel();
            GraduatedSymbolMethodViewModel = new GraduatedSymbolMethodViewModel();
            // SetFieldViewModel starts with this empty model. RefreshState later passes it the
            // replacement.
            SetFieldViewModel = new SetFieldViewModel(ThemeModel, controller.ThematicRibbonController, mapId, layerId, SetField);
        }

        /// <summary>Override from base class update the state of the backstage based on the model.</summary>
        /// <param name="baseModel"></param>
        public override void RefreshState(ThemeModelBase baseModel)
        {
            // Each symbol is fetched at both icon sizes. The last argument is true for the
            // positive symbol and false for the negative one.
            PositiveSymbolLargeImageSource = ThematicController.ThemeGraduatedSymbolGetSymbolAsImage(MapId, LayerId, TeltaTroConstants.LargeIconSize, true);
            NegativeSymbolLargeImageSource = ThematicController.ThemeGraduatedSymbolGetSymbolAsImage(MapId, LayerId, TeltaTroConstants.LargeIconSize, false);
            PositiveSymbolSmallImageSource = ThematicController.ThemeGraduatedSymbolGetSymbolAsImage(MapId, LayerId, TeltaTroConstants.SmallIconSize, true);
            NegativeSymbolSmallImageSource = ThematicController.ThemeGraduatedSymbolGetSymbolAsImage(MapId, LayerId, TeltaTroConstants.SmallIconSize, false);
            // The size list is loaded before ThemeModel is replaced, so the SelectedSymbolSize
            // notification raised by that setter comes with an up-to-date list.
            SymbolSizes = ThematicController.ThemeGraduatedSymbolGetSymbolSizeList();

            // If baseModel is not a GraduatedSymbolThemeModel, this passes null, and the method
            // view model's RefreshState dereferences it.
            _graduatedSymbolMethodViewModel.RefreshState(baseModel as GraduatedSymbolThemeModel);

            // Fields are repopulated before the new model is assigned and handed to
            // SetFieldViewModel.RefreshState. SetFieldViewModel still holds the model it was built
            // with.
            SetFieldViewModel.PopulateFields();
            ThemeModel = baseModel as GraduatedSymbolThemeModel;

            SetFieldViewModel.RefreshState(ThemeModel);
        }

        #endregion

        //Setting the ValueAtSize Text Box
        private void OnValueAtSizeChanged()
        {
            // Runs with no parameter or target, and only after SymbolMaxSizeValue has been stored
            // on the model.
            SetValueAtMax.Execute(null, null);
        }

        private void OnDecreaseSize(object obj)
        {
            SelectedSymbolSize = GetPreviousSize(SelectedSymbolSize);
        }

        private void OnIncreaseSize(object obj)
        {
            SelectedSymbolSize = GetNextSize(SelectedSymbolSize);
        }

        /// <summary>
        /// Expects SymbolSizes in ascending order. With [4, 6, 8, 10]: 2 becomes 3, 4 becomes 6, 5
        /// becomes 6, and 10 stays 10. A null or empty list leaves the size unchanged.
        /// </summary>
        private ushort GetNextSize(ushort currentSize)
        {
            if (SymbolSizes != null && SymbolSizes.Any())
            {
                if (currentSize < SymbolSizes.First())
                {
                    // Below the first entry the size moves up by one. It cannot overflow, because
                    // it is less than a ushort list value.
                    currentSize++;
                }
                else if (currentSize >= SymbolSizes.First())
                {
                    for (int i = 0; i < SymbolSizes.Count; i++)
                    {
                        // The first entry greater than the current size is the next step only
                        // because the list is ascending.
                        if (SymbolSizes[i] > currentSize)
                        {
                            currentSize = SymbolSizes[i];
                            break;
                        }
                    }
                }
            }
            return currentSize;
        }

        /// <summary>
        /// With [4, 6, 8, 10]: 4 becomes 3, 1 stays 1, 7 becomes 6, and 12 becomes 10. Values of 1
        /// or less never go lower.
        /// </summary>
        private ushort GetPreviousSize(ushort currentSize)
        {
            if (SymbolSizes != null && SymbolSizes.Any())
            {
                if (currentSize <= SymbolSizes.First() && currentSize > SymbolSizeMinimum)
                {
                    currentSize--;
                }
                else if (currentSize > SymbolSizes.First())
                {
                    // Scans from the end so that it finds the largest entry smaller than the
                    // current size.
                    for (int i = SymbolSizes.Count - 1; i >= 0; i--)
                    {
                        if (SymbolSizes[i] < currentSize)
                        {
                            currentSize = SymbolSizes[i];
                            break;
                        }
                    }
                }
            }
            return currentSize;
        }

        // Symbol Size
        private void OnSymbolSizeChanged()
        {
            // Runs with no parameter or target, and only after ThemeModel.SymbolSize has changed.
            SetSymbolSize.Execute(null, null);
        }
    }
}
