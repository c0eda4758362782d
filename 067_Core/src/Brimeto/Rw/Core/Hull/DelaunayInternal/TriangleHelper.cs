using System;
using System.Collections.Generic;
using System.Threading;
using Brimeto.Rw.Core.VectorMath;
using Brimeto.Rw.Core.VectorMath.Geometry;

namespace Brimeto.Rw.Core.Hull.DelaunayInternal
{
    /// <summary>
    /// Delaunay triangulation by incremental insertion (Bowyer-Watson) into a large enclosing
    /// triangle. Triangles are counter-clockwise; the hull runs counter-clockwise.
    /// </summary>
    internal static class TriangleHelper
    {
        public static (Bounds2D bounds, int[] triangles, int[] halfEdges, int[] hull) Compute(
            IReadOnlyList<Point2D> points, IProgress<int> progressCallback, CancellationToken ct)
        {
            int n = points.Count;
            var bounds = new Bounds2D(points);
            // The floor of 1e-9 keeps the enclosing triangle from collapsing when all points
            // coincide or there is only one.
            double span = Math.Max(Math.Max(bounds.Width, bounds.Height), 1e-9);
            double cx = (bounds.MinX + bounds.MaxX) / 2.0;
            double cy = (bounds.MinY + bounds.MaxY) / 2.0;
            var all = new List<Point2D>(points);
            // The enclosing triangle takes indices n, n+1 and n+2 and reaches 1e4 spans from the
            // center, so every input point lies well inside it. For bounds 10 wide, its corners
            // are about 1e5 away.
            all.Add(new Point2D(cx - (1e4 * span), cy - (1e4 * span)));
            all.Add(new Point2D(cx + (1e4 * span), cy - (1e4 * span)));
            all.Add(new Point2D(cx, cy + (1e4 * span)));

            var triangles = new List<int[]> { new[] { n, n + 1, n + 2 } };
            int lastReported = -1;
            for (int i = 0; i < n; i++)
            {
                // On cancellation the result holds only the points inserted so far.
                if (ct.IsCancellationRequested)
                {
                    break;
                }

                Point2D p = all[i];
                var bad = new List<int[]>();
                foreach (int[] t in triangles)
                {
                    // InCircumcircle orients the triangle itself, so stored vertex order does not
                    // matter here.
                    if (InCircumcircle(p, all[t[0]], all[t[1]], all[t[2]]))
                    {
                        bad.Add(t);
                    }
                }

                // The outline of the cavity: edges of bad triangles not shared by another one.
                var edgeCount = new Dictionary<long, int>();
                foreach (int[] t in bad)
                {
                    for (int k = 0; k < 3; k++)
                    {
                        // The smaller index goes first, so an edge shared by two bad triangles
                        // gets one key whatever its direction.
                        long key = Key(Math.Min(t[k], t[(k + 1) % 3]), Math.Max(t[k], t[(k + 1) % 3]));
                        edgeCount[key] = edgeCount.TryGetValue(key, out int c) ? c + 1 : 1;
                    }
                }

                foreach (int[] t in bad)
                {
                    // Bad triangles are removed before the new fan is added, so the next point's
                    // search sees only the current mesh.
                    triangles.Remove(t);
                }

                foreach (int[] t in bad)
                {
                    for (int k = 0; k < 3; k++)
                    {
                        int a = t[k], b = t[(k + 1) % 3];
                        if (edgeCount[Key(Math.Min(a, b), Math.Max(a, b))] == 1)
                        {
                            // The new triangle may be clockwise; orientation is fixed only when
                            // the output is built.
                            triangles.Add(new[] { a, b, i });
                        }
                    }
                }

                // The 100L product cannot overflow for large n. With n = 0 the loop never runs, so
                // there is no division by zero. For n = 3, the first point reports 33.
                int percent = (int)(100L * (i + 1) / n);
                if (percent != lastReported)
                {
                    lastReported = percent;
                    progressCallback.Report(percent);
                }
            }

            // Triangles touching a corner of the enclosing triangle are dropped.
            var kept = triangles.FindAll(t => t[0] < n && t[1] < n && t[2] < n);
            int[] indices = new int[kept.Count * 3];
            for (int t = 0; t < kept.Count; t++)
            {
                // Counter-clockwise order.
                int a = kept[t][0], b = kept[t][1], c = kept[t][2];
                if (Orient(all[a], all[b], all[c]) < 0)
                {
                    int tmp = b;
                    b = c;
                    c = tmp;
                }
                indices[3 * t] = a;
                indices[(3 * t) + 1] = b;
                indices[(3 * t) + 2] = c;
            }

            int[] halfEdges = new int[indices.Length];
            var byEnds = new Dictionary<long, int>();
            for (int e = 0; e < indices.Length; e++)
            {
                // Keys here are directed, so the twin of a half-edge a-b is found under b-a.
                byEnds[Key(indices[e], indices[TriMesh.NextHalfEdge(e)])] = e;
            }
            var hullNext = new Dictionary<int, int>();
            for (int e = 0; e < indices.Length; e++)
            {
                int a = indices[e], b = indices[TriMesh.NextHalfEdge(e)];
                if (byEnds.TryGetValue(Key(b, a), out int twin))
                {
                    halfEdges[e] = twin;
                }
                else
                {
                    // A half-edge without a twin lies on the hull and links its start vertex to
                    // its end vertex.
                    halfEdges[e] = -1;
                    hullNext[a] = b;
                }
            }

            var hull = new List<int>();
            if (hullNext.Count > 0)
            {
                // The walk starts at the smallest hull vertex index, so the hull output does not
                // depend on dictionary order.
                int start = int.MaxValue;
                foreach (int k in hullNext.Keys)
                {
                    start = Math.Min(start, k);
                }
                int current = start;
                do
                {
                    hull.Add(current);
                    current = hullNext[current];
                }
                while (current != start && hull.Count <= hullNext.Count);
            }

            return (bounds, indices, halfEdges, hull.ToArray());
        }

        /// <summary>
        /// True for a point inside or on the edges of the triangle, whatever its orientation.
        /// </summary>
        public static bool PointIsInTriangle(double x, double y, Point2D a, Point2D b, Point2D c)
        {
            var p = new Point2D(x, y);
            double d1 = Orient(a, b, p);
            double d2 = Orient(b, c, p);
            double d3 = Orient(c, a, p);
            // A zero orientation counts as on the edge; only mixed signs put the point outside.
            bool hasNegative = d1 < 0 || d2 < 0 || d3 < 0;
            bool hasPositive = d1 > 0 || d2 > 0 || d3 > 0;
            return !(hasNegative && hasPositive);
        }

        /// <summary>
        /// The uint cast keeps the second index from sign-extending into the first index's 32 bits.
        /// </summary>
        private static long Key(int a, int b) => ((long)a << 32) | (uint)b;

        private static double Orient(Point2D a, Point2D b, Point2D c)
        {
            // This is twice the signed area: positive for counter-clockwise, negative for
            // clockwise, zero for collinear.
            return ((b.X - a.X) * (c.Y - a.Y)) - ((b.Y - a.Y) * (c.X - a.X));
        }

        private static bool InCircumcircle(Point2D p, Point2D a, Point2D b, Point2D c)
        {
            // The determinant test below holds only for counter-clockwise triangles, hence the
            // swap.
            if (Orient(a, b, c) < 0)
            {
                Point2D tmp = b;
                b = c;
                c = tmp;
            }
            double ax = a.X - p.X, ay = a.Y - p.Y;
            double bx = b.X - p.X, by = b.Y - p.Y;
            double cx = c.X - p.X, cy = c.Y - p.Y;
            double det = (((ax * ax) + (ay * ay)) * ((bx * cy) - (cx * by)))
                - (((bx * bx) + (by * by)) * ((ax * cy) - (cx * ay)))
                + (((cx * cx) + (cy * cy)) * ((ax * by) - (bx * ay)));
            // A point exactly on the circle gives zero and does not count as inside.
            return det > 0;
        }
    }
}
