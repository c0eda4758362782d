using System.Collections.Generic;
using System.Linq;

namespace ExportLayout
{
    /// <summary>
    /// Represents bounds pair for a polygon
    /// </summary>
    public class BoundsPair
    {
        /// <summary>
        /// Left bounds
        /// </summary>
        public IEnumerable<Edge> LeftBounds { get { return _left.AsEnumerable(); } }

        /// <summary>
        /// Right bounds
        /// </summary>
        public IEnumerable<Edge> RightBounds { get { return _right.AsEnumerable(); } }

        /// <summary>
        /// Gets left edge that has the greatest y (the uppermost edge) in the left bounds
        /// </summary>
        public Edge LeftTop { get { return (_left.Count > 0) ? _left.Last() : null; } }

        /// <summary>
        /// Gets right edge that has the greatest y (the uppermost edge) in the right bounds
        /// </summary>
        public Edge RightTop { get { return (_right.Count > 0) ? _right.LastOrDefault() : null; } }

        /// <summary>
        /// Adds left edge
        /// </summary>
        public void AddLeft(Edge edge) { AddEdge(_left, edge, SideType.Left); }

        /// <summary>
        /// Adds right edge
        /// </summary>
        public void AddRight(Edge edge) { AddEdge(_right, edge, SideType.Right); }

        private List<Edge> _left = new List<Edge>();
        private List<Edge> _right = new List<Edge>();

        /// <summary>
        /// Tags the edge with its side and links the previous last edge's Successor to it, so each
        /// bound is a chain in insertion order. LeftTop and RightTop return the last edge added,
        /// which is the uppermost only if callers add edges from bottom to top.
        /// </summary>
        private void AddEdge(List<Edge> bounds, Edge edge, SideType sideType)
        {
            edge.SideType = sideType;
            if (bounds.Count > 0) bounds[bounds.Count - 1].Successor = edge;

            bounds.Add(edge);
        }
    }
}
