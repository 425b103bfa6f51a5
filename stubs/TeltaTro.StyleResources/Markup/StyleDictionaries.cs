// Stand-in for the host program's style assembly: the dictionaries of this assembly that its markup
// extensions look keys up in.
using System;
using System.Windows;

namespace TeltaTro.StyleResources.Markup
{
    internal static class StyleDictionaries
    {
        private static readonly string[] _sources =
        {
            "Styles/TeltaTroStyles.xaml",
            "Styles/StyleDictionary.xaml",
            "WPFResources/themes/MIDefaultTheme.xaml"
        };

        private static ResourceDictionary _shared;

        /// <summary>
        /// The dictionaries, loaded once and shared.
        /// </summary>
        internal static ResourceDictionary Shared
        {
            get { return _shared ?? (_shared = Load()); }
        }

        /// <summary>
        /// A fresh copy of the dictionaries.
        /// </summary>
        internal static ResourceDictionary Load()
        {
            var dictionary = new ResourceDictionary();
            foreach (var source in _sources)
            {
                dictionary.MergedDictionaries.Add(new ResourceDictionary
                {
                    Source = new Uri("pack://application:,,,/TeltaTro.StyleResources;component/" + source, UriKind.Absolute)
                });
            }
            return dictionary;
        }
    }
}
