// Stand-in for Brimeto.Vce.Interfaces.Point.IPointLocation of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Interfaces.Point
{
    /// <summary>Something with a position in the project.</summary>
    public interface IPointLocation
    {
        Point3D Position { get; }
    }
}
