using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;

namespace GcCore.Geometries
{
    /// <summary>
    /// Arc in the XY plane from its centre, radius and start and end angles (counter-clockwise).
    /// </summary>
    public class CustomArc : Arc
    {
        public CustomArc(Point3d center, double radius, double startAngle, double endAngle)
            : base(center, Vector3d.ZAxis, radius, startAngle, endAngle)
        {
        }
    }
}
