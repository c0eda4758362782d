// Stand-in for Brimeto.Vce.Gem.Gem of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>A triangulated terrain surface (a clipped copy of a surface model, for example).</summary>
    public class Gem
    {
        private readonly System.Collections.Generic.List<Brimeto.Vce.Geometry.Point3D> vertices = new System.Collections.Generic.List<Brimeto.Vce.Geometry.Point3D>();
        private System.Collections.Generic.List<int> outline = new System.Collections.Generic.List<int>();

        /// <summary>The kinds of model a surface is built as.</summary>
        public enum ModelType
        {
            Surface,
            Gem3d,
        }

        public Gem() { }

        public Gem(ModelType modelType) { Type = modelType; }

        public ModelType Type { get; }

        /// <summary>Whether building the surface shows its progress (nothing is shown here).</summary>
        public bool ShowProgressBar { get; set; }

        /// <summary>The longest outer edge the built surface keeps (the plain surface keeps its whole hull).</summary>
        public double MaxOuterLength { get; set; } = double.PositiveInfinity;

        public int NumberOfVertices => vertices.Count;

        /// <summary>Adds a vertex; its index.</summary>
        public int AddVertex(bool checkDuplicates, GemVertexType type, int flags, ref Brimeto.Vce.Geometry.Point3D point)
        {
            vertices.Add(point);
            return vertices.Count - 1;
        }

        public Brimeto.Vce.Geometry.Point3D GetVertexPoint(int index) => vertices[index];

        /// <summary>Builds the surface over the vertices. Plain: it finds the surface's outline, the plan hull of the
        /// vertices, counter-clockwise; false for fewer than three vertices.</summary>
        public bool ConstructSurface()
        {
            var order = System.Linq.Enumerable.ToList(System.Linq.Enumerable.ThenBy(
                System.Linq.Enumerable.OrderBy(System.Linq.Enumerable.Range(0, vertices.Count), i => vertices[i].X), i => vertices[i].Y));
            outline = new System.Collections.Generic.List<int>();
            if (order.Count < 3)
                return false;
            double Cross(int o, int a, int b) => (vertices[a].X - vertices[o].X) * (vertices[b].Y - vertices[o].Y) - (vertices[a].Y - vertices[o].Y) * (vertices[b].X - vertices[o].X);
            var hull = new System.Collections.Generic.List<int>();
            foreach (var pass in new[] { order, System.Linq.Enumerable.ToList(System.Linq.Enumerable.Reverse(order)) })
            {
                int start = hull.Count;
                foreach (var i in pass)
                {
                    while (hull.Count >= start + 2 && Cross(hull[hull.Count - 2], hull[hull.Count - 1], i) <= 0)
                        hull.RemoveAt(hull.Count - 1);
                    hull.Add(i);
                }
                hull.RemoveAt(hull.Count - 1);
            }
            outline = hull;
            return outline.Count >= 3;
        }

        /// <summary>The indices of the vertices on the built surface's outline, in order.</summary>
        public System.Collections.Generic.List<int> GetOutlineAsListOfPointIndices() => new System.Collections.Generic.List<int>(outline);
    }
}
