/*
 * Tests whether a point lies inside a polygon and whether a polygon overlaps an axis-aligned
 * rectangle, with the polygon given as parallel X and Y arrays. The rectangle test tries three
 * cases in turn: a polygon vertex inside the rectangle, a polygon edge crossing a rectangle side,
 * and the rectangle's centre inside the polygon.
 */
namespace Brimeto.MGISSDK.Geometries
{
    /// <summary>
    /// Plane tests between polygons, points and rectangles.
    /// </summary>
    internal static class GeometryUtils
    {
        /// <summary>
        /// Even-odd rule; the ring is closed implicitly from the last vertex to the first.
        /// </summary>
        public static bool IsPointInsidePolygon(double[] x, double[] y, double pointX, double pointY)
        {
            bool inside = false;
            // j trails i by one vertex and starts at the last index, so the first edge checked
            // runs from the last vertex to the first.
            for (int i = 0, j = x.Length - 1; i < x.Length; j = i++)
            {
                // An edge counts only when it straddles pointY, which also keeps y[j] - y[i] from
                // being zero. For the square (0,0),(2,0),(2,2),(0,2) and the point (1,1), only the
                // edge at x=0 lies left of 1, so one crossing gives inside.
                if ((y[i] < pointY) != (y[j] < pointY) &&
                    x[i] + (pointY - y[i]) / (y[j] - y[i]) * (x[j] - x[i]) < pointX)
                {
                    inside = !inside;
                }
            }
            return inside;
        }

        /// <summary>
        /// True when a vertex lies in the rectangle, an edge crosses it, or it lies inside the polygon.
        /// </summary>
        public static bool IsPolygonIntersectingRectangle(double[] x, double[] y, double x0, double y0, double x1, double y1)
        {
            int n = x.Length;
            for (int i = 0; i < n; i++)
            {
                if (x[i] >= x0 && x[i] <= x1 && y[i] >= y0 && y[i] <= y1)
                    return true;
            }
            for (int i = 0, j = n - 1; i < n; j = i++)
            {
                if (SegmentsCross(x[j], y[j], x[i], y[i], x0, y0, x1, y0) ||
                    SegmentsCross(x[j], y[j], x[i], y[i], x1, y0, x1, y1) ||
                    SegmentsCross(x[j], y[j], x[i], y[i], x1, y1, x0, y1) ||
                    SegmentsCross(x[j], y[j], x[i], y[i], x0, y1, x0, y0))
                    return true;
            }
            // With no vertex inside and no edge crossing, the rectangle is either wholly inside
            // the polygon or apart from it, so testing its centre decides. Fewer than three
            // vertices cannot enclose it.
            return n > 2 && IsPointInsidePolygon(x, y, (x0 + x1) / 2.0, (y0 + y1) / 2.0);
        }

        private static bool SegmentsCross(double ax, double ay, double bx, double by, double cx, double cy, double dx, double dy)
        {
            double d1 = Side(cx, cy, dx, dy, ax, ay);
            double d2 = Side(cx, cy, dx, dy, bx, by);
            double d3 = Side(ax, ay, bx, by, cx, cy);
            double d4 = Side(ax, ay, bx, by, dx, dy);
            // The signs must be strictly opposite, so touching or collinear segments do not count
            // as crossing.
            return ((d1 > 0 && d2 < 0) || (d1 < 0 && d2 > 0)) && ((d3 > 0 && d4 < 0) || (d3 < 0 && d4 > 0));
        }

        private static double Side(double x0, double y0, double x1, double y1, double px, double py)
        {
            return (x1 - x0) * (py - y0) - (y1 - y0) * (px - x0);
        }
    }
}
