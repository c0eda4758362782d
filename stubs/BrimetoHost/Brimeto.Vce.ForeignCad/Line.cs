// Stand-in for Brimeto.Vce.ForeignCad.Line of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.ForeignCad
{
    /// <summary>A CAD line between two points.</summary>
    public class Line : LinearEntity, Brimeto.Vce.Interfaces.SnapIn.IPolyseg, LinearEntity2
    {
        public Line(uint serialNumber) : base(serialNumber) { }
        public Point3D StartPoint { get; set; }
        public Point3D EndPoint { get; set; }
    

        /// <summary>The line as a two-node plan line, and its profile (station against height).</summary>
        public Brimeto.Vce.Geometry.PolySeg.PolySeg ComputePolySeg() => new Brimeto.Vce.Geometry.PolySeg.PolySeg(new[] { StartPoint, EndPoint });
        public Brimeto.Vce.Geometry.PolySeg.PolySeg ComputePolySeg(Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition csd) => ComputePolySeg();
        public Brimeto.Vce.Geometry.PolySeg.PolySeg ComputeVerticalPolySeg()
            => new Brimeto.Vce.Geometry.PolySeg.PolySeg(new[] { new Point3D(0, StartPoint.Z, 0), new Point3D(Point3D.Distance2D(StartPoint, EndPoint), EndPoint.Z, 0) });

        /// <summary>The normal of the line's plane and its thickness.</summary>
        public Vector3D Normal { get; set; } = Vector3D.ZAxis;
        public double Thickness { get; set; }

        /// <summary>The values a new line is made from (in the plane of its normal).</summary>
        public class LineData
        {
            public Point3D m_V1 = Point3D.Undefined;
            public Point3D m_V2 = Point3D.Undefined;
            public Vector3D m_Normal = Vector3D.ZAxis;
            public double m_EntityThickness;
            public uint m_Layer;
            public System.Drawing.Color m_Color;
            public uint m_LineStyle;
            public double m_LineTypeScale = 1.0;
            public int m_Weight;
            public string m_Name = string.Empty;
            public bool m_Visible = true;

            /// <summary>Both ends known and apart.</summary>
            public bool IsDefined() => !m_V1.IsUndefined && !m_V2.IsUndefined && Point3D.Distance(m_V1, m_V2) > 0;

            /// <summary>Adds the line to the container.</summary>
            public Brimeto.Vce.Interfaces.SnapIn.ISnapIn CreateEntity(Brimeto.Vce.Interfaces.SnapIn.IMemberManagement container)
            {
                var line = (Line)Brimeto.Vce.Interfaces.SnapIn.MemberManagementExtensions.Add(container, typeof(Line));
                line.StartPoint = m_V1; line.EndPoint = m_V2; line.Normal = m_Normal; line.Thickness = m_EntityThickness;
                line.Layer = m_Layer; line.Color = m_Color; line.LineStyle = m_LineStyle; line.LineTypeScale = m_LineTypeScale;
                line.Weight = m_Weight; line.Visible = m_Visible;
                return line;
            }

            /// <summary>The line's data handed on as import data.</summary>
            public static implicit operator ImportTransactionData(LineData data) => new ImportTransactionData(data.IsDefined, data.CreateEntity);
        }

        /// <summary>The line's ends (the host's other names for them).</summary>
        public Point3D V1 { get => StartPoint; set => StartPoint = value; }
        public Point3D V2 { get => EndPoint; set => EndPoint = value; }

        /// <summary>Whether the line is an annotation.</summary>
        public bool Annotation { get; set; }
    }
}
