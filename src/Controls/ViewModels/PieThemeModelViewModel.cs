using TeltaTro.MiPro.Models;

namespace TeltaTro.Controls.ViewModels
{
    /// <summary>
    /// The maximum pie size and the value drawn at that size, read from and written to a layer's
    /// pie theme model.
    /// </summary>
    public class PieThemeModelViewModel : ViewModelBase
    {
        private readonly PieThemeModel _themeModel;

        public PieThemeModelViewModel(PieThemeModel themeModel)
        {
            _themeModel = themeModel;
        }

        public double MaxSize
        {
            get { return _themeModel.MaxSize; }
            set
            {
                _themeModel.MaxSize = value;
                OnPropertyChanged();
            }
        }

        public double ValueAtMaxSize
        {
            get { return _themeModel.ValueAtMaxSize; }
            set
            {
                _themeModel.ValueAtMaxSize = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The smallest maximum size accepted, in the model's unit.
        /// </summary>
        public int MaxSizeLowerLimit
        {
            get { return 1; }
        }

        /// <summary>
        /// The largest maximum size accepted, in the model's unit.
        /// </summary>
        public int MaxSizeUpperLimit
        {
            get { return 999; }
        }
    }
}
