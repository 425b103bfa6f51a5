// Stand-in for the host program's style assembly: a resource dictionary that loads each source once
// and shares it between all instances.
using System;
using System.Collections.Generic;
using System.Windows;

namespace TeltaTro.StyleResources
{
    public class SharedResourceDictionary : ResourceDictionary
    {
        private static readonly Dictionary<Uri, ResourceDictionary> _loaded = new Dictionary<Uri, ResourceDictionary>();
        private Uri _source;

        /// <summary>
        /// Merges the dictionary at this address, loading it only the first time it is asked for.
        /// </summary>
        public new Uri Source
        {
            get { return _source; }
            set
            {
                _source = value;
                if (!_loaded.TryGetValue(value, out var dictionary))
                {
                    dictionary = new ResourceDictionary { Source = value };
                    _loaded.Add(value, dictionary);
                }
                MergedDictionaries.Add(dictionary);
            }
        }
    }
}
