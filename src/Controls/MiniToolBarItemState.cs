namespace TeltaTro.Controls
{
    using System;

    /// <summary>
    /// Provides the class definition for the MiniToolBarItemState
    /// </summary>
    [Serializable]
    public class MiniToolBarItemState
    {
        /// <summary>
        /// Initializes a new instance of the MiniToolBarItemState class.
        /// </summary>
        public MiniToolBarItemState()
        {
            // Public parameterless constructor required by XmlSerializer. Only Name defaults to
            // empty; Category, Label and IconPath stay null unless set.
            Name = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the MiniToolBarItemState class.
        /// </summary>
        /// <param name="name">value of the name property</param>
        /// <param name="category">value of the category property</param>
        /// <param name="rowIndex">value of the rowIndex property</param>
        /// <param name="label">value of the label property</param>
        /// <param name="iconPath">value of the icon path</param>
        public MiniToolBarItemState(string name, string category, int rowIndex, string label, string iconPath)
        {
            // Values are stored unchecked; null or duplicate names are accepted.
            Name = name;
            Category = category;
            RowIndex = rowIndex;
            Label = label;
            IconPath = iconPath;
        }
   
        /// <summary>
        /// Gets the RowIndex value
        /// </summary>
        public int RowIndex { get; set; }

        /// <summary>
        /// Gets the value of the Category property
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// Gets the value of the Label property
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// Gets the value of the IconPath property
        /// </summary>
        public string IconPath { get; set; }

        /// <summary>
        /// Gets the value of the Name property
        /// </summary>
        public string Name { get; set; }
    }
}
