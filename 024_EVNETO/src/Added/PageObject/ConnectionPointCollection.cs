using System;
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.Geometry;

namespace EVNETO.PageObject
{
    /// <summary>
    /// The connection points of a circuit symbol, by index (a terminal) and direction, relative
    /// to the symbol's insertion point.
    /// </summary>
    public class ConnectionPointCollection
    {
        private readonly SortedDictionary<int, Dictionary<Direction, ConnectionPoint>> _points = new SortedDictionary<int, Dictionary<Direction, ConnectionPoint>>();

        public void Append(ConnectionPoint point)
        {
            if (point == null)
            {
                return;
            }
            Dictionary<Direction, ConnectionPoint> byDirection;
            if (!_points.TryGetValue(point.Index, out byDirection))
            {
                byDirection = new Dictionary<Direction, ConnectionPoint>();
                _points.Add(point.Index, byDirection);
            }
            byDirection[point.Direction] = point;
        }

        /// <summary>Number of indexes (terminals) with points.</summary>
        public int GetCount()
        {
            return _points.Count;
        }

        /// <summary>Number of points over all indexes.</summary>
        public int GetAllPointCount()
        {
            return _points.Values.Sum(d => d.Count);
        }

        public ICollection<int> GetAllIndexes()
        {
            return _points.Keys.ToList();
        }

        public IDictionary<Direction, ConnectionPoint> GetAt(int index)
        {
            Dictionary<Direction, ConnectionPoint> byDirection;
            return _points.TryGetValue(index, out byDirection) ? byDirection : new Dictionary<Direction, ConnectionPoint>();
        }

        public ConnectionPoint GetAt(int index, Direction direction)
        {
            ConnectionPoint point;
            return GetAt(index).TryGetValue(direction, out point) ? point : null;
        }

        /// <summary>Every point placed at the base point.</summary>
        public IEnumerable<Point3d> GetAllConnectPoint(Point3d basePoint)
        {
            return _points.Values.SelectMany(d => d.Values).Select(p => p.GetPoint(basePoint));
        }

        /// <summary>The box of all points placed at the base point (just the base point when there are none).</summary>
        public Extents3d GetBound(Point3d basePoint)
        {
            var ext = new Extents3d(basePoint, basePoint);
            bool first = true;
            foreach (var p in GetAllConnectPoint(basePoint))
            {
                if (first)
                {
                    ext = new Extents3d(p, p);
                    first = false;
                }
                else
                {
                    ext.AddPoint(p);
                }
            }
            return ext;
        }

        /// <summary>
        /// The left and right facing points on the row nearest the relative height (the outermost
        /// of each side).
        /// </summary>
        public ConnectionPointPair GetNearestHorizontalPair(double relativeY)
        {
            return NearestPair(p => p.IsHorizontal(), p => p.GetRelativePoint().Y, relativeY, (pair, p) => pair.SetHorizontal(p));
        }

        /// <summary>The up and down facing points on the column nearest the relative X.</summary>
        public ConnectionPointPair GetNearestVerticalPair(double relativeX)
        {
            return NearestPair(p => !p.IsHorizontal(), p => p.GetRelativePoint().X, relativeX, (pair, p) => pair.SetVertical(p));
        }

        private ConnectionPointPair NearestPair(Func<ConnectionPoint, bool> kind, Func<ConnectionPoint, double> coord, double target, Action<ConnectionPointPair, ConnectionPoint> add)
        {
            var pair = new ConnectionPointPair();
            var candidates = _points.Values.SelectMany(d => d.Values).Where(kind).ToList();
            if (!candidates.Any())
            {
                return pair;
            }
            double best = candidates.Min(p => Math.Abs(coord(p) - target));
            foreach (var p in candidates.Where(p => Math.Abs(Math.Abs(coord(p) - target) - best) <= 1e-9))
            {
                add(pair, p);
            }
            return pair;
        }
    }
}
