// Stand-in for Brimeto.Vce.Geometry.Plane3D of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Geometry
{
    /// <summary>A plane through a point with a normal.</summary>
    public struct Plane3D
    {
        public Vector3D Normal;
        public Point3D Origin;

        public Plane3D(ref Vector3D normal, ref Point3D origin) { Normal = normal; Origin = origin; }
        public Plane3D(Vector3D normal, Point3D origin) { Normal = normal; Origin = origin; }

        public double SignedDistance(Point3D p) => Vector3D.DotProduct(Normal.Direction, p - Origin);

        /// <summary>Intersects the infinite line through p1 and p2 with the plane.</summary>
        public bool IntersectLine(ref Point3D p1, ref Point3D p2, out double t, out bool withinSegment, out PrimitiveLocation location)
        {
            location = default;
            Vector3D d = p2 - p1;
            double den = Vector3D.DotProduct(Normal, d);
            t = 0; withinSegment = false;
            if (Math.Abs(den) < 1e-12) return false;
            t = Vector3D.DotProduct(Normal, Origin - p1) / den;
            withinSegment = t >= 0 && t <= 1;
            location.point = p1 + d * t;
            location.parameter = t;
            return true;
        }

        /// <summary>The plane through three points (its normal pointing up where it is not vertical).</summary>
        public Plane3D(ref Point3D p1, ref Point3D p2, ref Point3D p3)
        {
            var n = Vector3D.CrossProduct(p2 - p1, p3 - p1);
            if (n.Z < 0) n = -n;
            Normal = n.Direction;
            Origin = p1;
        }

        /// <summary>The tangent of the plane's steepest descent (rise over run); infinite for a vertical plane.</summary>
        public double Slope => Normal.Z == 0 ? double.PositiveInfinity : Math.Sqrt(Normal.X * Normal.X + Normal.Y * Normal.Y) / Math.Abs(Normal.Z);

        /// <summary>
        /// Plane coordinates to world coordinates for the plane through the origin with the given normal: its rows
        /// are the plane's X and Y axes and the normal (X level where the normal allows).
        /// </summary>
        public static Matrix4D GetTransformMatrix(Vector3D normal)
        {
            Vector3D z = normal.Direction;
            Vector3D x = Vector3D.CrossProduct(Vector3D.ZAxis, z);
            if (!(x.Length > 1e-12)) x = Vector3D.XAxis;
            x = x.Direction;
            Vector3D y = Vector3D.CrossProduct(z, x).Direction;
            return new Matrix4D(x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1);
        }

        public Vector3D normal => Normal;

        /// <summary>No plane: its normal is not a number.</summary>
        public static Plane3D Invalid => new Plane3D(new Vector3D(double.NaN, double.NaN, double.NaN), Point3D.Undefined);

        /// <summary>Whether the plane has a usable normal (finite, not zero).</summary>
        public bool IsValid => !double.IsNaN(Normal.X + Normal.Y + Normal.Z) && !double.IsInfinity(Normal.X + Normal.Y + Normal.Z) && Normal.Length > 0;

        /// <summary>The squared distance of the point from the plane, and the side it lies on (left: the side the normal points to; Center within 1e-9).</summary>
        public void Distance2ToPoint(ref Point3D point, out double distance2, out Side side)
        {
            double distance = SignedDistance(point);
            distance2 = distance * distance;
            side = Math.Abs(distance) < 1e-9 ? Side.Center : distance > 0 ? Side.Left : Side.Right;
        }

        /// <summary>The constant of the plane's equation n . p + d = 0 (n the unit normal).</summary>
        public double d => -Vector3D.DotProduct(Normal.Direction, Origin - new Point3D(0, 0, 0));
    

        /// <summary>The plane through the points (the first three not on one line); Invalid where there are none such.</summary>
        public static Plane3D Construct(System.Collections.Generic.IReadOnlyList<Point3D> points)
        {
            if (points == null) return Invalid;
            for (int i = 0; i < points.Count; i++)
                for (int j = i + 1; j < points.Count; j++)
                    for (int k = j + 1; k < points.Count; k++)
                    {
                        Vector3D n = Vector3D.CrossProduct(points[j] - points[i], points[k] - points[i]);
                        if (n.Length > 1e-12) return new Plane3D(n.Direction, points[i]);
                    }
            return Invalid;
        }

        /// <summary>The foot of the perpendicular from the point to the plane; undefined where the plane is not valid.</summary>
        public static Point3D IntersectWithRayPerpendicular(Plane3D plane, Point3D point)
        {
            if (!plane.IsValid) return Point3D.Undefined;
            Vector3D n = plane.Normal.Direction;
            return point - n * Vector3D.DotProduct(n, point - plane.Origin);
        }

        /// <summary>Plane coordinates to world coordinates for the plane with the given normal through the origin given.</summary>
        public static Matrix4D GetTransformMatrix(Vector3D normal, Point3D origin)
        {
            Matrix4D m = GetTransformMatrix(normal);
            return new Matrix4D(m[0, 0], m[0, 1], m[0, 2], 0, m[1, 0], m[1, 1], m[1, 2], 0, m[2, 0], m[2, 1], m[2, 2], 0, origin.X, origin.Y, origin.Z, 1);
        }

        /// <summary>The plane's height at the point's plan position (NaN for a vertical plane).</summary>
        public double ElevationOfPoint(ref Point3D point)
        {
            if (Normal.Z == 0) return double.NaN;
            return Origin.Z - (Normal.X * (point.X - Origin.X) + Normal.Y * (point.Y - Origin.Y)) / Normal.Z;
        }

        /// <summary>The plane n . p + d = 0 (n made length one); no point of it where d is not a number.</summary>
        public Plane3D(ref Vector3D normal, double d)
        {
            Normal = normal;
            double length = normal.Length;
            Origin = double.IsNaN(d) || !(length > 0) ? Point3D.Undefined : new Point3D(0, 0, 0) + normal * (-d / (length * length));
        }

        /// <summary>The plane through the point spanned by the two directions.</summary>
        public Plane3D(ref Point3D origin, ref Vector3D first, ref Vector3D second)
        {
            Normal = Vector3D.CrossProduct(first, second).Direction;
            Origin = origin;
        }
}
}
