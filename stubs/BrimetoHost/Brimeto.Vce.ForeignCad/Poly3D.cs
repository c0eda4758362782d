// Stand-in for Brimeto.Vce.ForeignCad.Poly3D of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.ForeignCad
{
    /// <summary>A CAD 3D polyline.</summary>
    public class Poly3D : PolyLineBase
    {
        public Poly3D(uint serialNumber) : base(serialNumber) { }
        public List<Point3D> Vertices { get; } = new List<Point3D>();
        public override int Count => Vertices.Count;

        /// <summary>How many vertices the polyline has.</summary>
        public int VertexCount => Vertices.Count;
    }
}
