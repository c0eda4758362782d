// Stand-in for Brimeto.Vce.Alignment.Tunnel.AsBuiltHelper.TunnelAsBuiltCalculator of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;

namespace Brimeto.Vce.Alignment.Tunnel.AsBuiltHelper
{
    /// <summary>Tunnel frames along an alignment.</summary>
    public static class TunnelAsBuiltCalculator
    {
        /// <summary>
        /// The transform from world coordinates to the tunnel's frame at a station: origin on the alignment at the
        /// station (height from the vertical alignment, whose points are station/elevation pairs in X/Y), X the offset
        /// to the right of the direction of travel, Y up, Z along the alignment. Profiles applied perpendicular tilt
        /// the frame with the grade; otherwise Z stays level and Y plumb. False where the station is off the alignment.
        /// </summary>
        public static bool CreateWorldToTunnelMatrix(PolySeg horizontal, PolySeg vertical, double station, bool perpendicular, out Matrix4D matrix)
        {
            matrix = null;
            if (horizontal == null || horizontal.Count < 2 || !horizontal.FindPointFromStation(station, out var origin))
                return false;

            double length = horizontal.Length();
            double h = Math.Min(0.01, length / 2);
            double s0 = Math.Max(0, station - h), s1 = Math.Min(length, station + h);
            if (!horizontal.FindPointFromStation(s0, out var p0) || !horizontal.FindPointFromStation(s1, out var p1))
                return false;
            double tx = p1.X - p0.X, ty = p1.Y - p0.Y, tl = Math.Sqrt(tx * tx + ty * ty);
            if (tl == 0) return false;
            tx /= tl; ty /= tl;

            double z0 = double.IsNaN(origin.Z) ? 0 : origin.Z, grade = 0;
            if (vertical != null && vertical.Count > 0)
            {
                if (!Elevation(vertical, station, out z0, out grade)) return false;
            }

            // Along (Z), offset (X, right of the direction in plan), up (Y = X cross Z).
            double ax = tx, ay = ty, az = perpendicular ? grade : 0;
            double al = Math.Sqrt(ax * ax + ay * ay + az * az);
            ax /= al; ay /= al; az /= al;
            double ox = ty, oy = -tx, oz = 0;
            double ux = oy * az - oz * ay, uy = oz * ax - ox * az, uz = ox * ay - oy * ax;

            double cx = origin.X, cy = origin.Y, cz = z0;
            matrix = new Matrix4D(
                ox, ux, ax, 0,
                oy, uy, ay, 0,
                oz, uz, az, 0,
                -(cx * ox + cy * oy + cz * oz), -(cx * ux + cy * uy + cz * uz), -(cx * ax + cy * ay + cz * az), 1);
            return true;
        }

        /// <summary>Elevation and grade of a vertical alignment (station in X, elevation in Y) at a station.</summary>
        private static bool Elevation(PolySeg vertical, double station, out double elevation, out double grade)
        {
            var points = vertical.ToPoint3DArray();
            elevation = double.NaN;
            grade = 0;
            if (points.Length == 1)
            {
                elevation = points[0].Y;
                return Math.Abs(points[0].X - station) < 1e-9;
            }
            for (int i = 1; i < points.Length; i++)
            {
                var a = points[i - 1];
                var b = points[i];
                if (station < a.X - 1e-9 || station > b.X + 1e-9 || b.X == a.X) continue;
                grade = (b.Y - a.Y) / (b.X - a.X);
                elevation = a.Y + grade * (station - a.X);
                return true;
            }
            return false;
        }

        /// <summary>The plan area the outline encloses (its points in order; the last joins the first).</summary>
        public static double ComputeFigureArea(System.Collections.Generic.List<Point3D> outline)
        {
            double twice = 0;
            for (int i = 0; i < outline.Count; i++)
            {
                var a = outline[i];
                var b = outline[(i + 1) % outline.Count];
                twice += a.X * b.Y - b.X * a.Y;
            }
            return Math.Abs(twice) / 2;
        }
    }
}
