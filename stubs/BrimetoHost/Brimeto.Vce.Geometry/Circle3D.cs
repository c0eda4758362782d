// Stand-in for Brimeto.Vce.Geometry.Circle3D of the host application's SDK: circle arithmetic in the plane.
using System;

namespace Brimeto.Vce.Geometry
{
    public static class Circle3D
    {
        /// <summary>The circle through three points: false (radius NaN, center undefined) when they lie on one line.</summary>
        public static bool CircumCenter(ref Point3D a, ref Point3D b, ref Point3D c, out double radius, out Point3D center)
        {
            double d = 2 * (a.X * (b.Y - c.Y) + b.X * (c.Y - a.Y) + c.X * (a.Y - b.Y));
            if (Math.Abs(d) < 1e-12)
            {
                radius = double.NaN; center = Point3D.Undefined;
                return false;
            }
            double a2 = a.X * a.X + a.Y * a.Y, b2 = b.X * b.X + b.Y * b.Y, c2 = c.X * c.X + c.Y * c.Y;
            double x = (a2 * (b.Y - c.Y) + b2 * (c.Y - a.Y) + c2 * (a.Y - b.Y)) / d;
            double y = (a2 * (c.X - b.X) + b2 * (a.X - c.X) + c2 * (b.X - a.X)) / d;
            center = new Point3D(x, y, a.Z);
            radius = Math.Sqrt((a.X - x) * (a.X - x) + (a.Y - y) * (a.Y - y));
            return true;
        }
    }
}
