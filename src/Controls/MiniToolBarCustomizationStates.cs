namespace TeltaTro.Controls
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Provides the class definition for the collection of named mini toolbar customizations
    /// </summary>
    [Serializable]
    public class MiniToolBarCustomizationStates : List<MiniToolBarCustomizationState>
    {
        /// <summary>
        /// Indexer to get the customization state with the given name; null when there is none.
        /// </summary>
        /// <param name="customizationName">name of the customization</param>
        public MiniToolBarCustomizationState this[string customizationName]
        {
            get { return Find(state => state.CustomizationName == customizationName); }
        }

        /// <summary>
        /// Gets the index of the customization with the given name, or -1.
        /// </summary>
        /// <param name="customizationName">name of the customization</param>
        public int IndexOfItem(string customizationName)
        {
            return FindIndex(state => state.CustomizationName == customizationName);
        }
    }
}
