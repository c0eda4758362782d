namespace Brimeto.Rw.Core.Hull.DelaunayInternal
{
    /// <summary>
    /// A half-edge of the triangulation with the indices of its start point A and end point B.
    /// </summary>
    public readonly struct DelaunayEdge
    {
        public DelaunayEdge(int halfEdge, int a, int b)
        {
            HalfEdge = halfEdge;
            A = a;
            B = b;
        }

        public int HalfEdge { get; }

        public int A { get; }

        public int B { get; }
    }
}
