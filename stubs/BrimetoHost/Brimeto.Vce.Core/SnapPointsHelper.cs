// Stand-in for Brimeto.Vce.Core.SnapPointsHelper of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;
using PolySegLine = Brimeto.Vce.Geometry.PolySeg.PolySeg;

namespace Brimeto.Vce.Core
{
    /// <summary>Snap points of lines: their nodes, segment midpoints and the nearest point.</summary>
    public static class SnapPointsHelper
    {
        public static Point3D[] GetSnapPoints(PolySegLine line, SnapMode mode, Point3D pickPoint, Point3D lastPoint)
            => GetSnapPoints(line, null, false, mode, pickPoint, lastPoint);

        public static Point3D[] GetSnapPoints(PolySegLine horizontal, PolySegLine vertical, bool showVpiMarkers, SnapMode mode, Point3D pickPoint, Point3D lastPoint)
        {
            var result = new List<Point3D>();
            if (horizontal == null) return result.ToArray();
            var points = horizontal.ToPoint3DArray();
            if ((mode & SnapMode.End) != 0) result.AddRange(points);
            if ((mode & SnapMode.Mid) != 0) for (int i = 1; i < points.Length; i++) result.Add(Point3D.MidPoint(points[i - 1], points[i]));
            if ((mode & SnapMode.Nearest) != 0 && horizontal.FindPointFromPoint(pickPoint, out var nearest, out _)) result.Add(nearest);
            if ((mode & SnapMode.VPI) != 0 && showVpiMarkers && vertical != null) result.AddRange(vertical.ToPoint3DArray());
            return result.ToArray();
        }
    }
}
