/*
 * Picks the data template for a Symbol item by its Type, returning FontTemplate for Font symbols
 * and EffTemplate for Eff symbols; both properties must be set by whoever creates the selector.
 */
using System.Windows;
using System.Windows.Controls;
using TeltaTro.Controls.ViewModels;
using static TeltaTro.MiPro.Controls.SymbolProperties;

namespace TeltaTro.Controls
{
    public class SymbolViewTemplateSelector : DataTemplateSelector
    {
        public DataTemplate FontTemplate { get; set; }
        public DataTemplate EffTemplate { get; set; }


        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            Symbol symbol = (Symbol) item;
            if (symbol != null)
            {
                if (symbol.Type == SymbolType.Font)
                {
                    return FontTemplate;
                }
                if (symbol.Type == SymbolType.Eff)
                {
                    return EffTemplate;
                }
            }

            // A null item, or a Symbol of any other type, yields no template.
            return null;
        }
    }
}
