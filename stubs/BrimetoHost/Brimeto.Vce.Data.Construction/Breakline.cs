// Stand-in for Brimeto.Vce.Data.Construction.Breakline of the host application's SDK: a plain in-memory 3D line through its vertices.
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Data.Construction
{
    [Guid("5B0E7A2C-41D3-4F6A-8E0B-2C7D9A1F3B64")]
    public class Breakline : EntityBase, Brimeto.Vce.ForeignCad.LinearEntity2
    {
        private readonly List<Point3D> vertices = new List<Point3D>();

        public Breakline(uint serialNumber) : base(serialNumber) { }

        public System.Drawing.Color Color { get; set; } = System.Drawing.Color.White;
        public uint Layer { get; set; } = unchecked((uint)Brimeto.Vce.Core.Components.InvariantComponentIds.DefaultLayer);
        public DTMSharpness Sharpness { get; set; }
        public int VertexCount => vertices.Count;
        public Point3D this[int index] => vertices[index];

        public void Append(Point3D vertex) => vertices.Add(vertex);

        /// <summary>The line through its vertices.</summary>
        public Brimeto.Vce.Geometry.PolySeg.PolySeg ComputePolySeg() => new Brimeto.Vce.Geometry.PolySeg.PolySeg(vertices);

        /// <summary>The kind of a standard breakline a surface builder is given.</summary>
        public const int BREAKLINE_STD = 0;

        /// <summary>The breakline's line style, weight, and whether it is an annotation.</summary>
        public uint LineStyle { get; set; }
        public int Weight { get; set; }
        public bool Annotation { get; set; }
    }
}
