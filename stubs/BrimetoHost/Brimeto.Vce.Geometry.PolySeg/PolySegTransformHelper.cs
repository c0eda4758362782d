// Stand-in for Brimeto.Vce.Geometry.PolySeg.PolySegTransformHelper of the host application's SDK: turns a 3D line into its
// vertical profile (distance along the line in plan against elevation).
using System.Linq;

namespace Brimeto.Vce.Geometry.PolySeg
{
    public static class PolySegTransformHelper
    {
        /// <summary>The profile of a 3D line: one node a vertex, at (station, elevation), the first at the line's begin station.
        /// False (and no profile) for a line of fewer than two vertices or one with a vertex of no elevation.</summary>
        public static bool Transform3DPolysegToVerticalPolyseg(PolySeg line, ref PolySeg vertical)
        {
            if (line == null || line.Count < 2 || line.Point3Ds().Any(p => double.IsNaN(p.Z)))
                return false;
            var profile = new PolySeg();
            double station = line.BeginStation;
            Point3D last = line.BeginPoint;
            foreach (Point3D node in line.Point3Ds())
            {
                Point3D p = node;
                station += Point3D.Distance2D(ref last, ref p);
                profile.Add(new Point3D(station, p.Z, 0));
                last = p;
            }
            vertical = profile;
            return true;
        }

        /// <summary>Drops the line's zero-length segments (a base line drawn back onto itself).</summary>
        public static void TrimBaseLineIfNeeded(ref PolySeg baseLine) => baseLine?.DeleteZeroLengthSegments();
    }
}
