/*
 * Chooses which of three shared graduated-symbol method commands shows as selected. It starts on
 * square root and follows the model's vary-by method each time RefreshState is called.
 */
using TeltaTro.Commands;
using TeltaTro.MiPro.Dialogs;
using TeltaTro.MiPro.Models;

namespace TeltaTro.Controls.ViewModels
{
    public class GraduatedSymbolMethodViewModel : ViewModelBase
    {
        private ThemeSymbolCommand _selectedCommand;

        public ThemeSymbolCommand SelectedCommand
        {
            get { return _selectedCommand; }
            set
            {
                _selectedCommand = value;
                OnPropertyChanged("SelectedCommand");
            }
        }

        public ThemeSymbolCommand SquareRootMethod
        {
            get { return ThemeCommands.ThmSymbolMethodSquareRoot; }
        }

        public ThemeSymbolCommand ConstantMethod
        {
            get { return ThemeCommands.ThmSymbolMethodConstant; }
        }

        public ThemeSymbolCommand LogMethod
        {
            get { return ThemeCommands.ThmSymbolMethodLog; }
        }

        public GraduatedSymbolMethodViewModel()
        {
            // Square root stays selected until the first RefreshState.
            SelectedCommand = SquareRootMethod;
        }


        public void RefreshState(GraduatedSymbolThemeModel graduatedSymbolModel)
        {
            // Scaling maps to the constant command, and log and square root map to their own
            // commands; any other value leaves the current selection unchanged.
            switch (graduatedSymbolModel.Method)
            {
                case GraduatedMethodVaryBy.ThmGraduatedVaryByScaling:
                    SelectedCommand = ConstantMethod;
                    break;

                case GraduatedMethodVaryBy.ThmGraduatedVaryByLog:
                    SelectedCommand = LogMethod;
                    break;

                case GraduatedMethodVaryBy.ThmGraduatedVaryBySquareRoot:
                    SelectedCommand = SquareRootMethod;
                    break;
            }
        }
    }
}
