// Stand-in for Brimeto.Vce.Interfaces.Point.IUpdatablePointLocationForVD of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Interfaces.Point
{
    /// <summary>A point whose position can be read for display.</summary>
    public interface IUpdatablePointLocationForVD
    {
        Point3D Position { get; }
    }
}
