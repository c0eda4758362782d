// Stand-in for the CAD library's Teigha.Geometry.Point2dCollection: a list of 2D points.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Teigha.Geometry
{
    [Serializable]
    public class Point2dCollection : IEnumerable<Point2d>, IDisposable
    {
        private readonly List<Point2d> _points = new List<Point2d>();

        public Point2dCollection() { }
        public Point2dCollection(Point2d[] points) { _points.AddRange(points); }

        public int Count => _points.Count;
        public Point2d this[int i] { get => _points[i]; set => _points[i] = value; }
        public int Add(Point2d p) { _points.Add(p); return _points.Count - 1; }
        public void Clear() => _points.Clear();
        public bool Contains(Point2d p) => _points.Contains(p);
        public void RemoveAt(int i) => _points.RemoveAt(i);
        public Point2d[] ToArray() => _points.ToArray();

        public IEnumerator<Point2d> GetEnumerator() => _points.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        /// <summary>
        /// Empty here; the library's collection frees native memory on Dispose.
        /// </summary>
        public void Dispose() { }
    }
}
