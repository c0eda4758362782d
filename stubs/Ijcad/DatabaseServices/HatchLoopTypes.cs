// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.HatchLoopTypes.
using System;

namespace Itjp.Ijcad.DatabaseServices
{
    [Flags]
    public enum HatchLoopTypes
    {
        Default = 0,
        External = 1,
        Polyline = 2,
        Derived = 4,
        Textbox = 8,
        Outermost = 16
    }
}
