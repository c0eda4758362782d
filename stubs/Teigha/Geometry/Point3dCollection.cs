// Stand-in for the CAD library's Teigha.Geometry.Point3dCollection: a list of points.
using System.Collections;
using System.Collections.Generic;

namespace Teigha.Geometry
{
    [System.Serializable]
    public class Point3dCollection : IEnumerable<Point3d>, System.IDisposable
    {
        private readonly List<Point3d> _points = new List<Point3d>();

        public Point3dCollection() { }
        public Point3dCollection(Point3d[] points) { _points.AddRange(points); }

        public int Count => _points.Count;
        public Point3d this[int i] { get => _points[i]; set => _points[i] = value; }
        public int Add(Point3d p) { _points.Add(p); return _points.Count - 1; }
        public void Clear() => _points.Clear();
        public bool Contains(Point3d p) => _points.Contains(p);
        public int IndexOf(Point3d p) => _points.IndexOf(p);
        public void RemoveAt(int i) => _points.RemoveAt(i);
        public IEnumerator<Point3d> GetEnumerator() => _points.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        /// <summary>
        /// Empty here; the library's collection frees native memory on Dispose.
        /// </summary>
        public void Dispose() { }
    }
}
