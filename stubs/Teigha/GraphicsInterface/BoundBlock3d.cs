// Stand-in for the CAD library's Teigha.GraphicsInterface.BoundBlock3d: a 3D box.
using System;
using System.Collections.Generic;
using Teigha.Geometry;

namespace Teigha.GraphicsInterface
{
    [Serializable]
    public class BoundBlock3d : IDisposable
    {
        public BoundBlock3d() { }
        private Point3d _min, _max;
        public Point3d GetMinimumPoint() => _min;
        public Point3d GetMaximumPoint() => _max;
        public BoundBlock3d Set(Point3d point1, Point3d point2)
        {
            _min = new Point3d(Math.Min(point1.X, point2.X), Math.Min(point1.Y, point2.Y), Math.Min(point1.Z, point2.Z));
            _max = new Point3d(Math.Max(point1.X, point2.X), Math.Max(point1.Y, point2.Y), Math.Max(point1.Z, point2.Z));
            return this;
        }
        public BoundBlock3d TransformBy(Matrix3d m) => Set(_min.TransformBy(m), _max.TransformBy(m));
        public void Dispose() { }
    }
}
