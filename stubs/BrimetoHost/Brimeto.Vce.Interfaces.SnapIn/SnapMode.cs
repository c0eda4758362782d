// Stand-in for Brimeto.Vce.Interfaces.SnapIn.SnapMode of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    [Flags]
    public enum SnapMode
    {
        None = 0,
        End = 1,
        Mid = 2,
        Nearest = 4,
        Center = 8,
        Intersection = 16,
        VPI = 32,
        Location = 64
    }
}
