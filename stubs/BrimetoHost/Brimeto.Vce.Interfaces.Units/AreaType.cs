// Stand-in for Brimeto.Vce.Interfaces.Units.AreaType of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Units
{
    /// <summary>Area units (squares of the length units).</summary>
    public enum AreaType
    {
        None = 0,
        Meter,
        Foot,
        USFoot,
        Yard,
        Hectare,
        Acre,
        Display,
        SquareM,
    }
}
