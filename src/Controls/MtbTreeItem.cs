using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace TeltaTro.Controls
{
    /// <summary>
    /// Wrapper class for MiniToolBarItem, tracks the currently selected item and child items in MiniToolBarItemCustomization
    /// </summary>
    public class MtbTreeItem : INotifyPropertyChanged
    {
        #region properties
        private ObservableCollection<MtbTreeItem> _children = new ObservableCollection<MtbTreeItem>();
        /// <summary>
        /// Replacing the whole collection raises Children so a bound TreeView picks up the new
        /// instance.
        /// </summary>
        public ObservableCollection<MtbTreeItem> Children { get { return _children; } set { _children = value; OnPropertyChanged("Children"); } }

        public string Name { get; set; }

        private string _menuItemHeader = string.Empty;
        public string MenuItemHeader { get { return _menuItemHeader; } set { _menuItemHeader = value; OnPropertyChanged("MenuItemHeader"); } }

        public MiniToolBarItem CurrentItem { get; set; }

        /// <summary>
        /// Index, Name, IsRoot and IsExpanded raise no change notification, so setting them after
        /// binding is not reflected in the UI.
        /// </summary>
        public int Index { get; set; }

        public bool IsRoot { get; set; }

        public bool IsExpanded { get; set; }

        private bool _isSelected;
        public bool IsSelected { get { return _isSelected; }
            set
            {
                // Raising only on a real change stops two-way TreeView binding from re-notifying
                // the same value.
                if (_isSelected != value)
                {
                    _isSelected = value;
                    OnPropertyChanged("IsSelected");
                }                
            }
        }
        #endregion

        #region ctor
        /// <summary>
        /// Initializes a new instance of the <see cref="MtbTreeItem"/> class.
        /// </summary>
        public MtbTreeItem()
        {

        }
        public MtbTreeItem(string name)
        {
            Name = name;
        }
        public MtbTreeItem(string name, MiniToolBarItem currentItem)
        {
            Name = name;
            CurrentItem = currentItem;
        }
        #endregion

        /// <summary>
        /// Determines if the Child Collection contains the specific MtbTreeItem instance.
        /// </summary>
        /// <returns>True if the Children collection contains the item; otherwise false.</returns>
        public bool Contains(MtbTreeItem mtbTreeitem)
        {
            // Matches on Name and Label together and ignores Category, unlike the MiniToolBarItem
            // overload. CurrentItem must be set on both sides.
            bool found = false;
            foreach (var item in Children)
            {
                if (item.CurrentItem.Name==mtbTreeitem.CurrentItem.Name && item.CurrentItem.Label == mtbTreeitem.CurrentItem.Label)
                {
                    found = true;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Determines whether the Children collection contains the specified minitoolbar item.
        /// </summary>
        /// <param name="minitoolBarItem">The minitoolbar item.</param>
        /// <returns>True if the Children collection contains the item; otherwise false.</returns>
        public bool Contains(MiniToolBarItem minitoolBarItem)
        {
            // A null item is never contained.
            if (minitoolBarItem == null) {return false;}

            bool found = false;

            // Name is the key when present; otherwise Label is used. Either is paired with
            // Category, so two items with null Name, equal Label and equal Category count as the
            // same.
            if (minitoolBarItem.Name != null)
            {
                foreach (var mtbTreeItem in Children)
                {
                    if (mtbTreeItem.CurrentItem.Name == minitoolBarItem.Name && mtbTreeItem.CurrentItem.Category == minitoolBarItem.Category)
                    {
                        found = true;
                        break;
                    }
                }
            }
            else
            {
                foreach (var mtbTreeItem in Children)
                {
                    if (mtbTreeItem.CurrentItem.Label == minitoolBarItem.Label && mtbTreeItem.CurrentItem.Category == minitoolBarItem.Category)
                    {
                        found = true;
                        break;
                    }
                }
            }
            return found;
        }

        public MtbTreeItem Clone()
        {
            // Shallow: CurrentItem and Children are the same instances, so adding to the clone's
            // Children also changes this item's children.
            return new MtbTreeItem()
            {
                CurrentItem = CurrentItem,
                Index = Index,
                IsExpanded = IsExpanded,
                IsRoot = IsRoot,
                IsSelected = IsSelected,
                MenuItemHeader = MenuItemHeader,
                Name = Name,
                Children = Children
            };
        }

        #region INotifyPropertyChanged Members
        
        
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Call this function when a property is modified.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
