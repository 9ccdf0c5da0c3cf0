/*
 * Imports user32's SetForegroundWindow, which brings a window to the front by its handle.
 */
using System;
using System.Runtime.InteropServices;

namespace draterex.utils.pinvoke
{
    public static class User32
    {
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
    }
}
