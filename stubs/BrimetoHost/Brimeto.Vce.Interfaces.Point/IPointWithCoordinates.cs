// Stand-in for Brimeto.Vce.Interfaces.Point.IPointWithCoordinates of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Interfaces.Point
{
    /// <summary>A project point that holds coordinates.</summary>
    public interface IPointWithCoordinates : IPoint, ISnapIn
    {
    }
}
