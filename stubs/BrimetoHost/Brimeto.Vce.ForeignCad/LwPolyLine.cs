// Stand-in for Brimeto.Vce.ForeignCad.LwPolyLine of the host application's SDK (a CAD lightweight polyline): the parts only test for the type.
using System.Collections.Generic;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.ForeignCad
{
    /// <summary>A CAD lightweight (plane) polyline.</summary>
    public class LwPolyLine : PolyLineBase
    {
        public LwPolyLine(uint serialNumber) : base(serialNumber) { }
        public List<Point3D> Vertices { get; } = new List<Point3D>();
        public override int Count => Vertices.Count;

        /// <summary>The height of the polyline's plane.</summary>
        public double Elevation { get; set; }
    }
}
