/*
 * Keeps the edges that cross the current sweep height, ordered left to right by their x at a given
 * y, with ties broken by DeltaX. The clipper uses it to insert new bounds, find neighbours, swap
 * edges that cross and remove finished edges. Edges that coincide on insertion are flagged
 * IsOverlapping, and the neighbour lookups step over runs of flagged edges.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ExportLayout
{
    public class ActiveEdgeList
    {
        /// <summary>
        /// Edges are kept in left-to-right order. Every method locates edges with IndexOf, so an
        /// edge stored twice would only be found at its first position.
        /// </summary>
        private List<Edge> _edges = new List<Edge>();

        public int Count
        {
            get { return _edges.Count; }
        }

        public Edge GetAt(int i)
        {
            return _edges[i];
        }

        /// <summary>
        /// The edge goes before the first stored edge that it lies left of at height y, or before
        /// one at an equal x with a larger DeltaX. If x and DeltaX both match, both edges are
        /// marked overlapping and the new edge goes first.
        /// </summary>
        public void Add(Edge edge, double y)
        {
            if (edge == null)
            {
                return;
            }

            int i = 0;

            double edgeDeltaX = edge.DeltaX;
            // x at height y along the edge. Example: Bottom (2, 0), DeltaX 0.5 and y 4 give 2 +
            // 0.5 * 4 = 4.
            double resultX = edge.Bottom.X + edgeDeltaX * (y - edge.Bottom.Y);
            for (; i < _edges.Count; i++)
            {
                var target = _edges[i];

                double targetX = target.Bottom.X + target.DeltaX * (y - target.Bottom.Y);

                if (resultX.IsLessThan(targetX))
                {
                    _edges.Insert(i, edge);
                    break;
                }
                else if (resultX.IsEqualTo(targetX))
                {
                    if (edgeDeltaX.IsLessThan(target.DeltaX))
                    {
                        _edges.Insert(i, edge);
                        break;
                    }
                    else if (edgeDeltaX.IsEqualTo(target.DeltaX))
                    {
                        target.IsOverlapping = true;
                        edge.IsOverlapping = true;
                        _edges.Insert(i, edge);
                        break;
                    }
                }
            }
            // After an insert, Count has grown past i, so this append only runs when the loop
            // finished without placing the edge.
            if (i == _edges.Count)
            {
                _edges.Insert(i, edge);
            }
        }

        public Edge GetPreviousEdge(Edge edge)
        {
            if (edge == null)
            {
                return null;
            }

            int i = _edges.IndexOf(edge);
            if (i < 0)
            {
                return null;
            }

            // An overlapping edge walks left from its own index to the nearest non-overlapping
            // edge; a plain edge just takes its left neighbour. Null means nothing lies to the
            // left.
            if (edge.IsOverlapping)
            {
                for (; i >= 0; i--)
                {
                    if (_edges[i].IsOverlapping == false)
                    {
                        break;
                    }
                }
            }
            else
            {
                i--;
            }
            if (i < 0)
            {
                return null;
            }

            return _edges[i];
        }

        public Edge GetNextEdge(Edge edge)
        {
            if (edge == null)
            {
                return null;
            }

            int i = _edges.IndexOf(edge);
            if (i < 0)
            {
                return null;
            }

            if (edge.IsOverlapping)
            {
                for (; i < _edges.Count; i++)
                {
                    if (_edges[i].IsOverlapping == false)
                    {
                        break;
                    }
                }
            }
            else
            {
                i++;
            }
            if (i >= _edges.Count)
            {
                return null;
            }

            return _edges[i];
        }

        public void Swap(Edge edge0, Edge edge1)
        {
            if (edge0 == null || edge1 == null)
            {
                return;
            }

            int i0, i1;

            i0 = _edges.IndexOf(edge0);
            i1 = _edges.IndexOf(edge1);

            if (i0 < 0 || i1 < 0)
            {
                return;
            }

            // The larger index is removed first so the smaller one stays valid, and then each edge
            // is reinserted at the other's position. Example: i0 1 and i1 3 put edge1 at 1 and
            // edge0 at 3. The same edge passed twice changes nothing.
            if (i0 < i1)
            {
                _edges.RemoveAt(i1);
                _edges.RemoveAt(i0);
                _edges.Insert(i0, edge1);
                _edges.Insert(i1, edge0);
            }
            else if (i1 < i0)
            {
                _edges.RemoveAt(i0);
                _edges.RemoveAt(i1);
                _edges.Insert(i1, edge0);
                _edges.Insert(i0, edge1);
            }
        }

        public void Remove(Edge edge)
        {
            if (edge == null)
            {
                return;
            }

            _edges.Remove(edge);
        }

        public override string ToString()
        {
            return string.Join(", ", _edges.Select(o => o.Name));
        }
    }

}
