// Stand-in for Brimeto.Vce.Interfaces.Units.VolumeType of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Units
{
    /// <summary>Volume units (cubes of the length units).</summary>
    public enum VolumeType
    {
        None = 0,
        Meter,
        Foot,
        USFoot,
        Yard,
        Liter,
        Display,
        Undefined,
        LiterPerSquareMeter,
        MilliLitrePerSquareMeter,
        MilliLitrePerSquareYard,
        Cubic = Meter,
        CubicYard = Yard,
        Cubic_Yards = Yard,
        CubicMeter = Meter,
    }
}
