// Stand-in for the host program's style assembly: markup extension giving the localized string for
// the given key (the key itself when unknown).
using System;
using System.Windows.Markup;

namespace TeltaTro.StyleResources.Markup
{
    public class LocWPFExtension : MarkupExtension
    {
        private readonly string _key;

        public LocWPFExtension(string key)
        {
            _key = key;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return StringTable.Texts.TryGetValue(_key, out var text) ? text : _key;
        }
    }
}
