namespace TeltaTro.Controls
{
    using System;
    using System.Collections;

    /// <summary>
    /// Provides the class definition for the miniToolbarItemState 
    /// </summary>
    [Serializable]
    public class MiniToolBarItemStates : ICollection
    {
        /// <summary>
        /// Implements ICollection so XmlSerializer writes each item as an element; XmlSerializer
        /// requires the public int indexer and the Add method below.
        /// </summary>
        readonly ArrayList _miniToolBarItemStates = new ArrayList();

        /// <summary>
        /// Default constructor
        /// </summary>
        public MiniToolBarItemStates()
        {
        }

        /// <summary>
        /// Indexer to get the miniToolbarItem
        /// </summary>
        /// <param name="index">index of the MiniToolBarItemState to get</param>
        public MiniToolBarItemState this[int index] 
        {
            get
            {
                // An out-of-range index returns null instead of throwing.
                if (index < 0 || index >= _miniToolBarItemStates.Count)
                {
                    return null;
                }

                return (MiniToolBarItemState)_miniToolBarItemStates[index];
            }	
        }
	   
        /// <summary>
        /// Copies the MiniToolBarItemStates to the array
        /// </summary>
        /// <param name="a">array object</param>
        /// <param name="index">index in the array at which copying begins</param>
        public void CopyTo(Array a, int index)
        {
            _miniToolBarItemStates.CopyTo(a, index);
        }

        /// <summary>
        /// Gets the number of elements containted in MiniToolBarItemsStates array
        /// </summary>
        public int Count
        {
            get { return _miniToolBarItemStates.Count; }
        }

        /// <summary>
        /// Gets the MiniToolBarItemsStates object
        /// </summary>
        public object SyncRoot
        {
            // IsSynchronized is false; callers sharing the collection across threads must lock on
            // SyncRoot themselves.
            get { return this; }
        }

        /// <summary>
        /// Gets a thread safe status of the MiniToolBarItemsStates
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
            return _miniToolBarItemStates.GetEnumerator();
        }

        /// <summary>
        /// Gets the index of the miniToolbarItem with the specified parameters
        /// </summary>
        /// <param name="name">name of the miniToolbar item</param>
        /// <param name="category">category of the miniToolbar item</param>
        public int IndexOfItem(string name, string category)
        {
            // Returns the first item matching both name and category, or -1. Comparison is ordinal
            // and case-sensitive, and a null category matches only a null Category.
            int index = -1;
            for (int i = 0; i < _miniToolBarItemStates.Count; i++)
            {
                // The cast holds because Add is the only way items enter the list.
                if (((MiniToolBarItemState)_miniToolBarItemStates[i]).Name == name && ((MiniToolBarItemState)_miniToolBarItemStates[i]).Category == category)
                {
                    index = i;
                    break;
                }
            }

             return index;
        }

        /// <summary>
        /// Gets the index of the miniToolbarItem with the specified parameters
        /// </summary>
        /// <param name="name">name of the miniToolbar item</param>
        public int IndexOfItem(string name)
        {
            // Returns the first item with this name, or -1, whatever its category.
            int index = -1;
            for (int i = 0; i < _miniToolBarItemStates.Count; i++)
            {
                if (((MiniToolBarItemState)_miniToolBarItemStates[i]).Name == name)
                {
                    index = i;
                    break;
                }
            }

            return index;
        }

        /// <summary>
        /// Adds a miniToolbar item state to the collection
        /// </summary>
        /// <param name="miniToolBarItemState">miniToolbarItem added to the collection</param>
        public void Add(MiniToolBarItemState miniToolBarItemState)
        {
            _miniToolBarItemStates.Add(miniToolBarItemState);
        }
    }
}
