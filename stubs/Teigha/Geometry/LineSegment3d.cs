// Stand-in for the CAD library's Teigha.Geometry.LineSegment3d: a bounded line.
namespace Teigha.Geometry
{
    [System.Serializable]
    public class LineSegment3d : LinearEntity3d
    {
        public LineSegment3d() { }
        public LineSegment3d(Point3d p1, Point3d p2) : base(p1, p2) { }

        protected override bool Bounded => true;

        public double Length => StartPoint.DistanceTo(EndPoint);
        public Point3d MidPoint => StartPoint + (EndPoint - StartPoint) * 0.5;
    }
}
