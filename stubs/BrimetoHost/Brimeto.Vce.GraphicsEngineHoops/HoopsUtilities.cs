// Stand-in for Brimeto.Vce.GraphicsEngineHoops.HoopsUtilities of the host application's graphics engine: the world limits of
// a view (the box round the points it shows) and the rectangle a plane cuts from them (members the parts call).
using System;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.GraphicsEngineHoops
{
    public static class HoopsUtilities
    {
        /// <summary>The lowest and highest corners of the box round the points the view shows; null where it shows none.</summary>
        public static Point3D[] GetWorldLimits(Brimeto.Vce.UI.Controls.HoopsViewBase view)
        {
            HoopsViewCache cache = (view as Brimeto.Vce.UI.HoopsControls.HoopsPlanView)?.ViewCache
                                   ?? (view as Brimeto.Vce.UI.HoopsControls.Hoops3dView)?.ViewCache;
            var points = cache?.VisibleCloud?.Points;
            if (points == null || points.Count == 0) return null;
            return new[]
            {
                new Point3D(points.Min(p => p.X), points.Min(p => p.Y), points.Min(p => p.Z)),
                new Point3D(points.Max(p => p.X), points.Max(p => p.Y), points.Max(p => p.Z)),
            };
        }

        /// <summary>
        /// The rectangle on the plane that holds the world limits dropped onto it, its sides along the plane's axes (X level
        /// where the normal allows): lower left, upper left, upper right, lower right. Null where there are no limits or the
        /// plane is not valid.
        /// </summary>
        public static Point3D[] IntersectPlaneWithLimitsFromViewAngle(Plane3D plane, Point3D[] limits, Brimeto.Vce.UI.Controls.HoopsViewBase view)
        {
            if (limits == null || limits.Length < 2 || !plane.IsValid) return null;
            Vector3D n = plane.Normal.Direction;
            Vector3D x = Vector3D.CrossProduct(Vector3D.ZAxis, n);
            x = x.Length > 1e-12 ? x.Direction : Vector3D.XAxis;
            Vector3D y = Vector3D.CrossProduct(n, x).Direction;
            Point3D o = plane.Origin, lo = limits[0], hi = limits[1];
            double minU = double.MaxValue, maxU = double.MinValue, minV = double.MaxValue, maxV = double.MinValue;
            for (int i = 0; i < 8; i++)
            {
                var corner = new Point3D((i & 1) == 0 ? lo.X : hi.X, (i & 2) == 0 ? lo.Y : hi.Y, (i & 4) == 0 ? lo.Z : hi.Z);
                double u = Vector3D.DotProduct(corner - o, x), v = Vector3D.DotProduct(corner - o, y);
                minU = Math.Min(minU, u); maxU = Math.Max(maxU, u); minV = Math.Min(minV, v); maxV = Math.Max(maxV, v);
            }
            Func<double, double, Point3D> world = (u, v) => o + x * u + y * v;
            return new[] { world(minU, minV), world(minU, maxV), world(maxU, maxV), world(maxU, minV) };
        }
    }
}
