using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Interop;

namespace TeltaTro.Controls.Extensions
{
    /// <summary>
    /// Extension methods used by the library's commands and controls.
    /// </summary>
    public static class ControlExtensions
    {
        /// <summary>
        /// Shows the window as a modal dialog owned by a native window.
        /// </summary>
        /// <param name="window">The dialog.</param>
        /// <param name="owner">The native owner window, used when the dialog has no WPF owner.</param>
        /// <param name="centerOnOwner">Whether the dialog opens centred on its owner.</param>
        /// <returns>The dialog result.</returns>
        public static bool? ShowModalDialog(this Window window, IntPtr owner, bool centerOnOwner)
        {
            if (window.Owner == null)
                new WindowInteropHelper(window).Owner = owner;
            if (centerOnOwner)
                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            return window.ShowDialog();
        }

        /// <summary>
        /// Gets the text of the enum value's Description attribute, or its name when it has none.
        /// </summary>
        /// <param name="value">The enum value.</param>
        /// <returns>The description.</returns>
        public static string GetEnumDescription(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attribute == null ? value.ToString() : attribute.Description;
        }
    }
}
