// Stand-in for Brimeto.Vce.Geometry.Point3DArray of the host application's SDK: a growable array of points (a surface's outline, for example).
using System.Collections.Generic;

namespace Brimeto.Vce.Geometry
{
    public class Point3DArray : List<Point3D>
    {
        public Point3DArray() { }

        public Point3DArray(IEnumerable<Point3D> points) : base(points) { }
    }
}
