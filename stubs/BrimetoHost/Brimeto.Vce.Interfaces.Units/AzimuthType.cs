// Stand-in for Brimeto.Vce.Interfaces.Units.AzimuthType of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Units
{
    public enum AzimuthType
    {
        Absolute,
        Default,
        Limited,
        LimitedNorthRelative,
        North,
        NorthRelative,
        Quadrant,
        QuadrantRelative,
        South,
        Grid
    }
}
