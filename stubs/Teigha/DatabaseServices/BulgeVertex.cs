// Stand-in for the CAD library's Teigha.DatabaseServices.BulgeVertex: a 2D vertex with the bulge of the
// segment that follows it.
using System;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class BulgeVertex
    {
        public BulgeVertex(Point2d vertex, double bulge) { Vertex = vertex; Bulge = bulge; }

        public Point2d Vertex { get; set; }
        public double Bulge { get; set; }
    }
}
