// Stand-in for the host program's style assembly: the theme dictionary of this assembly that its
// markup extensions look keys up in.
using System;
using System.Windows;

namespace TeltaTro.StyleResources.Markup
{
    internal static class StyleDictionaries
    {
        private static readonly Uri _source =
            new Uri("pack://application:,,,/TeltaTro.StyleResources;component/WPFResources/themes/MIDefaultTheme.xaml", UriKind.Absolute);

        private static ResourceDictionary _shared;

        /// <summary>
        /// The dictionary, loaded once and shared.
        /// </summary>
        internal static ResourceDictionary Shared
        {
            get { return _shared ?? (_shared = Load()); }
        }

        /// <summary>
        /// A fresh copy of the dictionary.
        /// </summary>
        internal static ResourceDictionary Load()
        {
            return new ResourceDictionary { Source = _source };
        }
    }
}
