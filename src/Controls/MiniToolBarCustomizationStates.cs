namespace TeltaTro.Controls
{
    using System;
    using System.Collections;

    /// <summary>
    /// Provides the class definition for the collection of named mini toolbar customizations
    /// </summary>
    [Serializable]
    public class MiniToolBarCustomizationStates : ICollection
    {
        /// <summary>
        /// Implements ICollection so XmlSerializer writes each item as an element; XmlSerializer
        /// requires the public int indexer and the Add method below.
        /// </summary>
        readonly ArrayList _customizationStates = new ArrayList();

        /// <summary>
        /// Indexer to get the customization state at a position
        /// </summary>
        /// <param name="index">index of the MiniToolBarCustomizationState to get</param>
        public MiniToolBarCustomizationState this[int index]
        {
            get { return (MiniToolBarCustomizationState)_customizationStates[index]; }
        }

        /// <summary>
        /// Indexer to get the customization state with the given name; null when there is none.
        /// </summary>
        /// <param name="customizationName">name of the customization</param>
        public MiniToolBarCustomizationState this[string customizationName]
        {
            get
            {
                int index = IndexOfItem(customizationName);
                return index > -1 ? this[index] : null;
            }
        }

        /// <summary>
        /// Copies the customization states to the array
        /// </summary>
        public void CopyTo(Array a, int index)
        {
            _customizationStates.CopyTo(a, index);
        }

        /// <summary>
        /// Gets the number of customization states
        /// </summary>
        public int Count
        {
            get { return _customizationStates.Count; }
        }

        /// <summary>
        /// Gets the object to lock on
        /// </summary>
        public object SyncRoot
        {
            get { return this; }
        }

        /// <summary>
        /// Gets a thread safe status of the collection
        /// </summary>
        public bool IsSynchronized
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the collection enumerator
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return _customizationStates.GetEnumerator();
        }

        /// <summary>
        /// Gets the index of the customization with the given name, or -1.
        /// </summary>
        /// <param name="customizationName">name of the customization</param>
        public int IndexOfItem(string customizationName)
        {
            for (int i = 0; i < _customizationStates.Count; i++)
            {
                if (((MiniToolBarCustomizationState)_customizationStates[i]).CustomizationName == customizationName)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Adds a customization state to the collection
        /// </summary>
        public void Add(MiniToolBarCustomizationState customizationState)
        {
            _customizationStates.Add(customizationState);
        }

        /// <summary>
        /// Removes a customization state from the collection
        /// </summary>
        public void Remove(MiniToolBarCustomizationState customizationState)
        {
            _customizationStates.Remove(customizationState);
        }
    }
}
