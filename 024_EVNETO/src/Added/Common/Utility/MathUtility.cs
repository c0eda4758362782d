using System;
using System.Collections.Generic;
using Itjp.Ijcad.Geometry;

namespace EVNETO.Common.Utility
{
    /// <summary>
    /// Numeric comparisons with tolerances and plane geometry used throughout the drawing code.
    /// </summary>
    public static class MathUtility
    {
        /// <summary>Tolerance for coordinates (drawing units).</summary>
        public const double PointTolerance = 1.0e-6;

        /// <summary>Tolerance for lengths, angles and other vector quantities.</summary>
        public const double VectorTolerance = 1.0e-9;

        public static bool IsEqualReal(this double a, double b, double tolerance = PointTolerance)
        {
            return Math.Abs(a - b) <= tolerance;
        }

        public static bool IsEqualRealPoint(double a, double b)
        {
            return IsEqualReal(a, b, PointTolerance);
        }

        public static bool IsEqualRealVector(double a, double b)
        {
            return IsEqualReal(a, b, VectorTolerance);
        }

        public static bool IsEqualPoint3d(this Point3d a, Point3d b, double tolerance = PointTolerance)
        {
            return a.DistanceTo(b) <= tolerance;
        }

        /// <summary>True for a vector along X (no Y part).</summary>
        public static bool IsHorizontal(Vector3d vec)
        {
            return IsEqualRealVector(vec.Y, 0) && !IsEqualRealVector(vec.X, 0);
        }

        /// <summary>True for a vector neither along X nor along Y.</summary>
        public static bool IsOblique(Vector3d vec)
        {
            return !IsEqualRealVector(vec.X, 0) && !IsEqualRealVector(vec.Y, 0);
        }

        /// <summary>True for an angle (radians) of 0 or 180 degrees.</summary>
        public static bool IsHorizontalAngle(this double angle)
        {
            double a = Math.Abs(Math.IEEERemainder(angle, Math.PI));
            return a <= 1.0e-6;
        }

        /// <summary>The value of a numeric box as a double.</summary>
        public static double ToDouble(this decimal value)
        {
            return (double)value;
        }

        /// <summary>The point moved by the offsets.</summary>
        public static Point3d Move(this Point3d pt, double dx, double dy, double dz)
        {
            return new Point3d(pt.X + dx, pt.Y + dy, pt.Z + dz);
        }

        public static double DegreeToRadian(double degree)
        {
            return degree * Math.PI / 180.0;
        }

        public static double RadianToDegree(double radian)
        {
            return radian * 180.0 / Math.PI;
        }

        /// <summary>The value for a numeric box, rounded to the decimals a decimal holds.</summary>
        public static decimal ToDecimal(double value)
        {
            if (double.IsNaN(value) || double.IsInfinity(value))
            {
                return 0m;
            }
            return Convert.ToDecimal(Math.Round(value, 10));
        }

        /// <summary>True when the two boxes overlap in the plane (touching counts).</summary>
        public static bool IntersectWith(Extents3d a, Extents3d b)
        {
            return a.MinPoint.X <= b.MaxPoint.X + PointTolerance && b.MinPoint.X <= a.MaxPoint.X + PointTolerance
                && a.MinPoint.Y <= b.MaxPoint.Y + PointTolerance && b.MinPoint.Y <= a.MaxPoint.Y + PointTolerance;
        }

        /// <summary>True when the point lies in the box in the plane (on the edge counts).</summary>
        public static bool IsPointInside(Extents3d ext, Point3d pt)
        {
            return ext.MinPoint.X - PointTolerance <= pt.X && pt.X <= ext.MaxPoint.X + PointTolerance
                && ext.MinPoint.Y - PointTolerance <= pt.Y && pt.Y <= ext.MaxPoint.Y + PointTolerance;
        }

        /// <summary>The four corners of the box in the plane of its lower Z.</summary>
        public static List<Point3d> PointsOfExtents3d(Extents3d ext)
        {
            double z = ext.MinPoint.Z;
            return new List<Point3d>
            {
                new Point3d(ext.MinPoint.X, ext.MinPoint.Y, z),
                new Point3d(ext.MaxPoint.X, ext.MinPoint.Y, z),
                new Point3d(ext.MaxPoint.X, ext.MaxPoint.Y, z),
                new Point3d(ext.MinPoint.X, ext.MaxPoint.Y, z),
            };
        }

        /// <summary>
        /// Whether the point lies inside the polygon (even-odd rule, in the plane); a point on an
        /// edge counts as inside.
        /// </summary>
        public static bool IsPointInPolygon(Point3d pt, IList<Point3d> polygon)
        {
            int n = polygon.Count;
            if (n < 3)
            {
                return false;
            }
            bool inside = false;
            for (int i = 0, j = n - 1; i < n; j = i++)
            {
                var a = polygon[i];
                var b = polygon[j];
                if (new LineSegment3d(new Point3d(a.X, a.Y, 0), new Point3d(b.X, b.Y, 0)).GetClosestPointTo(new Point3d(pt.X, pt.Y, 0)).Point.DistanceTo(new Point3d(pt.X, pt.Y, 0)) <= PointTolerance)
                {
                    return true;
                }
                if ((a.Y > pt.Y) != (b.Y > pt.Y) && pt.X < (b.X - a.X) * (pt.Y - a.Y) / (b.Y - a.Y) + a.X)
                {
                    inside = !inside;
                }
            }
            return inside;
        }
    }
}
