/*
 * Puts a hosted element in a panel and, for windows that are not native, tells MICore which window
 * is active, using the window id. It does this on the first focus after loading or after focus was
 * lost. Loaded and LostFocus set the pending-focus flag, and GotFocus clears it when the message
 * is sent. Dispose(true) detaches the content and unhooks the three handlers, while the finalizer
 * only marks the instance disposed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TeltaTro.Application;
using TeltaTro.Types;

namespace TeltaTro.Controls
{
    /// <summary>
    /// Interaction logic for ToolWindowContainer.xaml
    /// </summary>
    internal partial class ToolWindowContainer : UserControl , IDisposable
    {
        private bool _isPendingWpfFocus;
        private bool _disposed;

        public int WindowId { get; private set; }

        public WindowType WinType { get; private set; }

        public bool IsNativeWindow { get; private set; }

        public ToolWindowContainer(FrameworkElement content, int winid, WindowType winType, bool isNativeWindow)
        {
            InitializeComponent();
            this.DocumentContent = content;
            this.IsNativeWindow = isNativeWindow;
            // Making non-native content its own focus scope keeps its logical focus separate from
            // the scope of the window around it.
            if (!isNativeWindow)
                FocusManager.SetIsFocusScope(content, true);
            WindowId = winid;
            WinType = winType;
            this.GotFocus += ToolWindowContainer_GotFocus;
            this.LostFocus += ToolWindowContainer_LostFocus;
            this.Loaded += ToolWindowContainer_Loaded;
        }
        ~ToolWindowContainer()
        {
            Dispose(false);
        }

        private void ToolWindowContainer_LostFocus(object sender, RoutedEventArgs e)
        {
            _isPendingWpfFocus = true;
        }

        /// <summary>
        /// The first focus after loading or after losing focus tells the host that this window is
        /// the active one.
        /// </summary>
        private void ToolWindowContainer_GotFocus(object sender, RoutedEventArgs e)
        {
            if (_isPendingWpfFocus && !IsNativeWindow)
            {
                // Cleared before the call, so later GotFocus events bubbling up from inner
                // elements send nothing more until LostFocus or Loaded sets the flag again.
                _isPendingWpfFocus = false;
                MICore.Instance.SendFocusMessageForWpfWindow(WindowId, true);
            }
        }

        private void ToolWindowContainer_Loaded(object sender, RoutedEventArgs e)
        {
            _isPendingWpfFocus = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Managed cleanup runs only on the Dispose() path, and repeat calls do nothing once
        /// _disposed is set. The content is detached before the panel field is cleared, because
        /// detaching goes through that field.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    DocumentWindowContentPanel.Content = null;
                    DocumentWindowContentPanel = null;
                    DocumentContent = null;
                    this.GotFocus -= ToolWindowContainer_GotFocus;
                    this.LostFocus -= ToolWindowContainer_LostFocus;
                    this.Loaded -= ToolWindowContainer_Loaded;
                }
                _disposed = true;
            }
        }

        public UIElement DocumentContent
        {
            get { return DocumentWindowContentPanel.Content as UIElement; }
            // Null is ignored, so the panel keeps its current content.
            set
            {
                if (value == null)
                    return;
                DocumentWindowContentPanel.Content = value;
            }
        }
    }
}
