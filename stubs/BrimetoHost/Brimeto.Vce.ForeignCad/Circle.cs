// Stand-in for Brimeto.Vce.ForeignCad.Circle of the host application's SDK: a CAD circle.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.ForeignCad
{
    /// <summary>A CAD circle: centre, radius and the normal of its plane.</summary>
    public class Circle : ViewableEntity
    {
        public Circle(uint serialNumber) : base(serialNumber) { }
        public Point3D CenterPoint { get; set; }
        public double Radius { get; set; }
        public Vector3D Normal { get; set; } = Vector3D.ZAxis;
        public uint LineStyle { get; set; }

        public double Thickness { get; set; }
        public double LineTypeScale { get; set; }
        public int Weight { get; set; }

        /// <summary>What a circle is made from (an importer gathers it).</summary>
        public class CircleData
        {
            public string m_Name;
            public Vector3D m_Normal;
            public double m_EntityThickness;
            public uint m_Layer;
            public System.Drawing.Color m_Color;
            public bool m_Visible;
            public uint m_LineStyle;
            public double m_LineTypeScale;
            public int m_Weight;
            public Point3D m_CenterPoint;
            public double m_Radius;

            /// <summary>Makes the circle in the container.</summary>
            public Circle CreateEntity(Brimeto.Vce.Interfaces.SnapIn.IMemberManagement container)
            {
                var circle = (Circle)container.Add(typeof(Circle).GUID);
                circle.Name = m_Name;
                circle.Normal = m_Normal;
                circle.Thickness = m_EntityThickness;
                circle.Layer = m_Layer;
                circle.Color = m_Color;
                circle.Visible = m_Visible;
                circle.LineStyle = m_LineStyle;
                circle.LineTypeScale = m_LineTypeScale;
                circle.Weight = m_Weight;
                circle.CenterPoint = m_CenterPoint;
                circle.Radius = m_Radius;
                return circle;
            }
        }
    }
}
