// Stand-in for the CAD library's Teigha.Geometry.Line2d: an unbounded 2D line through two points.
using System;

namespace Teigha.Geometry
{
    [Serializable]
    public class Line2d : LinearEntity2d
    {
        public Line2d(Point2d p1, Point2d p2) : base(p1, p2) { }

        internal override bool Covers(double t, double eps) => true;
    }
}
