namespace TeltaTro.Controls
{
    using System;

    /// <summary>
    /// Provides the class definition for a named mini toolbar customization: its name and the file
    /// that holds its item states.
    /// </summary>
    [Serializable]
    public class MiniToolBarCustomizationState
    {
        /// <summary>
        /// Gets or sets the name the user gave the customization.
        /// </summary>
        public string CustomizationName { get; set; }

        /// <summary>
        /// Gets or sets the name of the file, in the application's local app data folder, that holds
        /// the customization's item states.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Generates a new, unique file name for the item states of a customization of the given type.
        /// </summary>
        /// <param name="customizationType">Mini toolbar customization type</param>
        public static string GenerateFileName(MiniToolBarCustomizationType customizationType)
        {
            return "MiniToolBar." + customizationType + "." + Guid.NewGuid().ToString("N") + ".xml";
        }
    }
}
