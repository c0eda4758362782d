// Stand-in for the CAD library's Teigha.DatabaseServices.Vertex2d: a vertex of a Polyline2d.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class Vertex2d : Entity
    {
        public Vertex2d() { }
        public Vertex2d(Point3d position, double bulge, double startWidth, double endWidth, double tangent) { Position = position; Bulge = bulge; }
        public Point3d Position { get; set; }
        public double Bulge { get; set; }
    }
}
