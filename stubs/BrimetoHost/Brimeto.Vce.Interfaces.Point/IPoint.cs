// Stand-in for Brimeto.Vce.Interfaces.Point.IPoint of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Point
{
    /// <summary>A point with a name and a position.</summary>
    public interface IPoint : IPointLocation
    {
        string PointID { get; }
    }
}
