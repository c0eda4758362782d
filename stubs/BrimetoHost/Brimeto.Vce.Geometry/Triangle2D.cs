// Stand-in for Brimeto.Vce.Geometry.Triangle2D of the host application's SDK: measures of a triangle in plan.
using System;

namespace Brimeto.Vce.Geometry
{
    public static class Triangle2D
    {
        /// <summary>The triangle's area in plan.</summary>
        public static double Area(ref Point3D a, ref Point3D b, ref Point3D c) =>
            Math.Abs((b.X - a.X) * (c.Y - a.Y) - (c.X - a.X) * (b.Y - a.Y)) / 2;
    }
}
