// Stand-in for the CAD library's Teigha.Geometry.Extents2d: a 2D box from a lower-left to an upper-right point.
using System;
using System.Collections.Generic;

namespace Teigha.Geometry
{
    [Serializable]
    public struct Extents2d
    {
        public Extents2d(Point2d min, Point2d max) { MinPoint = min; MaxPoint = max; }
        public Extents2d(double minX, double minY, double maxX, double maxY) : this(new Point2d(minX, minY), new Point2d(maxX, maxY)) { }
        public Point2d MinPoint { get; }
        public Point2d MaxPoint { get; }
    }
}
