// Stand-in for Brimeto.Vis.UI.Core.CWin32 of the host's Vis SDK: its Win32 window calls, declared on user32 (called
// members only; they work where user32 is, as on the host's own platform).
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Vis.UI.Core
{
    public static class CWin32
    {
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool GetWindowRect(IntPtr hWnd, ref RECT rect);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint flags);
    }
}
