/* Stand-in for Windows' user32.dll, which does not exist off Windows: built as libuser32.so
 * beside the exe, where Mono finds it for [DllImport("user32.dll")]. The X11 window manager
 * keeps focus here, so SetForegroundWindow only reports whether it was given a window. */
int SetForegroundWindow(void *hWnd)
{
    return hWnd != 0;
}
