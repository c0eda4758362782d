// Stand-in for Brimeto.Vce.ForeignCad.Line of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.ForeignCad
{
    /// <summary>A CAD line between two points.</summary>
    public class Line : ViewableEntity
    {
        public Line(uint serialNumber) : base(serialNumber) { }
        public Point3D StartPoint { get; set; }
        public Point3D EndPoint { get; set; }
        /// <summary>The line's ends (the host's other names for them).</summary>
        public Point3D V1 { get => StartPoint; set => StartPoint = value; }
        public Point3D V2 { get => EndPoint; set => EndPoint = value; }
    }
}
