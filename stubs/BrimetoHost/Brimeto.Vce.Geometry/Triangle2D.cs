// Stand-in for Brimeto.Vce.Geometry.Triangle2D of the host application's SDK: measures of a triangle in plan.
using System;

namespace Brimeto.Vce.Geometry
{
    public static class Triangle2D
    {
        /// <summary>The triangle's area in plan.</summary>
        public static double Area(ref Point3D a, ref Point3D b, ref Point3D c) =>
            Math.Abs((b.X - a.X) * (c.Y - a.Y) - (c.X - a.X) * (b.Y - a.Y)) / 2;

        /// <summary>Whether the point lies inside the counter-clockwise triangle a, b, c in plan (its edges included).</summary>
        public static bool IsPointInside(ref Point3D a, ref Point3D b, ref Point3D c, ref Point3D point)
        {
            var r = point;
            double Cross(Point3D p, Point3D q) => (q.X - p.X) * (r.Y - p.Y) - (q.Y - p.Y) * (r.X - p.X);
            return Cross(a, b) >= 0 && Cross(b, c) >= 0 && Cross(c, a) >= 0;
        }

        /// <summary>The circle through the three points in plan: its centre and its squared radius; false when they lie on one line.</summary>
        public static bool ComputeCircle(ref Point3D a, ref Point3D b, ref Point3D c, out Point3D centre, out double radius2)
        {
            double bx = b.X - a.X, by = b.Y - a.Y, cx = c.X - a.X, cy = c.Y - a.Y;
            double d = 2 * (bx * cy - by * cx);
            if (d == 0) { centre = Point3D.Undefined; radius2 = double.NaN; return false; }
            double b2 = bx * bx + by * by, c2 = cx * cx + cy * cy;
            double ux = (cy * b2 - by * c2) / d, uy = (bx * c2 - cx * b2) / d;
            centre = new Point3D(a.X + ux, a.Y + uy, a.Z);
            radius2 = ux * ux + uy * uy;
            return true;
        }
    }
}
