// Stand-in for Brimeto.Vce.ForeignCad.Point.CoordinatePointData of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.ForeignCad.Point
{
    /// <summary>The data a coordinate point is made from: its name, description and position.</summary>
    public class CoordinatePointData
    {
        public string m_Name;
        public string m_Description;
        public Point3D m_Point0 = Point3D.Undefined;

        public void SetNameAndDescription(string name, string description)
        {
            m_Name = name;
            m_Description = description;
        }

        /// <summary>Adds a project point with the data to the container.</summary>
        public ISnapIn CreateEntity(IMemberManagement container)
        {
            var point = (Brimeto.Vce.Coordinates.Point)container.Add(typeof(Brimeto.Vce.Coordinates.Point));
            point.PointID = m_Name ?? string.Empty;
            point.FeatureCode = m_Description ?? string.Empty;
            point.Position = m_Point0;
            return point;
        }
    }
}
