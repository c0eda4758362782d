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

        /// <summary>What a 3D polyline is made from (an importer gathers it).</summary>
        public class ThreeDPolyData
        {
            public string m_Name;
            public uint m_Layer;
            public System.Drawing.Color m_Color = System.Drawing.Color.White;
            public bool m_Visible;
            public List<Point3D> m_Vertices = new List<Point3D>();
            public uint m_LineStyle;
            public double m_LineTypeScale = 1;
            public int m_Weight;
            public Cad3DPolylineType m_Type;
            public bool m_Closed;

            /// <summary>Makes the polyline in the container.</summary>
            public Poly3D CreateEntity(Brimeto.Vce.Interfaces.SnapIn.IMemberManagement container)
            {
                var poly = (Poly3D)((Brimeto.Vce.Core.Components.EntityContainerBase)container).Add(typeof(Poly3D));
                if (m_Name != null)
                    poly.Name = m_Name;
                poly.Layer = m_Layer;
                poly.Color = m_Color;
                poly.Visible = m_Visible;
                poly.Vertices.AddRange(m_Vertices);
                if (m_Type == Cad3DPolylineType.ClosedPolyline && m_Vertices.Count > 2 && !m_Vertices[0].Equals(m_Vertices[m_Vertices.Count - 1]))
                    poly.Vertices.Add(m_Vertices[0]);
                return poly;
            }
        }

        /// <summary>Whether the polyline closes back on its first vertex.</summary>
        public bool Closed { get; set; }

        /// <summary>Adds a vertex at the end.</summary>
        public void Append(Point3D vertex) => Vertices.Add(vertex);

        /// <summary>The vertex at the index.</summary>
        public Point3D this[int index] { get => Vertices[index]; set => Vertices[index] = value; }
    }
}
