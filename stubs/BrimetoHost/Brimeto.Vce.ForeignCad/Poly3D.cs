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
        /// <summary>What a 3D polyline is made from: its vertices and display settings; CreateEntity adds it to a container.</summary>
        public class ThreeDPolyData
        {
            public uint m_Layer;
            public System.Drawing.Color m_Color;
            public bool m_Visible = true;
            public List<Point3D> m_Vertices = new List<Point3D>();
            public uint m_LineStyle;
            public double m_LineTypeScale = 1;
            public int m_Weight;
            public string m_Name = string.Empty;
            public Cad3DPolylineType m_Type;

            /// <summary>The polyline made in the container (closed back to its first vertex when the type says so).</summary>
            public Brimeto.Vce.Interfaces.SnapIn.ISnapIn CreateEntity(Brimeto.Vce.Interfaces.SnapIn.IMemberManagement container)
            {
                var poly = (Poly3D)container.Add(typeof(Poly3D).GUID);
                poly.Layer = m_Layer;
                poly.Color = m_Color;
                poly.Visible = m_Visible;
                poly.Name = m_Name;
                poly.Vertices.AddRange(m_Vertices);
                if (m_Type == Cad3DPolylineType.ClosedPolyline && m_Vertices.Count > 2 && !m_Vertices[0].Equals(m_Vertices[m_Vertices.Count - 1]))
                    poly.Vertices.Add(m_Vertices[0]);
                return poly;
            }
        }
    }
}
