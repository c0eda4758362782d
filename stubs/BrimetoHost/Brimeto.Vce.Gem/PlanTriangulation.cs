// Stand-in helper of the host application's SDK surface builder: the Delaunay triangulation of points in plan
// (Bowyer-Watson), as the surfaces and gems the stand-in builds are triangulated.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Gem
{
    public static class PlanTriangulation
    {
        /// <summary>The triangles (three indices each, counter-clockwise) of the points' plan Delaunay triangulation.</summary>
        public static List<int[]> Triangulate(IList<Point3D> points)
        {
            var result = new List<int[]>();
            int n = points.Count;
            if (n < 3) return result;
            double minX = points.Min(p => p.X), minY = points.Min(p => p.Y), maxX = points.Max(p => p.X), maxY = points.Max(p => p.Y);
            double size = Math.Max(maxX - minX, maxY - minY) * 20 + 1, cx = (minX + maxX) / 2, cy = (minY + maxY) / 2;
            var xs = points.Select(p => p.X).Concat(new[] { cx - size, cx, cx + size }).ToArray();
            var ys = points.Select(p => p.Y).Concat(new[] { cy - size, cy + size, cy - size }).ToArray();
            var triangles = new List<int[]> { new[] { n, n + 2, n + 1 } };
            for (int i = 0; i < n; i++)
            {
                var bad = triangles.Where(t => InCircle(xs, ys, t, xs[i], ys[i])).ToList();
                var edges = new List<(int, int)>();
                foreach (var t in bad)
                    for (int k = 0; k < 3; k++)
                    {
                        var e = (t[k], t[(k + 1) % 3]);
                        if (!bad.Any(o => o != t && o.Contains(e.Item1) && o.Contains(e.Item2))) edges.Add(e);
                    }
                triangles.RemoveAll(bad.Contains);
                foreach (var e in edges) triangles.Add(new[] { e.Item1, e.Item2, i });
            }
            foreach (var t in triangles)
                if (t.All(v => v < n))
                    result.Add(Orientation(xs, ys, t) > 0 ? t : new[] { t[0], t[2], t[1] });
            return result;
        }

        private static double Orientation(double[] x, double[] y, int[] t)
            => (x[t[1]] - x[t[0]]) * (y[t[2]] - y[t[0]]) - (y[t[1]] - y[t[0]]) * (x[t[2]] - x[t[0]]);

        private static bool InCircle(double[] x, double[] y, int[] t, double px, double py)
        {
            int a = t[0], b = t[1], c = t[2];
            if (Orientation(x, y, t) < 0) { int s = b; b = c; c = s; }
            double ax = x[a] - px, ay = y[a] - py, bx = x[b] - px, by = y[b] - py, cx = x[c] - px, cy = y[c] - py;
            return (ax * ax + ay * ay) * (bx * cy - cx * by) - (bx * bx + by * by) * (ax * cy - cx * ay) + (cx * cx + cy * cy) * (ax * by - bx * ay) > 0;
        }
    }
}
