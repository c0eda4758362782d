// Stand-in for Brimeto.Vce.Interfaces.Client.Intersections of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Client
{
    public class Intersections
    {
        /// <summary>The crossing points found.</summary>
        public List<Brimeto.Vce.Geometry.Point3D> Points { get; } = new List<Brimeto.Vce.Geometry.Point3D>();
    }
}
