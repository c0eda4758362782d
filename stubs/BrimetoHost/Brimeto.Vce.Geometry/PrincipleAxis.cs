// Stand-in for Brimeto.Vce.Geometry.PrincipleAxis of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Geometry
{
    /// <summary>The axes of a view, as the coordinate type along them.</summary>
    public static class PrincipleAxis
    {
        public const CoordinateType Horizontal = CoordinateType.Easting;
        public const CoordinateType Vertical = CoordinateType.Elevation;
    }
}
