// Stand-in for Brimeto.Vce.ForeignCad.Point of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.ForeignCad
{
    /// <summary>A CAD point.</summary>
    public class Point : ViewEntityWithExtrusion
    {
        public Point(uint serialNumber) : base(serialNumber) { }

        public Point3D Point0 { get; set; }

        /// <summary>What the point's description says.</summary>
        public string PointDescription { get; set; }

        /// <summary>What a CAD point is made from (an importer gathers it).</summary>
        public class CoordinatePointData
        {
            public Point3D m_Point0;
            public uint m_Layer;
            public bool m_Visible;
            public System.Drawing.Color m_Color = System.Drawing.Color.White;
            private string name;
            private string description;

            public void SetNameAndDescription(string name, string description)
            {
                this.name = name;
                this.description = description;
            }

            /// <summary>Makes the point in the container.</summary>
            public Point CreateEntity(Brimeto.Vce.Interfaces.SnapIn.IMemberManagement container)
            {
                var point = (Point)((Brimeto.Vce.Core.Components.EntityContainerBase)container).Add(typeof(Point));
                if (name != null)
                    point.Name = name;
                point.PointDescription = description;
                point.Point0 = m_Point0;
                point.Layer = m_Layer;
                point.Visible = m_Visible;
                point.Color = m_Color;
                return point;
            }
        }
    }
}
