// Stand-in for the CAD library's Teigha.Geometry.LineSegment2d: a bounded 2D line segment.
using System;

namespace Teigha.Geometry
{
    [Serializable]
    public class LineSegment2d : LinearEntity2d
    {
        public LineSegment2d(Point2d p1, Point2d p2) : base(p1, p2) { }

        internal override bool Covers(double t, double eps) => t >= -eps && t <= 1 + eps;

        public double Length => StartPoint.DistanceTo(EndPoint);
    }
}
