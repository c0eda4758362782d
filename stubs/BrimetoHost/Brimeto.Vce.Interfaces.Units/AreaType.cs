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
        Undefined,
        Square_Miles,
        Square = SquareM,
        SquareMeter = Meter,
        Square_Meter = Meter,
        SquareFoot = USFoot,
        Square_Feet = USFoot,
        SquareInternationalFoot = Foot,
        SquareYard = Yard,
        Square_Yards = Yard,
        SquareInternationalYard = Yard,
        SquareMeters = Meter,
    }
}
