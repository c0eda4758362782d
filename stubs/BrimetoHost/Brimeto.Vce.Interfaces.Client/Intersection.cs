// Stand-in for Brimeto.Vce.Interfaces.Client.Intersection of the host application's SDK: one crossing found by an Intersect call.
namespace Brimeto.Vce.Interfaces.Client
{
    public class Intersection
    {
        public Intersection(Brimeto.Vce.Geometry.Point3D point) { Point = point; }

        /// <summary>The crossing point (a field: the callers pass it by reference).</summary>
        public Brimeto.Vce.Geometry.Point3D Point;
    }
}
