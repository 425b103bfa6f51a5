namespace TeltaTro.Controls
{
    using System;

    /// <summary>
    /// Provides the class definition for the MiniToolBarEventArgs 
    /// </summary>
    public class MiniToolBarEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the MiniToolBarEventArgs class.
        /// </summary>
        /// <param name="customizationType">customizationType value for the event args</param>
        public MiniToolBarEventArgs(MiniToolBarCustomizationType customizationType)
        {
            // The customization type is fixed at construction; the private setter keeps handlers
            // from changing it.
            MiniToolBarCustomizationType = customizationType;
        }

        /// <summary>
        /// Gets the MiniToolBarCustomizationType for the event
        /// </summary>
        public MiniToolBarCustomizationType MiniToolBarCustomizationType { get; private set; }
    }
}
