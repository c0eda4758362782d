// Stand-in for the host application's SDK gem batch builder of a surface model: gathers vertices, triangulates them in plan
// and puts the result into the surface.
using System.Collections.Generic;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Gem
{
    public class GemBatchBuilder
    {
        private readonly Model3D surface;
        private readonly List<Point3D> vertices = new List<Point3D>();
        private List<int[]> triangles = new List<int[]>();

        public GemBatchBuilder(Model3D surface) { this.surface = surface; }

        public void AddVertex(ref Point3D point) => vertices.Add(point);

        /// <summary>Triangulates the vertices gathered.</summary>
        public void Construction() => triangles = PlanTriangulation.Triangulate(vertices);

        /// <summary>Replaces the surface's vertices and triangles by those built.</summary>
        public void CommitGem()
        {
            surface.Vertices.Clear();
            surface.Vertices.AddRange(vertices);
            surface.Triangles.Clear();
            surface.Triangles.AddRange(triangles);
        }
    }
}
