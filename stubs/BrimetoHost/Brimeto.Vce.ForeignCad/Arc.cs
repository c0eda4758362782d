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
    

        /// <summary>The normal of the arc's plane.</summary>
        public Vector3D Normal { get; set; } = Vector3D.ZAxis;
        public double Thickness { get; set; }

        /// <summary>The values a new arc is made from: centre, radius, start and end angles (counter-clockwise, radians).</summary>
        public class ArcData
        {
            public Point3D m_CenterPoint = Point3D.Undefined;
            public double m_Radius = double.NaN;
            public double m_StartAngle;
            public double m_EndAngle;
            public Vector3D m_Normal = Vector3D.ZAxis;
            public double m_EntityThickness;
            public uint m_Layer;
            public System.Drawing.Color m_Color;
            public uint m_LineStyle;
            public double m_LineTypeScale = 1.0;
            public int m_Weight;
            public string m_Name = string.Empty;
            public bool m_Visible = true;

            /// <summary>A centre and a radius above zero.</summary>
            public bool IsDefined() => !m_CenterPoint.IsUndefined && m_Radius > 0;

            /// <summary>Adds the arc to the container.</summary>
            public Brimeto.Vce.Interfaces.SnapIn.ISnapIn CreateEntity(Brimeto.Vce.Interfaces.SnapIn.IMemberManagement container)
            {
                var arc = (Arc)Brimeto.Vce.Interfaces.SnapIn.MemberManagementExtensions.Add(container, typeof(Arc));
                arc.Center = m_CenterPoint; arc.Radius = m_Radius; arc.StartAngle = m_StartAngle; arc.EndAngle = m_EndAngle;
                arc.Normal = m_Normal; arc.Thickness = m_EntityThickness; arc.Layer = m_Layer; arc.Color = m_Color;
                arc.LineStyle = m_LineStyle; arc.LineTypeScale = m_LineTypeScale; arc.Weight = m_Weight; arc.Visible = m_Visible;
                return arc;
            }
        }

        /// <summary>The centre, by its other name.</summary>
        public Point3D CenterPoint { get => Center; set => Center = value; }
}
}
