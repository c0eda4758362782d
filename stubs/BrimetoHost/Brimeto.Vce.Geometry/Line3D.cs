// Stand-in for Brimeto.Vce.Geometry.Line3D of the host application's SDK: 3D line helpers.
using System;

namespace Brimeto.Vce.Geometry
{
    public static class Line3D
    {
        public static double Length(ref Point3D from, ref Point3D to) => new Vector3D(from, to).Length;

        /// <summary>The parameter of the point's foot on the line start + t * direction.</summary>
        public static double TAtPoint(ref Point3D start, ref Vector3D direction, ref Point3D point)
        {
            double length2 = direction.X * direction.X + direction.Y * direction.Y + direction.Z * direction.Z;
            if (!(length2 > 0)) return 0.0;
            return ((point.X - start.X) * direction.X + (point.Y - start.Y) * direction.Y + (point.Z - start.Z) * direction.Z) / length2;
        }

        /// <summary>The foot of the perpendicular from the point onto the line through from and to.</summary>
        public static void ProjectPointOnLine(ref Point3D from, ref Point3D to, ref Point3D point, out Point3D foot)
        {
            var direction = new Vector3D(from, to);
            double t = TAtPoint(ref from, ref direction, ref point);
            foot = new Point3D(from.X + t * direction.X, from.Y + t * direction.Y, from.Z + t * direction.Z);
        }

        /// <summary>The parameter t of the point's foot on the line from a to b (0 at a, 1 at b, not clamped) and the point's squared
        /// distance from that foot.</summary>
        public static void Distance2ToPoint(ref Point3D a, ref Point3D b, ref Point3D point, out double t, out double distance2)
        {
            var direction = new Vector3D(a, b);
            t = TAtPoint(ref a, ref direction, ref point);
            double dx = a.X + t * direction.X - point.X, dy = a.Y + t * direction.Y - point.Y, dz = a.Z + t * direction.Z - point.Z;
            distance2 = dx * dx + dy * dy + dz * dz;
        }

        /// <summary>The point start + t * direction.</summary>
        public static void Traverse(ref Point3D start, ref Vector3D direction, double t, out Point3D point)
        {
            point = new Point3D(start.X + t * direction.X, start.Y + t * direction.Y, start.Z + t * direction.Z);
        }
    }
}
