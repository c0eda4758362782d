using System.Collections.Generic;
using System.Linq;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Hull.DelaunayInternal
{
    /// <summary>
    /// Concave hulls from a Delaunay triangulation. The outer hull is carved from the convex hull
    /// by taking away boundary triangles whose boundary edge is longer than the limit; an inner
    /// hull is the region of triangles reached from a start triangle across edges no longer than
    /// the limit. The boundary edges of what remains are joined into closed outlines.
    /// </summary>
    internal static class ConcaveHullBuilder
    {
        public static IEnumerable<IConcaveHullShape> EnumerateConcaveHullGroups(DelaunayTriangulation triangulation, double maxEdgeLength, bool allowDuplicateEdges)
        {
            int triangleCount = triangulation.TrianglesCount;
            var inside = Enumerable.Repeat(true, triangleCount).ToArray();
            var halfEdges = triangulation.HalfEdgeIndices;
            double maxSquared = maxEdgeLength * maxEdgeLength;

            var queue = new Queue<int>(Enumerable.Range(0, halfEdges.Count).Where(e => halfEdges[e] == -1));
            while (queue.Count > 0)
            {
                int e = queue.Dequeue();
                int t = TriMesh.TriangleOfEdge(e);
                if (!inside[t] || SquaredLength(triangulation, e) <= maxSquared)
                {
                    continue;
                }

                inside[t] = false;
                foreach (int f in new[] { TriMesh.NextHalfEdge(e), TriMesh.PrevHalfEdge(e) })
                {
                    int twin = halfEdges[f];
                    if (twin != -1 && inside[TriMesh.TriangleOfEdge(twin)])
                    {
                        queue.Enqueue(twin);
                    }
                }
            }

            List<DelaunayEdge> edges = BoundaryEdges(triangulation, t => inside[t]);
            while (TryExpandAllEdgesThatAre(triangulation, edges, allowDuplicateEdges, out IConcaveHullShape shape))
            {
                yield return shape;
            }
        }

        /// <summary>
        /// The boundary edges of the region reached from the start triangle across edges whose
        /// squared length is at most maxEdgeLengthSquared; false where the region has no boundary.
        /// </summary>
        public static bool TryExpandFromStartTriangleIncludingP(DelaunayTriangulation triangulation, int triangleIndex, double maxEdgeLengthSquared, out List<DelaunayEdge> edgesContainingP)
        {
            var halfEdges = triangulation.HalfEdgeIndices;
            var region = new HashSet<int> { triangleIndex };
            var queue = new Queue<int>();
            queue.Enqueue(triangleIndex);
            while (queue.Count > 0)
            {
                int t = queue.Dequeue();
                for (int e = 3 * t; e < (3 * t) + 3; e++)
                {
                    int twin = halfEdges[e];
                    if (twin == -1 || SquaredLength(triangulation, e) > maxEdgeLengthSquared)
                    {
                        continue;
                    }

                    if (region.Add(TriMesh.TriangleOfEdge(twin)))
                    {
                        queue.Enqueue(TriMesh.TriangleOfEdge(twin));
                    }
                }
            }

            edgesContainingP = BoundaryEdges(triangulation, region.Contains);
            return edgesContainingP.Count > 0;
        }

        /// <summary>
        /// Takes one closed outline out of the edges, following each edge by one that starts where
        /// it ends. Without allowDuplicateEdges, an outline stops at the first point it reaches a
        /// second time, so outlines that touch at a point come out separately.
        /// </summary>
        public static bool TryExpandAllEdgesThatAre(DelaunayTriangulation triangulation, List<DelaunayEdge> edges, bool allowDuplicateEdges, out IConcaveHullShape result)
        {
            result = null;
            if (edges.Count == 0)
            {
                return false;
            }

            var outline = new List<DelaunayEdge>();
            var visited = new HashSet<int>();
            DelaunayEdge current = edges[0];
            edges.RemoveAt(0);
            int start = current.A;
            visited.Add(start);
            outline.Add(current);
            while (current.B != start)
            {
                if (!allowDuplicateEdges && !visited.Add(current.B))
                {
                    break;
                }

                int next = edges.FindIndex(x => x.A == current.B);
                if (next < 0)
                {
                    break;
                }

                current = edges[next];
                edges.RemoveAt(next);
                outline.Add(current);
            }

            result = new ConcaveHullShape(outline, outline.Select(x => triangulation.Points[x.A]).ToArray());
            return true;
        }

        private static List<DelaunayEdge> BoundaryEdges(DelaunayTriangulation triangulation, System.Func<int, bool> isInside)
        {
            var triangles = triangulation.TriangleIndices;
            var halfEdges = triangulation.HalfEdgeIndices;
            var result = new List<DelaunayEdge>();
            for (int e = 0; e < triangles.Count; e++)
            {
                if (!isInside(TriMesh.TriangleOfEdge(e)))
                {
                    continue;
                }

                int twin = halfEdges[e];
                if (twin == -1 || !isInside(TriMesh.TriangleOfEdge(twin)))
                {
                    result.Add(new DelaunayEdge(e, triangles[e], triangles[TriMesh.NextHalfEdge(e)]));
                }
            }

            return result;
        }

        private static double SquaredLength(DelaunayTriangulation triangulation, int e)
        {
            var triangles = triangulation.TriangleIndices;
            return Point2D.SquaredDistance(triangulation.Points[triangles[e]], triangulation.Points[triangles[TriMesh.NextHalfEdge(e)]]);
        }

        private sealed class ConcaveHullShape : IConcaveHullShape
        {
            public ConcaveHullShape(IReadOnlyList<DelaunayEdge> edges, IReadOnlyList<Point2D> points)
            {
                Edges = edges;
                Points = points;
            }

            public IReadOnlyList<DelaunayEdge> Edges { get; }

            public IReadOnlyList<Point2D> Points { get; }
        }
    }
}
