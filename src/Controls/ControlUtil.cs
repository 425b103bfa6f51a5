using System.Windows;
using System.Windows.Media;

namespace TeltaTro.Controls
{
    /// <summary>
    /// A collection of functions for handling Windows Presentation Foundation
    /// Controls   
    /// </summary>
    internal class ControlUtil
    {

        /// <param name="parent">Start parent object of search</param>
        /// <param name="childName">Name of the Control to find</param>
        public static T FindChild<T>(DependencyObject parent, string childName) where T : DependencyObject
        {
            // Confirm parent and childName are valid. 
            if (null == parent)
            {
                return null;
            }

            T foundChild = null;

            // The search is depth-first in child order, and the first match wins.
            var childrenCount = VisualTreeHelper.GetChildrenCount(parent);
            for (var i = 0; i < childrenCount; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                // If the child is not of the request child type child
                if ((child as T) == null)
                {
                    // recursively drill down the tree
                    foundChild = FindChild<T>(child, childName);

                    // If the child is found, break so we do not overwrite the found child.
                    if (foundChild != null)
                    {
                        break;
                    }
                }
                else if (!string.IsNullOrEmpty(childName))
                {
                    // A child of type T whose name does not match is skipped without searching
                    // below it. A matching element nested inside another T is therefore not found.
                    var frameworkElement = child as FrameworkElement;

                    // If the child's name is set for search
                    if (frameworkElement != null && frameworkElement.Name == childName)
                    {
                        // if the child's name is of the request name
                        foundChild = (T)child;
                        break;
                    }
                    else
                    {
                        continue;
                    }
                }
                else
                {
                    // child element found.
                    foundChild = (T)child;
                    // With a null or empty name, the first element of type T found is returned.
                    break;
                }
            }

            // Returns null when nothing matches or when parent is null.
            return foundChild;
        }
    }
}
