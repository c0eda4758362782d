// Stand-in for the CAD library's Teigha.Geometry.Line3d: an unbounded line.
namespace Teigha.Geometry
{
    [System.Serializable]
    public class Line3d : LinearEntity3d
    {
        public Line3d() { }
        public Line3d(Point3d p1, Point3d p2) : base(p1, p2) { }
        public Line3d(Point3d p, Vector3d direction) : base(p, p + direction) { }

        protected override bool Bounded => false;
    }
}
