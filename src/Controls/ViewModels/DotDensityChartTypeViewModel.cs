using TeltaTro.Commands;
using TeltaTro.MiPro.Dialogs;
using TeltaTro.MiPro.Models;

namespace TeltaTro.Controls.ViewModels
{
    /// <summary>
    /// Offers the circle and square dot chart types as commands and tracks which one the ribbon
    /// shows as selected.
    /// </summary>
    public class DotDensityChartTypeViewModel : ViewModelBase
    {
        private ThemeDotDensityCommand _selectedCommand;

        public ThemeDotDensityCommand SelectedCommand
        {
            get { return _selectedCommand; }
            set
            {
                _selectedCommand = value;
                OnPropertyChanged("SelectedCommand");
            }
        }

        public ThemeDotDensityCommand CircleChartType
        {
            get { return ThemeCommands.ThmDotDensityChartTypeCircle; }
        }

        public ThemeDotDensityCommand SquareChartType
        {
            get { return ThemeCommands.ThmDotDensityChartTypeSquare; }
        }

        /// <summary>
        /// The circle method selects the circle chart type; every other method draws squares.
        /// </summary>
        public void RefreshState(DotDensityThemeModel dotDensityModel)
        {
            SelectedCommand = dotDensityModel.Method == ThemeDotDensityMethod.ThmDotDensCircleMethod ? CircleChartType : SquareChartType;
        }
    }
}
