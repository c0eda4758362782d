using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;

namespace GcCore.Geometries
{
    /// <summary>
    /// Circle from its centre, normal and radius.
    /// </summary>
    public class CustomCircle : Circle
    {
        public CustomCircle(Point3d center, Vector3d normal, double radius)
            : base(center, normal, radius)
        {
        }
    }
}
