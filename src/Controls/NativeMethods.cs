using System;
using System.Runtime.InteropServices;
using TeltaTro.MiPro.NativeInterop;

namespace TeltaTro.Controls
{
    /// <summary>
    /// The Win32 functions the symbol picker calls: freeing GDI bitmaps and adding the help button
    /// to a dialog's title bar.
    /// </summary>
    internal static class NativeMethods
    {
        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool DeleteObject(IntPtr hObject);

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(HWND hWnd, int nIndex);

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(HWND hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SetWindowPos(HWND hWnd, HWND hWndInsertAfter, int x, int y, int cx, int cy, int uFlags);
    }
}
