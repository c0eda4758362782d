using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Brimeto.Rw.Core.Hull.DelaunayInternal;
using Brimeto.Rw.Core.VectorMath;
using Brimeto.Rw.Core.VectorMath.Geometry;

namespace Brimeto.Rw.Core.Hull
{
    /// <summary> Calculates the Delaunay triangulation for a given set or arbitrary 2D points. </summary>
    public class DelaunayTriangulation
    {
        #region Graph Indexing

        /// <summary> Set of triangles that quantize the convex hull of the input points and any concave hull between
        /// those points. </summary>
        private readonly int[] triangles;

        /// <summary> Set of half edges (adjacent half edge indices) that link triangles one to another for fast search.
        /// </summary>
        private readonly int[] halfEdges;

        /// <summary> Indices of points that lie on the convex hull, in CCW order.</summary>
        private readonly int[] hull;
        #endregion

        #region Properties
        private readonly IReadOnlyList<Point2D> points;
        /// <summary> Gets the source points of the triangulation. </summary>
        // ReSharper disable once ConvertToAutoProperty
        public IReadOnlyList<Point2D> Points => points;

        private readonly Bounds2D boundingBox;
        /// <summary> Gets the bounding box of the source points. </summary>
        // ReSharper disable once ConvertToAutoProperty
        public Bounds2D BoundingBox => boundingBox;

        /// <summary> Gets the number of triangles of the triangulation. </summary>
        public int TrianglesCount => triangles.Length / 3;

        /// <summary> Gets the set of triangles that quantize the convex hull of the input points and any concave hull
        /// between those points. </summary>
        public IReadOnlyList<int> TriangleIndices => triangles;

        /// <summary> Gets the set of half edges (adjacent half edge indices) that link triangles one to another for fast
        /// search. </summary>
        public IReadOnlyList<int> HalfEdgeIndices => halfEdges;

        /// <summary> Gets the count of points that lie on the convex hull. </summary>
        public int HullCount => hull.Length;

        /// <summary> Gets the indices of points that lie on the convex hull, in CCW order. </summary>
        public IReadOnlyList<int> HullIndices => hull;

        /// <summary> Gets the vertices of a triangle with given index </summary>
        /// <param name="t">The triangle index </param>
        /// <returns> three points, the vertices of the <paramref name="t"/>-th triangle </returns>
        public (Point2D A, Point2D B, Point2D C) GetTriangle(int t) {
            var (i0, i1, i2) = GetTriangleIndices(t);
            var p0 = Points[i0];
            var p1 = Points[i1];
            var p2 = Points[i2];
            return (p0, p1, p2);
        }

        /// <summary> Gets the indices in the points list of a triangle with given index </summary>
        /// <param name="t">The triangle index </param>
        /// <returns> three indices, in the points list </returns>
        public (int iA, int iB, int iC) GetTriangleIndices(int t) {
            var triangles = this.triangles;
            // Triangle t occupies entries 3t to 3t+2 of the index array. For example, t = 4 reads
            // entries 12, 13 and 14.
            var i = 3 * t;
            return (triangles[i], triangles[i + 1], triangles[i + 2]);
        }
        #endregion Properties

        #region Construction
        /// <summary> Constructs the Delaunay triangulation for a given set of 2D points. </summary>
        /// <param name="points"> Source points. </param>
        /// <param name="progressCallback"> A method that gets called periodically while calculation is ongoing. The
        /// method receives the number of source points processed so far. </param>
        /// <param name="ct"> A token that requests cancellation of the processing. </param>
        /// <returns> The triangulation graph, or null if the operation was cancelled. </returns>
        /// <exception cref="ArgumentNullException"> If the progress callback is missing. </exception>
        /// <exception cref="ArgumentException"> If the set of points is missing or a triangulation cannot be
        /// calculated with the given number of points. </exception>
        public static DelaunayTriangulation Create(
                IReadOnlyList<Point2D> points,
                IProgress<int> progressCallback,
                CancellationToken ct) {
            // At least three points are needed for one triangle. A null list is reported as
            // ArgumentException, not ArgumentNullException.
            if (points == null || points.Count < 3) {
                throw new ArgumentException(
                    "Cannot triangulate less than 3 points.");
            }

            if (progressCallback == null) {
                throw new ArgumentNullException(nameof(progressCallback));
            }

            // Cancellation is checked only after Compute returns, so a cancelled run discards its
            // results and returns null.
            var (bounds, triangles, halfEdges, hull) =
                TriangleHelper.Compute(points, progressCallback, ct);

            if (ct.IsCancellationRequested) {
                return null;
            }

            return new DelaunayTriangulation(points, bounds, triangles, halfEdges, hull);
        }

        private DelaunayTriangulation(
                IReadOnlyList<Point2D> points,
                Bounds2D boundingBox,
                int[] triangles,
                int[] halfEdges,
                int[] hull) {
            // The list and arrays are stored by reference without copying, so later changes to the
            // caller's point list show through Points.
            this.points = points;
            this.boundingBox = boundingBox;
            this.triangles = triangles;
            this.halfEdges = halfEdges;
            this.hull = hull;
        }
        #endregion Construction

        #region Search
        /// <summary>
        /// e is a half-edge index, and adjacency is read from the half-edge array.
        /// </summary>
        public IEnumerable<int> EdgesAroundPoint(int e) => TriMesh.EdgesAroundPoint(e, halfEdges);

        /// <summary> Given a specific 2D point, return the triangle that contains it. </summary>
        /// <param name="x"> The x coordinate of the point </param>
        /// <param name="y"> The y coordinate of the point </param>
        /// <returns> The containing triangle index. -1 if the point is outside the triangulation. </returns>
        public int FindTriangle(double x, double y) {
            // Linear scan over every triangle on each query. The first match wins, so a point on a
            // shared edge gets the lower triangle index.
            for (var ti = 0; ti < triangles.Length; ti += 3) {
                var points = Points;
                if (TriangleHelper.PointIsInTriangle(
                        x, y,
                        points[triangles[ti]],
                        points[triangles[ti + 1]],
                        points[triangles[ti + 2]])) {
                    // ti advances by 3, so dividing by 3 gives the triangle index.
                    return ti / 3;
                }
            }
            return -1;
        }

        #endregion Search

        #region Concave Hull
        /// <summary>
        /// Calculates the Convex hull polygon
        /// </summary>
        public IEnumerable<Edge> EnumerateConvexHull() {
            var points = Points;
            var hull = this.hull;
            int hullCount = hull.Length;
            // With fewer than two hull points no edge can be formed.
            if (hullCount < 2) {
                yield break; // convex hull doesn't exist
            }

            // Starting from the last hull point closes the polygon. For hull [2, 5, 7] the edges
            // are 7->2, 2->5 and 5->7.
            var pA = points[hull[hullCount - 1]];
            for (int ih = 0; ih < hullCount; ih++) {
                var pB = points[hull[ih]];
                yield return new Edge(pA, pB);
                pA = pB;
            }
        }

        /// <summary>
        /// Enumerates the concave hull groups, starting from the convex hull.
        /// </summary>
        /// <param name="maxEdgeLength">The maximum allowed edge length of new triangles </param>
        /// <param name="allowDuplicateEdges">Whether duplicate edges are allowed.</param>
        /// <returns> The concave hull groups. </returns>
        public IEnumerable<IConcaveHullShape> EnumerateOuterConcaveHullGroups(double maxEdgeLength,
                bool allowDuplicateEdges = false) {
            // This method is not an iterator, so an invalid length throws at call time rather than
            // on enumeration.
            return maxEdgeLength <= 0 || double.IsInfinity(maxEdgeLength) || double.IsNaN(maxEdgeLength)
                ? throw new ArgumentOutOfRangeException(nameof(maxEdgeLength))
                : ConcaveHullBuilder.EnumerateConcaveHullGroups(this, maxEdgeLength, allowDuplicateEdges);
        }

        /// <summary> Enumerates the concave hull groups, starting from the triangle that contains a starting
        /// point. </summary>
        /// <param name="x"> The x coordinate of the starting point </param>
        /// <param name="y"> The y coordinate of the starting point </param>
        /// <param name="maxEdgeLength">The maximum allowed edge length of new triangles </param>
        /// <param name="allowDuplicateEdges">Whether duplicate edges are allowed.</param>
        /// <returns> The concave hull groups. </returns>
        public IEnumerable<IConcaveHullShape> EnumerateInnerConcaveHullGroups(
                double x, double y,
                double maxEdgeLength, bool allowDuplicateEdges = false) {
            // This is an iterator, so nothing here runs until enumeration starts. A point outside
            // the triangulation yields an empty sequence before maxEdgeLength is validated.
            int triangleIndex = FindTriangle(x, y);
            if (triangleIndex < 0) {
                yield break;
            }

            if (maxEdgeLength <= 0 || double.IsInfinity(maxEdgeLength) || double.IsNaN(maxEdgeLength)) {
                throw new ArgumentOutOfRangeException(nameof(maxEdgeLength));
            }

            // Squared so length comparisons can skip square roots. For example, 3 becomes 9.
            double maxEdgeLengthSquared = maxEdgeLength * maxEdgeLength;

            if (!ConcaveHullBuilder.TryExpandFromStartTriangleIncludingP(
                    this, triangleIndex, maxEdgeLengthSquared,
                    out var edgesContainingP)) {
                yield break;
            }

            // Groups are yielded until expansion reports no further result.
            while (ConcaveHullBuilder.TryExpandAllEdgesThatAre(this, edgesContainingP, allowDuplicateEdges, out var result)) {
                yield return result;
            }
        }
        #endregion

        #region Formatting
        /// <summary> Creates a string representation of the triangulation. </summary>
        public override string ToString() {
            var sb = new StringBuilder();
            sb.AppendLine("Triangles:");
            sb.AppendLine(LocalizedStrings.GetString(1273));
            // One line per half-edge, so the loop runs 3 × TrianglesCount times.
            for (int e = 0; e < TriangleIndices.Count; e++) {
                int tri = TriMesh.TriangleOfEdge(e);
                sb.AppendFormat(CultureInfo.InvariantCulture, "Index={0}; VertId={1}, Twin={2}, Tri={3};",
                    e, TriangleIndices[e], HalfEdgeIndices[e], tri);
                sb.AppendLine();
            }
            return sb.ToString();
        }
        #endregion
    }
}
