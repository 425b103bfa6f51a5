/*
 * Keeps a dot-density theme model in step with the ribbon. Size and ValuePerDot write into the
 * current ThemeModel and then run a shared ThemeCommands command. The increase and decrease
 * commands step through the Sizes list, which runs from a method-dependent minimum up to
 * ThmDotDensityMaxDotWidth and is rebuilt when RefreshState sees a different dot method.
 * RefreshState then takes over the incoming model, passes it to the field and chart-type child
 * view models, and raises change notices for values that read through the model.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Windows.Media;
using TeltaTro.Commands;
using TeltaTro.MiPro.Base;
using TeltaTro.MiPro.Controls;
using TeltaTro.MiPro.Dialogs;
using TeltaTro.MiPro.Models;
using TeltaTro.Constants;
using GartaTix;
using TeltaTro.Controls.ViewModels.Thematics;

namespace TeltaTro.Controls.ViewModels
{
    public class DotDensityThemeViewModel : ThemeViewModelBase
    {

        public const int DotMinSize = 1;

        /// <summary>
        /// Upper cap for GetNextSize: above ThmDotDensityMaxDotWidth sizes grow by one per step,
        /// and a size already at this cap is returned unchanged.
        /// </summary>
        public const int DotMaxSize = 999;

        #region Fields

        private DotDensityThemeModel _themeModel;

        private ICommand _increaseSizeCommand;

        private ICommand _decreaseSizeCommand;

        private DotDensityChartTypeViewModel _dotDensityChartTypeViewModel;

        private ThemeDotDensityMethod _selectedMethod;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Holds the method last applied; RefreshState compares against it to decide whether Sizes
        /// must be rebuilt.
        /// </summary>
        public ThemeDotDensityMethod SelectedMethod
        {
            get
            {
                return _selectedMethod;
            }
            set
            {
                _selectedMethod = value;
                OnPropertyChanged("SelectedMethod");
            }
        }

        /// <summary>
        /// Filled by PopulateSizes, which clears and refills it in place rather than replacing it,
        /// so bound controls keep the same collection instance.
        /// </summary>
        public ObservableCollection<short> Sizes { get; } = new ObservableCollection<short>();

        private short SizeMinimum
        {
            get
            {
                // The circle method uses the circle minimum width and every other method uses the
                // square minimum width; this reads ThemeModel.Method, so the method must be set
                // before PopulateSizes runs.
                if (ThemeModel.Method != ThemeDotDensityMethod.ThmDotDensCircleMethod)
                    return TeltaTroConstants.ThmDotDensitySquareMinWidth;

                return TeltaTroConstants.ThmDotDensityCircleMinWidth;
            }
        }
        
        /// <summary>
        /// gets or sets the selected Symbol Size
        /// </summary>
        public short Size
        {
            get
            {
                return ThemeModel.Size;
            }
            set
            {
                // An unchanged size does nothing, so the SetSize command runs only on a real
                // change, and the model already holds the new size when it runs.
                if (value != ThemeModel.Size)
                {
                    ThemeModel.Size = value;
                    OnSizeChanged();
                    OnPropertyChanged("Size");
                }
            }
        }

        /// <summary>
        /// gets or sets the Value Per Dot
        /// </summary>
        public double ValuePerDot
        {
            get
            {
                return ThemeModel.ValuePerDot;
            }
            set
            {
                // Values that WpfHelper.DoublesEqual treats as equal are ignored, so the
                // SetValuePerDot command is not run for them.
                if (!WpfHelper.DoublesEqual(value, ThemeModel.ValuePerDot))
                {
                    ThemeModel.ValuePerDot = value;
                    OnPropertyChanged("ValuePerDot");
                    OnValuePerDotChanged();
                }
            }
        }
        
        /// <summary>
        /// Call the SetValuePerDot method
        /// </summary>
        public ThemeDotDensityCommand SetValuePerDot
        {
            get { return ThemeCommands.ThmDotDensitySetValuePerDot; }            
        }

        /// <summary>
        /// Gets the set dot size command.
        /// </summary>
        public ThemeDotDensityCommand SetSize
        {
            get { return ThemeCommands.ThmDotDensitySetSize; }            
        }
               
        /// <summary>
        /// Gets the set data field command.
        /// </summary>
        public ThemeCommandBase SetField
        {
            get { return ThemeCommands.ThmDotDensitySetField; }
        }
        
        /// <summary>
        /// Go to the next dot size
        /// </summary>
        public ICommand IncreaseSize
        {
            get
            {
                // Created on first access and reused after that.
                return _increaseSizeCommand ?? (_increaseSizeCommand = new RelayCommand(OnIncreaseSize));
            }
        }

        /// <summary>
        /// Go to the previous dot size
        /// </summary>
        public ICommand DecreaseSize
        {
            get
            {
                return _decreaseSizeCommand ?? (_decreaseSizeCommand = new RelayCommand(OnDecreaseSize));
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Public constructor initializes required fields.
        /// </summary>
        public DotDensityThemeViewModel(ICoreController coreController, int mapId, int layerId, UIntPtr hViewLayer)
            : base(coreController, mapId, layerId, hViewLayer)
        {
            _themeModel = new DotDensityThemeModel();
            // SelectedMethod starts from the new model's method, so RefreshState rebuilds Sizes
            // only when a later model differs from it.
            SelectedMethod = _themeModel.Method;
            DotDensityChartTypeViewModel = new DotDensityChartTypeViewModel();
            // SetFieldViewModel is built with this first model; RefreshState later hands it each
            // replacement model.
            SetFieldViewModel = new SetFieldViewModel(ThemeModel, coreController.ThematicRibbonController, mapId, layerId, SetField);

            // Runs after the model exists because SizeMinimum reads ThemeModel.Method.
            PopulateSizes();
        }

        public DotDensityChartTypeViewModel DotDensityChartTypeViewModel
        {
            get
            {
                return _dotDensityChartTypeViewModel;
            }
            set
            {
                _dotDensityChartTypeViewModel = value;
                OnPropertyChanged("DotDensityChartTypeViewModel");
            }
        }

        public DotDensityThemeModel ThemeModel
        {
            // Creates an empty model when the field is null, so reads through ThemeModel do not
            // get null.
            get { return _themeModel ?? (_themeModel = new DotDensityThemeModel()); }
            set
            {
                _themeModel = value;
                OnPropertyChanged("ThemeModel");

                // Specify which bound properties on the themeModel need to be refreshed. The "property name" 
                // is the name against the ViewModel and is NOT the name as reported by the UI element.
                OnPropertyChanged("ValuePerDot");
                OnPropertyChanged("Size");
            }
        }
        public SetFieldViewModel SetFieldViewModel { get; }

        /// <summary>
        /// OVERRIDE from base class update the state of the backstage based on the model.
        /// </summary>
        /// <param name="baseModel"></param>
        public override void RefreshState(ThemeModelBase baseModel)
        {
            // Models of any other type give null here and are ignored.
            var dotDensityModel = baseModel as DotDensityThemeModel;
            if (dotDensityModel != null)
            {
                if (SelectedMethod != dotDensityModel.Method)
                {
                    SelectedMethod = dotDensityModel.Method;
                    // The method is copied onto the current model before PopulateSizes because
                    // SizeMinimum reads ThemeModel.Method; the model itself is replaced a few
                    // lines below.
                    ThemeModel.Method = dotDensityModel.Method;
                    // The square dot methods min dot size is not the same as the round.
                    PopulateSizes();
                }

                SetFieldViewModel.PopulateFields();
                // The ThemeModel setter announces ValuePerDot and Size but not DotColor, which is
                // why RaiseNotification runs at the end.
                ThemeModel = dotDensityModel;
                SetFieldViewModel.RefreshState(ThemeModel);
                DotDensityChartTypeViewModel.RefreshState(ThemeModel);

                RaiseNotification();
            }
        }

        public ThemeDotDensityCommand DotDensitySetColor
        {
            get { return ThemeCommands.ThmDotDensitySetColor; }            
        }

        public Color DotColor
        {
            get
            {                
                return _themeModel.DotColor;
            }
            set
            {          
                if (_themeModel.DotColor != value)
                {
                    _themeModel.DotColor = value;
                    OnPropertyChanged("DotColor");
                }
            }
        }
        #endregion Methods

        /// <summary>Select the previous dot size.</summary>
        private void OnDecreaseSize(object obj)
        {
            Size = GetPreviousSize(Size);
        }

        /// <summary>Select the next dot size.</summary>
        private void OnIncreaseSize(object obj)
        {
            Size = GetNextSize(Size);
        }

        /// <summary>Get the Next size.</summary>
        private short GetNextSize(short currentSize)
        {
            // Returns the size unchanged when Sizes is empty or the size has reached DotMaxSize;
            // below ThmDotDensityMaxDotWidth the next listed entry is taken, and at or above it
            // the size rises by one.
            if (Sizes != null && Sizes.Count > 0 && currentSize < DotMaxSize)
            {
                if (currentSize >= TeltaTroConstants.ThmDotDensityMaxDotWidth)
                {
                    currentSize++;
                }
                else
                {
                    // A size not found in Sizes gives index -1, which passes the check below, so
                    // the result is Sizes[0]; for example, a stored size below SizeMinimum jumps
                    // to the smallest listed size. The last entry stays where it is.
                    int currentNdx = Sizes.IndexOf(currentSize);
                    if (currentNdx < Sizes.Count - 1)
                        currentSize = Sizes[++currentNdx];
                }
            }

            return currentSize;
        }

        /// <summary>
        /// Mirrors GetNextSize: at or above ThmDotDensityMaxDotWidth the size falls by one, and
        /// below it the previous listed entry is used.
        /// </summary>
        private short GetPreviousSize(short currentSize)
        {

            if (Sizes != null && Sizes.Count > 0)
            {

                if (currentSize >= TeltaTroConstants.ThmDotDensityMaxDotWidth)
                {
                    currentSize--;
                }
                else
                {
                    // A size not found in Sizes gives index -1 and is returned unchanged, as is
                    // the first entry.
                    int currentNdx = Sizes.IndexOf(currentSize);
                    if (currentNdx > 0)
                        currentSize = Sizes[--currentNdx];
                }
            }
            return currentSize;
        }

        /// <summary>
        /// Raises DotColor, which the ThemeModel setter does not announce.
        /// </summary>
        private void RaiseNotification()
        {
            OnPropertyChanged("DotColor");
        }

        /// <summary>
        /// Populate the dot sizes as the min and max are dependent on the dot type.
        /// </summary>
        private void PopulateSizes()
        {
            Sizes.Clear();

            // Both ends are included: a minimum of 2 and a maximum width of 5 would give the list
            // 2, 3, 4, 5.
            for (var i = SizeMinimum; i <= TeltaTroConstants.ThmDotDensityMaxDotWidth; i++)
            {
                Sizes.Add(i);
            }
        }

        /// <summary>
        /// setting the ThmDotDensitySize
        /// </summary>
        private void OnSizeChanged()
        {
            // Runs the shared ThmDotDensitySetSize command with null arguments after the model has
            // taken the new size.
            SetSize.Execute(null, null);
        }

        /// <summary>
        /// setting the ThmDotDensityValuePerDot
        /// </summary>
        private void OnValuePerDotChanged()
        {
            // Runs the shared ThmDotDensitySetValuePerDot command with null arguments after the
            // model has taken the new value.
            SetValuePerDot.Execute(null, null);
        }
    }
}
