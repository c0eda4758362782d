// Stand-in for the CAD system's Itjp.Ijcad.Geometry.Point2dCollection: a list of 2-D points.
using System.Collections;
using System.Collections.Generic;

namespace Itjp.Ijcad.Geometry
{
    public class Point2dCollection : IEnumerable<Point2d>, System.IDisposable
    {
        private readonly List<Point2d> _points = new List<Point2d>();

        public int Count => _points.Count;
        public Point2d this[int i] { get => _points[i]; set => _points[i] = value; }
        public int Add(Point2d p) { _points.Add(p); return _points.Count - 1; }
        public void Clear() => _points.Clear();
        public IEnumerator<Point2d> GetEnumerator() => _points.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public void Dispose() { }
    }
}
