// Stand-in for the CAD library's Teigha.Geometry.Ray2d: a 2D ray from a point through another.
using System;

namespace Teigha.Geometry
{
    [Serializable]
    public class Ray2d : LinearEntity2d
    {
        public Ray2d(Point2d origin, Point2d through) : base(origin, through) { }

        internal override bool Covers(double t, double eps) => t >= -eps;
    }
}
