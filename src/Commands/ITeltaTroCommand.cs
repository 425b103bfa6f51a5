namespace TeltaTro.Commands
{
    using System;
    using System.ComponentModel;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// DockingPaneCommand Class to bind UI - commands which perform view command
    /// </summary>
    public interface ITeltaTroCommand
    {
        /// <summary>
        /// Description of Tooltip
        /// </summary>
        string ToolTipDescription { get; set; }

        /// <summary>
        /// Command Tooltip
        /// </summary>
        /// <remarks>use ToolTipText instead</remarks>
        ToolTip ToolTip { get; set; }

        /// <summary>
        /// Command Tooltip text.
        /// </summary>
        string ToolTipText { get; set; }

        /// <summary>
        /// Tooltip text used when the Enabled property is false.
        /// </summary>
        string ToolTipDisabledText { get; }

        /// <summary>
        /// Text to display
        /// </summary>
        string DisplayText { get; set; }

        /// <summary>
        /// icon .
        /// </summary>
        string SmallIcon { get; set; }

        /// <summary>
        /// icon .
        /// </summary>
        string LargeIcon { get; set; }

        /// <summary>
        /// Category
        /// </summary>
        string Category { get; set; }

        /// <summary>
        /// Gets or Sets the Menu Item Text
        /// </summary>
        string MenuItemText { get; set; }

        /// <summary>
        /// Menu Toggle Text
        /// </summary>
        string MenuItemToggleText { get; set; }

        /// <summary>
        /// Toggle state
        /// </summary>
        bool IsChecked { get; set; }

        /// <summary>
        /// Command enables or disables indicator.
        /// </summary>
        bool Enabled { get; set; }

        /// <summary>
        /// Text to be displayed directly on the toolbar button.
        /// </summary>
        string Text { get; set; }

        /// <summary>
        /// Gets Command Name
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Ui command belongs to which Class
        /// </summary>
        Type OwnerType { get; }

        /// <summary>
        /// Input Gestures
        /// </summary>
        InputGestureCollection InputGestures { get; }

        /// <summary>
        /// Property Changed handler which is used to update UI
        /// </summary>
        event PropertyChangedEventHandler PropertyChanged;
    }
}
