// Stand-in for Brimeto.Vce.ForeignCad.Arc of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.ForeignCad
{
    /// <summary>A CAD arc.</summary>
    public class Arc : ViewableEntity
    {
        public Arc(uint serialNumber) : base(serialNumber) { }
        public Point3D Center { get; set; }
        public double Radius { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
    }
}
