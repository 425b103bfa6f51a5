using System.Collections.Generic;
using System.Windows.Controls;
using TeltaTro.Application;
using TeltaTro.MiPro.Controls;

namespace TeltaTro.Controls.Dialogs
{
    /// <summary>
    /// The symbol dialog's content: the host's symbol sets to choose from, and the symbols view
    /// that lists the chosen set's symbols and edits the symbol's settings.
    /// </summary>
    public partial class SymbolSelectionAndViewControl : UserControl
    {
        public SymbolSelectionAndViewControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands the symbol being edited and the bit flags of its mixed settings to the symbols
        /// view, then selects the symbol's set, which lists that set's symbols.
        /// </summary>
        public void SetSymbolProperties(SymbolProperties symbol, uint mixedProperties)
        {
            UsrCntrlSymbolView.MixedProperties = mixedProperties;
            UsrCntrlSymbolView.SymbolInfo = symbol;
            CmbSymbolSet.ItemsSource = MICore.Instance.CoreController.GetSymbolSetNames();
            CmbSymbolSet.SelectedItem = symbol.SymbolSetName;
        }

        /// <summary>
        /// The settings of the selected symbol, or null when none is selected.
        /// </summary>
        public SymbolProperties CollectSelectedSymbolProperties()
        {
            return UsrCntrlSymbolView.CollectSelectedSymbolProperties();
        }

        /// <summary>
        /// The bit flags of the mixed settings the user changed.
        /// </summary>
        public uint ChangedMixedProperties()
        {
            return UsrCntrlSymbolView.ChangedMixedProperties;
        }

        private void SymbolSet_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (CmbSymbolSet.SelectedItem is string symbolSet)
                UsrCntrlSymbolView.SymbolsSet = new List<string> { symbolSet };
        }
    }
}
