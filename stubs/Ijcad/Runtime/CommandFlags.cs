// Stand-in for the CAD system's Itjp.Ijcad.Runtime.CommandFlags.
using System;

namespace Itjp.Ijcad.Runtime
{
    [Flags]
    public enum CommandFlags
    {
        Modal = 0,
        Transparent = 1,
        UsePickSet = 2,
        Redraw = 4,
        NoPerspective = 8,
        NoMultiple = 16,
        NoTileMode = 32,
        NoPaperSpace = 64,
        NoBlockEditor = 0x80,
        NoUndoMarker = 0x800,
        NoHistory = 0x40000,
        DocExclusiveLock = 0x4000,
        Session = 0x200000
    }
}
