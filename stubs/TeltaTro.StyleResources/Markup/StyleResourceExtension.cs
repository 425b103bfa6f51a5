// Stand-in for the host program's style assembly: markup extension giving the resource of this
// assembly's theme dictionary under Key.
using System;
using System.Windows.Markup;

namespace TeltaTro.StyleResources.Markup
{
    public class StyleResourceExtension : MarkupExtension
    {
        public object Key { get; set; }

        /// <summary>
        /// Takes the resource from a freshly loaded copy of the dictionary instead of the shared one.
        /// </summary>
        public bool UnCached { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return (UnCached ? StyleDictionaries.Load() : StyleDictionaries.Shared)[Key];
        }
    }
}
