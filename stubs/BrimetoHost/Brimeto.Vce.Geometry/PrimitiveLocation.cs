// Stand-in for Brimeto.Vce.Geometry.PrimitiveLocation of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Geometry
{
    /// <summary>Where a plane meets a line.</summary>
    public struct PrimitiveLocation
    {
        public Point3D point;
        public double parameter;
    }
}
