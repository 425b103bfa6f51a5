// Stand-in for the host program (GIS application): its helpers for WPF elements.
using System.Windows;
using System.Windows.Media;

namespace TeltaTro.Types
{
    public static class VisualExtensions
    {
        /// <summary>
        /// The screen position of the element's top-left corner.
        /// </summary>
        public static Point GetScreenCoordinate(this Visual element)
        {
            return element.PointToScreen(new Point(0, 0));
        }

        /// <summary>
        /// The nearest ancestor of type <typeparamref name="T"/> in the visual tree, or null.
        /// </summary>
        public static T FindParent<T>(this DependencyObject element) where T : DependencyObject
        {
            var parent = VisualTreeHelper.GetParent(element);
            while (parent != null && !(parent is T))
                parent = VisualTreeHelper.GetParent(parent);
            return parent as T;
        }

        /// <summary>
        /// The nearest ancestor of type <typeparamref name="T"/> in the logical tree, or null.
        /// </summary>
        public static T FindParentLogicalTree<T>(this DependencyObject element) where T : DependencyObject
        {
            var parent = LogicalTreeHelper.GetParent(element);
            while (parent != null && !(parent is T))
                parent = LogicalTreeHelper.GetParent(parent);
            return parent as T;
        }
    }
}
