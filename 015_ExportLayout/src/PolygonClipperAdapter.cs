/*
 * Clips a subject polygon against a clip polygon given as Teigha Point2d collections and returns
 * the intersection polygons in the same form. Both inputs are first cleaned of repeated and
 * collinear vertices. They are then converted to PointD and rotated about a center taken from the
 * clip polygon, PolygonClipper.Clip runs on the rotated copies, and every result vertex is rotated
 * back by the opposite angle. The rotation angle comes from CalculateRotationAngle, which relies
 * on AddAngles to collect the distinct edge slopes of both polygons.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Teigha.Geometry;

namespace ExportLayout
{
    /// <summary>
    /// Adapts PolygonClipper to use with Point2dCollection inputs and outputs.
    /// This class also rotate inputs and output to reduce overlapping edges, becasue overlapping edges cause invalid bounds calclations.
    /// </summary>
    public class PolygonClipperAdapter
    {
        /// <summary>
        /// Gets one or more polygon vertices that are intersections of two polygons.
        /// </summary>
        /// <param name="subjectPolygon">Polygon points in UCS</param>
        /// <param name="clipPolygon">Clip points</param>
        /// <returns>Vertices of polygons of intersection</returns>
        public static List<Point2dCollection> Clip(Point2dCollection subjectPolygon, Point2dCollection clipPolygon)
        {
            try
            {
                var subjectPoints = RemoveRedundantPoints(subjectPolygon);
                var clipPoints = RemoveRedundantPoints(clipPolygon);
                // After cleanup, a polygon with fewer than three vertices has no area, so the
                // result is an empty list and the clipper never runs.
                if (subjectPoints.Count < 3 || clipPoints.Count < 3) return new List<Point2dCollection>();

                var sumX = 0.0;
                var sumY = 0.0;
                foreach (var p in clipPolygon)
                {
                    sumX += p.X;
                    sumY += p.Y;
                }
                var center = new PointD(sumX / clipPoints.Count, sumY / clipPoints.Count);
                // The angle is zero unless some edge is horizontal; the same angle and center must
                // later be applied in reverse.
                var angle = CalculateRotationAngle(subjectPoints, clipPoints);
                Trace.WriteLine($"rotation angle: {angle}, center: ({center.X}, {center.Y})");
                var polygons = PolygonClipper.Clip(
                    subjectPoints.Select(o => (new PointD(o.X, o.Y)).GetRotatedPoint(center, angle)).ToList(),
                    clipPoints.Select(o => (new PointD(o.X, o.Y)).GetRotatedPoint(center, angle)).ToList()
                    );
                var result = new List<Point2dCollection>();
                foreach (var polygon in polygons)
                {
                    var vertices = new Point2dCollection();
                    foreach (var vertex in polygon.Vertices)
                    {
                        // RotateBy changes the clipper's output vertex in place, undoing the
                        // forward rotation; for example, a forward turn of π/8 is reversed here by
                        // −π/8.
                        vertex.RotateBy(center, -angle);
                        vertices.Add(new Point2d(vertex.X, vertex.Y));
                    }
                    result.Add(vertices);
                }
                return result;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
                // Any failure is traced and reported as an empty list, the same result as an empty
                // intersection.
                return new List<Point2dCollection>();
            }
        }

        private static double CalculateRotationAngle(List<Point2d> subjectPoints, List<Point2d> clipPoints)
        {
            var angles = new SortedSet<double>();
            AddAngles(subjectPoints, angles);
            AddAngles(clipPoints, angles);
            var sortedAngles = angles.ToArray();
            // With no angles nothing is rotated. With one angle, only a set whose single value is
            // 0 (every edge horizontal) gets a quarter turn.
            if (angles.Count < 1) return 0;
            else if (angles.Count < 2)
            {
                if (angles.First().IsEqualTo(0)) return Math.PI / 2.0;
                return 0;
            }
            else
            {
                // Without a horizontal edge no rotation is applied.
                if (!angles.Any(o => o.IsEqualTo(0))) return 0;
                var index = angles.Count / 2;
                // Returns the midpoint of the two middle distinct angles; for {0, π/4, π/2}, index
                // is 1 and the result is (π/4 + 0) / 2 = π/8.
                return (sortedAngles[index] + sortedAngles[index - 1]) / 2.0;
            }
        }

        private static void AddAngles(List<Point2d> points, SortedSet<double> angles)
        {
            var count = points.Count;
            for (int i = 0; i < count; i++)
            {
                Point2d from = points[i];
                // The last vertex pairs with the first, so the closing edge is included.
                Point2d to = (i < count - 1) ? points[i + 1] : points[0];
                double angle;
                if (from.Y.IsEqualTo(to.Y)) angle = 0;
                else if (from.X.IsEqualTo(to.X)) angle = Math.PI / 2.0;
                else angle = Math.Abs(Math.Atan((to.Y - from.Y) / (to.X - from.X)));
                // SortedSet removes only exact duplicates, so nearly equal angles are filtered
                // here by tolerance.
                if (!angles.Any(o => o.IsEqualTo(angle))) angles.Add(angle);
            }
        }

        /// <summary>
        /// Removes duplication vertices in the path where locate at same position 
        /// </summary>
        /// <param name="vertices">The polygon vertices that may include duplicated vertices</param>
        /// <returns>A new list that has no duplicated points</returns>
        public static List<Point2d> RemoveRedundantPoints(Point2dCollection vertices)
        {
            var result = new List<Point2d>();
            for (var i = 0; i < vertices.Count; i++)
            {
                var vertex = vertices[i];
                if (result.Count < 1)
                {
                    result.Add(vertex);
                }
                else
                {
                    var last = result[result.Count - 1];
                    // Drops a vertex equal to the one before it, and also a final vertex that
                    // repeats the first, so a closed ring is stored without its closing point.
                    if (!vertex.IsEqualTo(last) && !(i == vertices.Count - 1 && vertex.IsEqualTo(result[0])))
                        result.Add(vertex);
                }
            }
            // removes possible co-linear points (non-zero epslion).
            if (result.Count > 2)
            {
                var index = 0;
                // The index does not advance after a removal, so the new neighbors are checked
                // again; removal stops once three vertices remain.
                while (index < result.Count && result.Count > 2)
                {
                    var prev = (index - 1 + result.Count) % result.Count;
                    var next = (index + 1) % result.Count;
                    if (AreColinear(result[prev], result[index], result[next]))
                    {
                        result.RemoveAt(index);
                        if (result.Count > 2)
                        {
                            if (0 < index && index < result.Count)
                            {
                                // If removing the middle point brings two equal vertices together,
                                // as when a spike collapses, the second one is dropped and
                                // checking resumes from the previous vertex.
                                if (result[index].IsEqualTo(result[prev]))
                                {
                                    result.RemoveAt(index);
                                    index = prev;
                                }
                            }
                            else if (result[0].IsEqualTo(result[result.Count - 1])) result.RemoveAt(result.Count - 1);
                        }
                    }
                    else
                    {
                        index += 1;
                    }
                }
            }
            return result;
        }

        private static bool AreColinear(Point2d p0, Point2d p1, Point2d p2)
        {
            var l1 = p1.GetVectorTo(p0);
            var l2 = p1.GetVectorTo(p2);
            // Parallel vectors from the middle point cover both a straight run and a reversal back
            // along the same line, and both cases are removed.
            return l1.IsParallelTo(l2);
        }
    }
}
