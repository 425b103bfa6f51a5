namespace TeltaTro.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using Syncfusion.Windows.Tools.Controls;
    using TeltaTro.Commands;
    using TeltaTro.Types;

    /// <summary>
    /// A command or control as the mini toolbar customization lists it: built from a toolbar control,
    /// from a command and its ribbon element, or from a saved item state.
    /// </summary>
    public class MiniToolBarItem
    {
        /// <summary>
        /// Builds the item of a toolbar control. A control bound to an TeltaTroCommand takes the
        /// command's name, text, category and icon; any other takes its own name as name, and a
        /// ribbon button's label (else that name) and icon.
        /// </summary>
        /// <param name="element">the toolbar control</param>
        public MiniToolBarItem(UIElement element)
        {
            var command = (element as ICommandSource)?.Command as TeltaTroCommand;
            if (command != null)
            {
                SetCommand(command);
            }
            else
            {
                Name = (element as FrameworkElement)?.Name;
                Label = (element as RibbonButton)?.Label ?? Name;
                SmallIcon = (element as RibbonButton)?.SmallIcon;
            }

            SourceElement = element;
            IsAddedByAddIn = TeltaTroControlCustomProperties.GetIsUserAdded(element);
        }

        /// <summary>
        /// Builds the item of a command and the ribbon element that shows it.
        /// </summary>
        /// <param name="command">the command</param>
        /// <param name="sourceElement">the ribbon element of the command</param>
        public MiniToolBarItem(TeltaTroCommand command, object sourceElement)
        {
            SetCommand(command);
            SourceElement = sourceElement;
        }

        /// <summary>
        /// Builds the item of a saved item state.
        /// </summary>
        /// <param name="state">the saved state</param>
        public MiniToolBarItem(MiniToolBarItemState state)
        {
            Name = state.Name;
            Label = state.Label;
            Category = state.Category;
            IconPath = state.IconPath;
            SmallIcon = ToImage(state.IconPath);
        }

        /// <summary>
        /// Gets or sets the name: the command's name, or the control's name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the text shown for the item.
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// Gets or sets the category: the command's category, or the custom-controls header for the
        /// toolbar's own controls.
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// Gets or sets the icon shown for the item.
        /// </summary>
        public ImageSource SmallIcon { get; set; }

        /// <summary>
        /// Gets or sets the path of the icon, as saved in the item states.
        /// </summary>
        public string IconPath { get; set; }

        /// <summary>
        /// Gets or sets whether an add-in put the item on the toolbar; such items stay locked.
        /// </summary>
        public bool IsAddedByAddIn { get; set; }

        /// <summary>
        /// Gets the control or ribbon element the item was built from; null for a saved state.
        /// </summary>
        public object SourceElement { get; private set; }

        private void SetCommand(TeltaTroCommand command)
        {
            Name = command.Name;
            Label = command.Text;
            Category = command.Category;
            IconPath = command.SmallIcon;
            SmallIcon = ToImage(command.SmallIcon);
        }

        private static ImageSource ToImage(string iconPath)
        {
            return string.IsNullOrEmpty(iconPath) ? null : new BitmapImage(new Uri(iconPath, UriKind.RelativeOrAbsolute));
        }
    }
}
