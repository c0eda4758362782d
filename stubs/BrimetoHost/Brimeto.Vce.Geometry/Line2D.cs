// Stand-in for Brimeto.Vce.Geometry.Line2D of the host application's SDK: plane line arithmetic on points (Z is not used).
using System;

namespace Brimeto.Vce.Geometry
{
    public static class Line2D
    {
        public static double Length(ref Point3D a, ref Point3D b) => Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));

        /// <summary>Plane direction from a to b as a north azimuth (from the Y axis, clockwise), radians: the parts turn it into a bearing with Bearing.FromNorthAzimuth.</summary>
        public static double Direction(Point3D a, Point3D b) => Math.Atan2(b.X - a.X, b.Y - a.Y);

        /// <summary>Distance along the unit direction from the origin to the foot of the point; zero within the tolerance.</summary>
        public static double TAtPoint(ref Point3D origin, ref Vector3D unitDirection, ref Point3D point, double tolerance)
        {
            double t = (point.X - origin.X) * unitDirection.X + (point.Y - origin.Y) * unitDirection.Y;
            return Math.Abs(t) <= tolerance ? 0 : t;
        }

        /// <summary>Squared distance from the point to the line through the origin along the unit direction.</summary>
        public static double Distance2ToPoint(ref Point3D origin, ref Vector3D unitDirection, ref Point3D point)
        {
            double cross = (point.X - origin.X) * unitDirection.Y - (point.Y - origin.Y) * unitDirection.X;
            return cross * cross;
        }

        /// <summary>Whether the point lies within the tolerance of the line through a and b: t along a to b, the foot of the
        /// point on the line (undefined when it lies off the line or a and b coincide) and its distance from it.</summary>
        public static bool IsThruPoint(ref Point3D a, ref Point3D b, ref Point3D point, out double t, out Point3D projection, out double distance, double tolerance)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, l2 = dx * dx + dy * dy;
            if (l2 == 0)
            {
                t = 0; projection = Point3D.Undefined; distance = Length(ref a, ref point);
                return false;
            }
            t = ((point.X - a.X) * dx + (point.Y - a.Y) * dy) / l2;
            var foot = new Point3D(a.X + t * dx, a.Y + t * dy, point.Z);
            distance = Length(ref foot, ref point);
            bool on = distance <= tolerance;
            projection = on ? foot : Point3D.Undefined;
            return on;
        }
    
        /// <summary>The side of the directed line from a to b the point lies on (None on the line).</summary>
        public static Side SideOfPoint(Point3D a, Point3D b, Point3D point)
        {
            double cross = (b.X - a.X) * (point.Y - a.Y) - (b.Y - a.Y) * (point.X - a.X);
            return cross > 0 ? Side.Left : cross < 0 ? Side.Right : Side.None;
        }

        public static Side SideOfPoint(ref Point3D a, ref Point3D b, ref Point3D point) => SideOfPoint(a, b, point);

        /// <summary>The point the distance away from a point along a plane angle (counter-clockwise from the X axis, radians); the height is kept.</summary>
        public static void Traverse(Point3D from, double angle, double distance, out Point3D to)
        {
            to = new Point3D(from.X + distance * Math.Cos(angle), from.Y + distance * Math.Sin(angle), from.Z);
        }

        /// <summary>The squared distance of the point from the line through a and b, and the side of that line it lies on (Left: counter-clockwise); within tolerance it is on the line.</summary>
        public static void Distance2ToPoint(ref Point3D a, ref Point3D b, ref Point3D point, out double distance2, out Side side, double tolerance)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y;
            double len = Math.Sqrt(dx * dx + dy * dy);
            double cross = len == 0.0 ? 0.0 : (dx * (point.Y - a.Y) - dy * (point.X - a.X)) / len;
            distance2 = cross * cross;
            side = Math.Abs(cross) <= tolerance ? Side.OnTop : (cross > 0 ? Side.Left : Side.Right);
        }

        /// <summary>The squared plan distance between two points.</summary>
        public static double Length2(ref Point3D a, ref Point3D b) => (b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y);

        /// <summary>The plan direction from a to b, as a unit vector (zero when they coincide in plan).</summary>
        public static void Inverse(ref Point3D a, ref Point3D b, out Vector3D direction)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, length = Math.Sqrt(dx * dx + dy * dy);
            direction = length == 0.0 ? new Vector3D(0.0, 0.0) : new Vector3D(dx / length, dy / length);
        }
    

        /// <summary>The side of the line through the point along the direction that the other point lies on (None on the line).</summary>
        public static Side SideOfPoint(ref Point3D origin, ref Vector3D direction, ref Point3D point)
        {
            double cross = direction.X * (point.Y - origin.Y) - direction.Y * (point.X - origin.X);
            return cross > 0 ? Side.Left : cross < 0 ? Side.Right : Side.None;
        }

        /// <summary>The plan distance between two points.</summary>
        public static double Length(Point3D a, Point3D b) => Length(ref a, ref b);

        /// <summary>The foot of the point on the line through a and b (t along a to b); true when it falls between them.</summary>
        public static bool IsThruPoint(ref Point3D a, ref Point3D b, ref Point3D point, out double t, out Point3D projection)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, l2 = dx * dx + dy * dy;
            if (l2 == 0)
            {
                t = 0; projection = Point3D.Undefined;
                return false;
            }
            t = ((point.X - a.X) * dx + (point.Y - a.Y) * dy) / l2;
            projection = new Point3D(a.X + t * dx, a.Y + t * dy, point.Z);
            return t >= 0 && t <= 1;
        }

        /// <summary>Where two infinite lines (point and direction each) cross in plan: nu and nv along the first and
        /// second direction; false for parallel lines.</summary>
        public static bool IntersectInfiniteLine(ref Point3D p0, ref Vector3D v0, ref Point3D p1, ref Vector3D v1, out double nu, out double nv, out Point3D intersection)
        {
            double den = v0.X * v1.Y - v0.Y * v1.X;
            if (den == 0)
            {
                nu = nv = double.NaN; intersection = Point3D.Undefined;
                return false;
            }
            double dx = p1.X - p0.X, dy = p1.Y - p0.Y;
            nu = (dx * v1.Y - dy * v1.X) / den;
            nv = (dx * v0.Y - dy * v0.X) / den;
            intersection = new Point3D(p0.X + nu * v0.X, p0.Y + nu * v0.Y, p0.Z);
            return true;
        }

        /// <summary>Where the foot of the point lies on the line from start to end, as a part of its length (0 at start, 1 at end);
        /// zero within the tolerance of the start, and zero where start and end coincide.</summary>
        public static double TAtPoint(ref Point3D start, ref Point3D end, ref Point3D point, double tolerance)
        {
            double dx = end.X - start.X, dy = end.Y - start.Y, length2 = dx * dx + dy * dy;
            if (length2 == 0) return 0;
            double t = ((point.X - start.X) * dx + (point.Y - start.Y) * dy) / length2;
            return Math.Abs(t) * Math.Sqrt(length2) <= tolerance ? 0 : t;
        }

        /// <summary>The plan distance from a to b, with the unit direction from a to b.</summary>
        public static double Inverse(Point3D a, Point3D b, out Vector3D direction)
        {
            Inverse(ref a, ref b, out direction);
            return Length(ref a, ref b);
        }

        /// <summary>The point the distance from the start along the unit direction (the start's height kept).</summary>
        public static void Traverse(Point3D from, Vector3D direction, double distance, out Point3D to)
            => to = new Point3D(from.X + direction.X * distance, from.Y + direction.Y * distance, from.Z);

        /// <summary>Squared distance from the point to the line through the origin along the unit direction.</summary>
        public static double Distance2ToPoint(Point3D origin, Vector3D unitDirection, Point3D point)
            => Distance2ToPoint(ref origin, ref unitDirection, ref point);

        /// <summary>The names callers give the sides SideOfPoint answers.</summary>
        public static class Loc
        {
            public const Side LEFT = Side.Left;
            public const Side RIGHT = Side.Right;
            public const Side ON = Side.None;
        }

        /// <summary>Whether the segments from start0 to end0 and from start1 to end1 cross in plan (ends included); the crossing
        /// point goes into the intersections.</summary>
        public static bool IntersectLine(ref Point3D start0, ref Point3D end0, ref Point3D start1, ref Point3D end1, Brimeto.Vce.Interfaces.Client.Intersections intersections)
        {
            double dx0 = end0.X - start0.X, dy0 = end0.Y - start0.Y, dx1 = end1.X - start1.X, dy1 = end1.Y - start1.Y;
            double den = dx0 * dy1 - dy0 * dx1;
            if (den == 0) return false;
            double ex = start1.X - start0.X, ey = start1.Y - start0.Y;
            double t = (ex * dy1 - ey * dx1) / den, u = (ex * dy0 - ey * dx0) / den;
            const double eps = 1e-12;
            if (t < -eps || t > 1 + eps || u < -eps || u > 1 + eps) return false;
            intersections?.AddPoint(new Point3D(start0.X + t * dx0, start0.Y + t * dy0, start0.Z + t * (end0.Z - start0.Z)));
            return true;
        }
        /// <summary>The square of the point's offset from the line through a and b, times the factor (0 when a and b coincide).</summary>
        public static double Offset2ToPoint(ref Point3D a, ref Point3D b, ref Point3D point, double factor)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, length2 = dx * dx + dy * dy;
            if (length2 == 0) return 0;
            double cross = (point.X - a.X) * dy - (point.Y - a.Y) * dx;
            return cross * cross / length2 * factor;
        }
}
}
