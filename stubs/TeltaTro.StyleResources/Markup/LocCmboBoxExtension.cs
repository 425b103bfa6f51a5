// Stand-in for the host program's style assembly: markup extension giving the localized list of
// combo box entries for the given key (an empty list when unknown).
using System;
using System.Windows.Markup;

namespace TeltaTro.StyleResources.Markup
{
    public class LocCmboBoxExtension : MarkupExtension
    {
        private readonly string _key;

        public LocCmboBoxExtension(string key)
        {
            _key = key;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return StringTable.Lists.TryGetValue(_key, out var items) ? items : new string[0];
        }
    }
}
