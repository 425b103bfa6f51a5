using System.Xml.Serialization;

namespace TeltaTro.Commands
{
    /// <summary>
    /// TeltaTro command class.
    /// </summary>
    public class GartaTixCommand
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [XmlAttribute("Name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the menu identifier.
        /// </summary>
        /// <value>
        /// The menu identifier.
        /// </value>
        [XmlAttribute("MenuId")]
        public int MenuId { get; set; }

        /// <summary>
        /// Gets or sets the display text.
        /// </summary>
        /// <value>
        /// The display text.
        /// </value>
        public string DisplayText { get; set; }

        /// <summary>
        /// Gets or sets the menu item text.
        /// </summary>
        /// <value>
        /// The menu item text.
        /// </value>
        public string MenuItemText { get; set; }

        /// <summary>
        /// Gets or sets the menu item toggle text.
        /// </summary>
        /// <value>
        /// The menu item toggle text.
        /// </value>
        public string MenuItemToggleText { get; set; }

        /// <summary>
        /// Gets or sets the key gesture.
        /// </summary>
        /// <value>
        /// The key gesture.
        /// </value>
        public string KeyGesture { get; set; }

        /// <summary>
        /// Gets or sets the tool tip description.
        /// </summary>
        /// <value>
        /// The tool tip description.
        /// </value>
        public string ToolTipDescription { get; set; }

        /// <summary>
        /// Gets or sets the tool tip text.
        /// </summary>
        /// <value>
        /// The tool tip text.
        /// </value>
        public string ToolTipText { get; set; }

        /// <summary>
        /// Gets or sets the tool tip disabled text.
        /// </summary>
        /// <value>
        /// The tool tip disabled text.
        /// </value>
        public string ToolTipDisabledText { get; set; }

        /// <summary>
        /// Gets or sets the small icon.
        /// </summary>
        /// <value>
        /// The small icon.
        /// </value>
        public string SmallIcon { get; set; }

        /// <summary>
        /// Gets or sets the large icon.
        /// </summary>
        /// <value>
        /// The large icon.
        /// </value>
        public string LargeIcon { get; set; }
    }
}
