// Stand-in for Brimeto.Vce.Geometry.Polygon3D of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;

namespace Brimeto.Vce.Geometry
{
    public static class Polygon3D
    {
        /// <summary>The least-squares plane through the points (z = a·x + b·y + c about their centroid); fails where the
        /// points are fewer than three or lie on a line in plan.</summary>
        public static void FormBestFitPlane(Point3D[] points, int count, out Point3D centroid, out Plane3D plane, out bool success)
        {
            centroid = Point3D.Undefined;
            plane = default(Plane3D);
            success = false;
            if (points == null || count < 3)
                return;
            double cx = 0, cy = 0, cz = 0;
            for (int i = 0; i < count; i++) { cx += points[i].X; cy += points[i].Y; cz += points[i].Z; }
            cx /= count; cy /= count; cz /= count;
            double sxx = 0, syy = 0, sxy = 0, sxz = 0, syz = 0;
            for (int i = 0; i < count; i++)
            {
                double dx = points[i].X - cx, dy = points[i].Y - cy, dz = points[i].Z - cz;
                sxx += dx * dx; syy += dy * dy; sxy += dx * dy; sxz += dx * dz; syz += dy * dz;
            }
            double det = sxx * syy - sxy * sxy;
            if (Math.Abs(det) < 1e-12)
                return;
            double a = (sxz * syy - syz * sxy) / det;
            double b = (syz * sxx - sxz * sxy) / det;
            centroid = new Point3D(cx, cy, cz);
            double length = Math.Sqrt(a * a + b * b + 1);
            plane = new Plane3D(new Vector3D(-a / length, -b / length, 1 / length), centroid);
            success = true;
        }
    }
}
