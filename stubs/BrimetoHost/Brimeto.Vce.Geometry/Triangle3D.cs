// Stand-in for Brimeto.Vce.Geometry.Triangle3D of the host application's SDK: measures of a triangle in space.
using System;

namespace Brimeto.Vce.Geometry
{
    public static class Triangle3D
    {
        /// <summary>The triangle's centre of mass (the mean of its corners).</summary>
        public static Point3D Centroid(ref Point3D a, ref Point3D b, ref Point3D c) =>
            new Point3D((a.X + b.X + c.X) / 3, (a.Y + b.Y + c.Y) / 3, (a.Z + b.Z + c.Z) / 3);

        /// <summary>The triangle's area in plan and on its own plane.</summary>
        public static void Area(ref Point3D a, ref Point3D b, ref Point3D c, out double planArea, out double surfaceArea)
        {
            double ux = b.X - a.X, uy = b.Y - a.Y, uz = b.Z - a.Z;
            double vx = c.X - a.X, vy = c.Y - a.Y, vz = c.Z - a.Z;
            double nx = uy * vz - uz * vy, ny = uz * vx - ux * vz, nz = ux * vy - uy * vx;
            planArea = Math.Abs(nz) / 2;
            surfaceArea = Math.Sqrt(nx * nx + ny * ny + nz * nz) / 2;
        }
    }
}
