using System.Collections.Generic;

namespace Brimeto.Rw.Core.Hull.DelaunayInternal
{
    /// <summary>
    /// Navigation in a half-edge triangle mesh: half-edge e belongs to triangle e / 3, runs from
    /// point triangles[e] to triangles[Next(e)], and halfEdges[e] is its twin in the neighbouring
    /// triangle (-1 on the hull).
    /// </summary>
    internal static class TriMesh
    {
        public static int TriangleOfEdge(int e) => e / 3;

        public static int NextHalfEdge(int e) => e % 3 == 2 ? e - 2 : e + 1;

        public static int PrevHalfEdge(int e) => e % 3 == 0 ? e + 2 : e - 1;

        /// <summary>
        /// The half-edges that start at the point where half-edge e ends, going round the point
        /// until the hull or the start is reached.
        /// </summary>
        public static IEnumerable<int> EdgesAroundPoint(int start, int[] halfEdges)
        {
            int incoming = start;
            do
            {
                yield return incoming;
                int outgoing = NextHalfEdge(incoming);
                incoming = halfEdges[outgoing];
            }
            while (incoming != -1 && incoming != start);
        }
    }
}
