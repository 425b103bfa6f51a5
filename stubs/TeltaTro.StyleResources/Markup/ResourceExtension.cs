// Stand-in for the host program's style assembly: markup extension giving the resource of this
// assembly's theme dictionary under the given key.
using System;
using System.Windows.Markup;

namespace TeltaTro.StyleResources.Markup
{
    public class ResourceExtension : MarkupExtension
    {
        private readonly object _key;

        public ResourceExtension(object key)
        {
            _key = key;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return StyleDictionaries.Shared[_key];
        }
    }
}
