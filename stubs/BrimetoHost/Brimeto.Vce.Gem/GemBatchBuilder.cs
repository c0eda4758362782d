// Stand-in for Brimeto.Vce.Gem.GemBatchBuilder of the host application's SDK (its surface engine): a plain in-memory version with only the members the parts call.
// The surface is triangulated in plan (Delaunay) from its vertices; breaklines are kept, not enforced.
using System.Collections.Generic;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Gem
{
    /// <summary>Collects the vertices and breaklines of a surface and builds its triangles.</summary>
    public class GemBatchBuilder
    {
        private readonly Model3D model;
        private readonly List<Point3D> vertices = new List<Point3D>();
        private uint materialCurrent;
        private GemMaterialMap materialMap = new GemMaterialMap();

        public GemBatchBuilder(Model3D model) { this.model = model; }

        /// <summary>The breaklines (pairs of vertex indices), by breakline kind.</summary>
        public List<int[]> Breaklines { get; } = new List<int[]>();

        /// <summary>Adds a vertex and gives its index.</summary>
        public int AddVertex(ref Point3D vertex)
        {
            vertices.Add(vertex);
            return vertices.Count - 1;
        }

        /// <summary>Keeps a breakline between two vertices; false when either is not one of the builder's vertices.</summary>
        public bool AddBreakline(int kind, int fromVertex, int toVertex)
        {
            if (fromVertex < 0 || toVertex < 0 || fromVertex >= vertices.Count || toVertex >= vertices.Count) return false;
            Breaklines.Add(new[] { kind, fromVertex, toVertex });
            return true;
        }

        public void GetMaterialCurrent(out uint material, out GemMaterialMap map)
        {
            material = materialCurrent;
            map = materialMap;
        }

        public void SetMaterialCurrent(uint material, GemMaterialMap map)
        {
            materialCurrent = material;
            materialMap = map ?? new GemMaterialMap();
        }

        /// <summary>Triangulates the vertices into the surface (its earlier triangles are replaced); false when no triangle results.</summary>
        public bool Construction()
        {
            model.Vertices.Clear();
            model.Vertices.AddRange(vertices);
            model.Triangles.Clear();
            model.ConstructSurface();
            return model.Triangles.Count > 0;
        }

        public void CommitWarningFlags() { }

        /// <summary>Counts breaklines given twice (coincident), breaklines on one vertex (self-intersecting) and vertices no
        /// triangle uses (holes); true where there are none of the first two.</summary>
        public bool FormDrapelinesFromBreaklines(out int coincidentLines, out int selfIntersections, out int groundHoles)
        {
            var seen = new HashSet<long>();
            coincidentLines = selfIntersections = 0;
            foreach (var line in Breaklines)
            {
                if (line[1] == line[2]) { selfIntersections++; continue; }
                long key = (long)System.Math.Min(line[1], line[2]) << 32 | (uint)System.Math.Max(line[1], line[2]);
                if (!seen.Add(key)) coincidentLines++;
            }
            var used = new HashSet<int>();
            foreach (var triangle in model.Triangles)
                foreach (var corner in triangle) used.Add(corner);
            groundHoles = model.Vertices.Count - used.Count;
            return coincidentLines == 0 && selfIntersections == 0;
        }

        /// <summary>Gives the triangles that touch a breakline vertex the material.</summary>
        public void SetMaterialToBreaklineTriangles(uint material, ref GemMaterialMap map, bool replace)
        {
            var onBreaklines = new HashSet<int>();
            foreach (var line in Breaklines) { onBreaklines.Add(line[1]); onBreaklines.Add(line[2]); }
            for (int t = 0; t < model.Triangles.Count; t++)
                foreach (var corner in model.Triangles[t])
                    if (onBreaklines.Contains(corner) && (replace || !map.TriangleMaterials.ContainsKey(t)))
                        map.TriangleMaterials[t] = material;
        }

        /// <summary>Builds the surface from what was added.</summary>
        public void CommitGem()
        {
            if (model.Triangles.Count == 0)
                Construction();
        }

        /// <summary>How many vertices the builder holds.</summary>
        public int NumberOfVertices() => vertices.Count;

        /// <summary>Keeps the built surface; false when it has no triangles.</summary>
        public bool Commit()
        {
            CommitGem();
            return model.Triangles.Count > 0;
        }
    }
}
