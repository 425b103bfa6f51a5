// Stand-in for the host program (GIS application): its list of open windows.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace TeltaTro.Types
{
    public enum WindowType
    {
        Map,
        LegendDesigner,
        MapBasic,
        Tool
    }

    public interface IWindowInfo
    {
        int WindowId { get; }
        string Caption { get; }
        bool Visible { get; set; }
        bool IsEmbedded { get; }
        bool IsEmbeddedActivatable { get; }
        void ActivateEmbeddedWindow();
        void ToggleHide();
        void Clone();
        void Close(bool interactive);
    }

    public interface IWindowList : IEnumerable
    {
        IWindowInfo FromId(int windowId);
    }

    /// <summary>
    /// A window of the host. Closing it removes it from its list, cloning adds a copy.
    /// </summary>
    public class WindowInfo : IWindowInfo, INotifyPropertyChanged
    {
        private bool _visible = true;
        private string _caption;

        /// <summary>
        /// Sort rank used by the window list.
        /// </summary>
        public int _rank;

        public WindowInfo(int windowId, string caption, WindowType windowType, bool isDocumentWindow = true)
        {
            WindowId = windowId;
            _caption = caption;
            WindowType = windowType;
            IsDocumentWindow = isDocumentWindow;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public int WindowId { get; }
        public WindowType WindowType { get; }
        public bool IsDocumentWindow { get; }
        public bool IsEmbedded { get; set; }
        public bool IsEmbeddedActivatable { get; set; }
        public bool IsReparented { get; set; }
        internal WindowList Owner { get; set; }

        public string Caption
        {
            get { return _caption; }
            set
            {
                _caption = value;
                OnPropertyChanged(nameof(Caption));
                OnPropertyChanged(nameof(Name));
            }
        }

        public string Name => Caption;

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                OnPropertyChanged(nameof(Visible));
            }
        }

        public void ActivateEmbeddedWindow()
        {
            Visible = true;
        }

        public void ToggleHide()
        {
            Visible = !Visible;
        }

        public void Clone()
        {
            Owner?.Add(new WindowInfo(Owner.Max(w => w.WindowId) + 1, Caption, WindowType, IsDocumentWindow));
        }

        public void Close(bool interactive)
        {
            Owner?.Remove(this);
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// The host's open windows.
    /// </summary>
    public class WindowList : ObservableCollection<WindowInfo>, IWindowList
    {
        public IWindowInfo FromId(int windowId)
        {
            return this.FirstOrDefault(w => w.WindowId == windowId);
        }

        protected override void InsertItem(int index, WindowInfo item)
        {
            item.Owner = this;
            base.InsertItem(index, item);
        }
    }
}
