// Stand-in for Brimeto.Sdk.Interfaces.UI.PlaneBoxCursor of the host application's SDK: the box cursor drawn on a plane, here only
// its rectangle on a plane and the rectangle two diagonal points span there (members the parts call).
using System;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.Interfaces.UI
{
    public class PlaneBoxCursor
    {
        /// <summary>
        /// The rectangle on the plane whose diagonal the two points give (each first dropped onto the plane), its sides along
        /// the plane's axes (X level where the normal allows). Item1 holds it in world coordinates, Item2 in the plane's own
        /// (X, Y on the plane, Z 0). Null where the plane has no normal or a point is not set.
        /// </summary>
        public static Tuple<Rectangle, Rectangle> GetRectangleOnPlane(Plane3D plane, Point3D upperLeft, Point3D lowerRight)
        {
            Vector3D n = plane.Normal.Direction;
            if (!(n.Length > 0) || double.IsNaN(upperLeft.X) || double.IsNaN(lowerRight.X)) return null;
            Vector3D x = Vector3D.CrossProduct(Vector3D.ZAxis, n);
            x = x.Length > 1e-12 ? x.Direction : Vector3D.XAxis;
            Vector3D y = Vector3D.CrossProduct(n, x).Direction;
            Point3D o = plane.Origin;
            double u1 = Vector3D.DotProduct(upperLeft - o, x), v1 = Vector3D.DotProduct(upperLeft - o, y);
            double u2 = Vector3D.DotProduct(lowerRight - o, x), v2 = Vector3D.DotProduct(lowerRight - o, y);
            double left = System.Math.Min(u1, u2), right = System.Math.Max(u1, u2), bottom = System.Math.Min(v1, v2), top = System.Math.Max(v1, v2);
            Func<double, double, Point3D> world = (u, v) => o + x * u + y * v;
            var onPlane = new Rectangle(new Point3D(left, bottom, 0), new Point3D(left, top, 0), new Point3D(right, top, 0), new Point3D(right, bottom, 0));
            var inWorld = new Rectangle(world(left, bottom), world(left, top), world(right, top), world(right, bottom));
            return Tuple.Create(inWorld, onPlane);
        }

        /// <summary>Four corners: lower left, upper left, upper right, lower right.</summary>
        public struct Rectangle
        {
            private readonly Point3D[] corners;

            public Rectangle(Point3D lowerLeft, Point3D upperLeft, Point3D upperRight, Point3D lowerRight)
            {
                corners = new[] { lowerLeft, upperLeft, upperRight, lowerRight };
            }

            public Rectangle(Point3D[] corners)
            {
                if (corners == null || corners.Length != 4) throw new ArgumentException("A rectangle has four corners.", nameof(corners));
                this.corners = (Point3D[])corners.Clone();
            }

            public static Rectangle Undefined => default(Rectangle);

            public bool IsUndefined => corners == null;
            public Point3D[] Corners => corners == null ? new Point3D[0] : (Point3D[])corners.Clone();
            public Point3D LowerLeft => corners == null ? Point3D.Undefined : corners[0];
            public Point3D UpperLeft => corners == null ? Point3D.Undefined : corners[1];
            public Point3D UpperRight => corners == null ? Point3D.Undefined : corners[2];
            public Point3D LowerRight => corners == null ? Point3D.Undefined : corners[3];
            public double Width => IsUndefined ? 0 : (UpperRight - UpperLeft).Length;
            public double Height => IsUndefined ? 0 : (UpperLeft - LowerLeft).Length;

            /// <summary>The corner the sides start from (lower left); undefined for an undefined rectangle.</summary>
            public Point3D Origin => IsUndefined ? Point3D.Undefined : corners[0];
        }
    }
}
