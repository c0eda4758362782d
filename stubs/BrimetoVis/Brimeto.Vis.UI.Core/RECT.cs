// Stand-in for Brimeto.Vis.UI.Core.RECT of the host's Vis SDK: the Win32 window rectangle its window helpers fill.
using System.Runtime.InteropServices;

namespace Brimeto.Vis.UI.Core
{
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
}
