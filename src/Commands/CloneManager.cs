namespace TeltaTro.Commands
{
    using System;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// Copies ribbon elements, so that another container (e.g. a mini toolbar) gets its own element.
    /// </summary>
    public static class CloneManager
    {
        /// <summary>
        /// Returns a new element of the source's type with the source's locally set property values.
        /// </summary>
        /// <param name="source">the element to copy</param>
        /// <param name="copyBindings">whether bound properties are bound in the copy too, instead of
        /// taking their current value</param>
        public static UIElement CloneGeneral(object source, bool copyBindings)
        {
            var element = (DependencyObject)source;
            var clone = (UIElement)Activator.CreateInstance(source.GetType());
            var localValues = element.GetLocalValueEnumerator();
            while (localValues.MoveNext())
            {
                DependencyProperty property = localValues.Current.Property;
                if (property.ReadOnly)
                {
                    continue;
                }

                BindingBase binding = copyBindings ? BindingOperations.GetBindingBase(element, property) : null;
                if (binding != null)
                {
                    BindingOperations.SetBinding(clone, property, binding);
                }
                else
                {
                    clone.SetValue(property, element.GetValue(property));
                }
            }

            return clone;
        }
    }
}
