// Stand-in for Brimeto.Vce.ForeignCad.Circle of the host application's SDK: a CAD circle, made from the data an importer gathers.
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.ForeignCad
{
    public class Circle : ViewableEntity
    {
        public Circle(uint serialNumber) : base(serialNumber) { }

        public Point3D Center { get; set; }
        public double Radius { get; set; }
        public Vector3D Normal { get; set; }
        public double Thickness { get; set; }
        public uint LineStyle { get; set; }
        public double LineTypeScale { get; set; }
        public int Weight { get; set; }

        /// <summary>What a circle is made from.</summary>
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
            public Circle CreateEntity(IMemberManagement container)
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
                circle.Center = m_CenterPoint;
                circle.Radius = m_Radius;
                return circle;
            }
        }
    }
}
