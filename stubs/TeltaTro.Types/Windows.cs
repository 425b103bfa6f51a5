// Stand-in for the host program (GIS application): its list of open windows.
using System.Collections;
using System.Collections.ObjectModel;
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
    public class WindowInfo : IWindowInfo
    {
        /// <summary>
        /// Sort rank used by the window list.
        /// </summary>
        public int _rank;

        public WindowInfo(int windowId, string caption, WindowType windowType, bool isDocumentWindow = true)
        {
            WindowId = windowId;
            Caption = caption;
            WindowType = windowType;
            IsDocumentWindow = isDocumentWindow;
        }

        public int WindowId { get; }
        public string Caption { get; }
        public WindowType WindowType { get; }
        public bool IsDocumentWindow { get; }
        public bool IsEmbedded { get; }
        public bool IsEmbeddedActivatable { get; }
        public bool IsReparented { get; }
        public bool Visible { get; set; } = true;
        internal WindowList Owner { get; set; }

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
