// Stand-in for the CAD library's Teigha.DatabaseServices.Face: a 3D face of four corners.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    /// <summary>
    /// Holds four corner points; the constructor ignores its four edge-visibility flags, unlike the
    /// library's Face, which keeps them.
    /// </summary>
    [Serializable]
    public class Face : Entity
    {
        private Point3d[] _p = new Point3d[4];
        public Face() { }
        public Face(Point3d p0, Point3d p1, Point3d p2, Point3d p3, bool e0, bool e1, bool e2, bool e3) { _p = new[] { p0, p1, p2, p3 }; }
        public Point3d GetVertexAt(short index) => _p[index];
        public void SetVertexAt(short index, Point3d p) => _p[index] = p;
    }
}
