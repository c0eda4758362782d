// Stand-in for Brimeto.Vce.Interfaces.Point.IUpdatablePointLocation of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Interfaces.Point
{
    /// <summary>A position that can be set.</summary>
    public interface IUpdatablePointLocation : IPointLocation, Brimeto.Vce.Interfaces.SnapIn.IPersistentObject
    {
        new Point3D Position { get; set; }
    }
}
