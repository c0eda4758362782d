using System.Collections.Generic;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Hull.DelaunayInternal
{
    /// <summary>
    /// One closed outline of a concave hull: its edges in order and their points.
    /// </summary>
    public interface IConcaveHullShape
    {
        IReadOnlyList<DelaunayEdge> Edges { get; }

        IReadOnlyList<Point2D> Points { get; }
    }
}
