// Stand-in for Brimeto.Vce.ForeignCad.AngularDimension of the host application's SDK: a CAD dimension of the angle between two lines from a
// centre, its arc through its location point. Exploding it makes its lines and arc in a container.
using System.Collections.Generic;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.ForeignCad
{
    public class AngularDimension : ViewableEntity
    {
        public AngularDimension(uint serialNumber) : base(serialNumber) { }

        /// <summary>The angle's vertex and a point on each of its two sides.</summary>
        public Point3D CenterPoint { get; set; }
        public Point3D DefinitionPoint1 { get; set; }
        public Point3D DefinitionPoint2 { get; set; }
        /// <summary>A point the dimension arc passes through.</summary>
        public Point3D LocationPoint { get; set; }
        public Brimeto.Vce.Core.Components.DimensionStyle.ArrowType Arrow1Type { get; set; }
        public Brimeto.Vce.Core.Components.DimensionStyle.ArrowType Arrow2Type { get; set; }

        /// <summary>Makes the two sides (from the centre to their points) and the arc between them at the location point's distance, on its
        /// layer, in the container, and lists their serial numbers; false when the location point is the centre.</summary>
        public bool Explode(Brimeto.Vce.Interfaces.SnapIn.IMemberManagement container, List<uint> serialNumbers)
        {
            double radius = System.Math.Sqrt(System.Math.Pow(LocationPoint.X - CenterPoint.X, 2) + System.Math.Pow(LocationPoint.Y - CenterPoint.Y, 2));
            if (radius < 1e-12)
                return false;
            foreach (var side in new[] { DefinitionPoint1, DefinitionPoint2 })
            {
                var line = (Line)Brimeto.Vce.Interfaces.SnapIn.MemberManagementExtensions.Add(container, typeof(Line));
                line.StartPoint = CenterPoint; line.EndPoint = side; line.Layer = Layer; line.Color = Color;
                serialNumbers.Add(line.SerialNumber);
            }
            var arc = new Arc.ArcData
            {
                m_CenterPoint = CenterPoint, m_Radius = radius, m_Layer = Layer, m_Color = Color,
                m_StartAngle = System.Math.Atan2(DefinitionPoint1.Y - CenterPoint.Y, DefinitionPoint1.X - CenterPoint.X),
                m_EndAngle = System.Math.Atan2(DefinitionPoint2.Y - CenterPoint.Y, DefinitionPoint2.X - CenterPoint.X),
            }.CreateEntity(container);
            serialNumbers.Add(arc.SerialNumber);
            return true;
        }
    }
}
