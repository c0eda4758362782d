// Stand-in for Brimeto.Vce.GE.Base.Primitives.PrimitiveShell of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.GE.Primitives;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.GE.Base.Primitives
{
    /// <summary>A shell of triangles: vertices and, three by three, the vertex indices of each face.</summary>
    public class PrimitiveShell : IPrimitive
    {
        public ShellGeometry Geometry { get; set; }

        public class ShellGeometry
        {
            public Point3D[] Vertices { get; set; }
            public int[] Faces { get; set; }
            public System.Drawing.Color Color { get; set; }
            public byte Opacity { get; set; }
        }
    }
}
