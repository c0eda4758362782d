// Stand-in for the CAD system's Itjp.Ijcad.Windows.DockSides: where a palette may dock.
using System;

namespace Itjp.Ijcad.Windows
{
    [Flags]
    public enum DockSides
    {
        None = 0,
        Left = 4096,
        Right = 8192,
        Top = 16384,
        Bottom = 32768,
    }
}
