/*
 * Edits a pie theme's maximum size, and the value drawn at that size, through a private copy, so
 * the theme's view model changes only when OK is pressed. The constructor sets the copy as
 * DataContext before InitializeComponent so the XAML bindings resolve against it. It then replaces
 * the size box's validation with a range check built from the theme's limits. OK writes the copy
 * back and drops it, and Cancel drops it without writing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using TeltaTro.Commands;
using TeltaTro.Controls.ViewModels;
using TeltaTro.MiPro.Base;

namespace TeltaTro.Controls.Dialogs
{
    public partial class PieThemeEditMaximumSizeDialog : WpfWindow
    {
        /// <summary>
        /// Set to null after OK or Cancel, which keeps a second OK from writing the values back
        /// again.
        /// </summary>
        private EditMaximumSizeDialogViewModel _copy;

        public PieThemeEditMaximumSizeDialog(PieThemeModelViewModel viewModel)
        {
            _copy = new EditMaximumSizeDialogViewModel(viewModel);
            DataContext = _copy;
            Background = SystemColors.ControlBrush;
            InitializeComponent();
            if (TxtSize != null)
            {
                // Clears any rules declared on the size binding, so the min/max rule built from
                // the view model's MaxSizeLowerLimit and MaxSizeUpperLimit is the one left.
                var binding = BindingOperations.GetBinding(TxtSize, TextBox.TextProperty);
                if (binding != null)
                {
                    binding.ValidationRules.Clear();
                    MinMaxRule sizeValidationRule = new MinMaxRule { Min = viewModel.MaxSizeLowerLimit, Max = viewModel.MaxSizeUpperLimit };
                    binding.ValidationRules.Add(sizeValidationRule);

                    var bindingExpression = TxtSize.GetBindingExpression(TextBox.TextProperty);
                    if (bindingExpression != null)
                    {
                        // Pushes the starting text through the binding at once, so the new rule
                        // checks the initial value and not only later edits.
                        bindingExpression.UpdateSource();
                    }
                }
            }
}

        private class EditMaximumSizeDialogViewModel
        {
            public double MaxSize { get; set; }
            public double ValueAtMaxSize { get; set; }
            public PieThemeModelViewModel PieAttributes { get; set; }

            public EditMaximumSizeDialogViewModel(PieThemeModelViewModel pieAttributes)
            {
                MaxSize = pieAttributes.MaxSize;
                ValueAtMaxSize = pieAttributes.ValueAtMaxSize;
                PieAttributes = pieAttributes;
            }

            /// <summary>
            /// Copies both edited values into the theme view model, then clears PieAttributes so
            /// this copy cannot write to it again.
            /// </summary>
            public void UpdateValues()
            {
                PieAttributes.MaxSize = MaxSize;
                PieAttributes.ValueAtMaxSize = ValueAtMaxSize;
                PieAttributes = null;
            } 
        }
        private void btnClick_OK(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            if (_copy != null)
            {
                _copy.UpdateValues();
                _copy = null;
            }
            Close();
        }

        private void btnClick_Cancel(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            _copy = null;
            Close(); 
        }
    }
}
