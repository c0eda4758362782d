// Stand-in for Brimeto.Vce.Gem.Gem of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>A triangulated terrain surface (a clipped copy of a surface model, for example).</summary>
    public class Gem
    {
        /// <summary>The kinds of gem.</summary>
        public enum ModelType
        {
            Gem3d,
        }

        private readonly System.Collections.Generic.List<Brimeto.Vce.Geometry.Point3D> vertices = new System.Collections.Generic.List<Brimeto.Vce.Geometry.Point3D>();

        public Gem() { }

        public Gem(ModelType type) { Type = type; }

        public ModelType Type { get; }

        /// <summary>The triangles of the gem once it is constructed (three vertex indices each).</summary>
        public System.Collections.Generic.List<int[]> Triangles { get; private set; } = new System.Collections.Generic.List<int[]>();

        public int NumberOfVertices => vertices.Count;

        public Brimeto.Vce.Geometry.Point3D GetVertexPoint(int vertex) => vertices[vertex];

        public void AddVertex(bool checkDuplicate, GemVertexType type, int flags, ref Brimeto.Vce.Geometry.Point3D point)
        {
            var p = point;
            if (checkDuplicate && vertices.Exists(v => v.X == p.X && v.Y == p.Y)) return;
            vertices.Add(point);
        }

        /// <summary>Triangulates the vertices in plan.</summary>
        public void ConstructSurface() => Triangles = PlanTriangulation.Triangulate(vertices);
    }
}
