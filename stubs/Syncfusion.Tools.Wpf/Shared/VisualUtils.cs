// Stand-in for Syncfusion's VisualUtils (paid licence, not used): visual tree search.
using System;
using System.Windows;
using System.Windows.Media;

namespace Syncfusion.Windows.Shared
{
    public static class VisualUtils
    {
        /// <summary>
        /// Returns the element itself or its nearest visual ancestor of the given type, or null.
        /// </summary>
        public static Visual FindAncestor(Visual element, Type type)
        {
            DependencyObject current = element;
            while (current != null && !type.IsInstanceOfType(current))
            {
                current = VisualTreeHelper.GetParent(current);
            }
            return current as Visual;
        }
    }
}
