// Stand-in for Brimeto.Vce.Gem.Gem of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Gem
{
    /// <summary>A triangulated terrain surface (a clipped copy of a surface model, for example).</summary>
    public class Gem
    {
        /// <summary>The surface's Vertices and triangles (three vertex indices each).</summary>
        public List<Point3D> Vertices { get; } = new List<Point3D>();
        public List<int[]> Triangles { get; } = new List<int[]>();

        /// <summary>Lines draped on the surface as breaklines (kept; the stand-in does not triangulate again).</summary>
        public List<Point3D[]> Drapelines { get; } = new List<Point3D[]>();

        /// <summary>Whether the surface is limited to its boundary.</summary>
        public bool IsLimited { get; set; }

        public Gem Clone()
        {
            var copy = new Gem { IsLimited = IsLimited };
            copy.Vertices.AddRange(Vertices);
            foreach (var t in Triangles) copy.Triangles.Add((int[])t.Clone());
            copy.Drapelines.AddRange(Drapelines);
            return copy;
        }

        /// <summary>The surface area and the plan area of the part of the surface inside the closed line; false when the line
        /// does not enclose an area. (The last argument asks for the areas of the line's inside.)</summary>
        public bool GetAreas(Brimeto.Vce.Geometry.PolySeg.PolySeg boundary, out double surfaceArea, out double planimetricArea, bool inside)
        {
            surfaceArea = 0; planimetricArea = 0;
            var outline = new List<Point3D>(boundary.ToPoint3DArray());
            if (outline.Count > 1 && Point3D.IsDuplicate(outline[0], outline[outline.Count - 1])) outline.RemoveAt(outline.Count - 1);
            if (outline.Count < 3) return false;
            foreach (var t in Triangles)
            {
                Point3D a = Vertices[t[0]], b = Vertices[t[1]], c = Vertices[t[2]];
                double cross = (b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X);
                if (cross == 0) continue;
                // The triangle's plane: the surface area is the plan area over the cosine of its slope.
                double ux = b.X - a.X, uy = b.Y - a.Y, uz = b.Z - a.Z, vx = c.X - a.X, vy = c.Y - a.Y, vz = c.Z - a.Z;
                double nx = uy * vz - uz * vy, ny = uz * vx - ux * vz, nz = ux * vy - uy * vx;
                double factor = Math.Sqrt(nx * nx + ny * ny + nz * nz) / Math.Abs(nz);
                var clip = cross > 0 ? new[] { a, b, c } : new[] { a, c, b };
                double plan = Math.Abs(PlanArea(ClipToTriangle(outline, clip)));
                planimetricArea += plan;
                surfaceArea += plan * factor;
            }
            return true;
        }

        // Sutherland-Hodgman: the part of a polygon inside a counter-clockwise triangle.
        private static List<Point3D> ClipToTriangle(List<Point3D> polygon, Point3D[] triangle)
        {
            var result = polygon;
            for (int e = 0; e < 3 && result.Count > 0; e++)
            {
                Point3D p = triangle[e], q = triangle[(e + 1) % 3];
                double Side(Point3D r) => (q.X - p.X) * (r.Y - p.Y) - (q.Y - p.Y) * (r.X - p.X);
                var input = result;
                result = new List<Point3D>();
                for (int i = 0; i < input.Count; i++)
                {
                    Point3D cur = input[i], prev = input[(i + input.Count - 1) % input.Count];
                    double sc = Side(cur), sp = Side(prev);
                    if (sc >= 0)
                    {
                        if (sp < 0) result.Add(Point3D.Lerp(prev, cur, sp / (sp - sc)));
                        result.Add(cur);
                    }
                    else if (sp >= 0)
                        result.Add(Point3D.Lerp(prev, cur, sp / (sp - sc)));
                }
            }
            return result;
        }

        private static double PlanArea(List<Point3D> polygon)
        {
            double a = 0;
            for (int i = 0; i < polygon.Count; i++)
            {
                Point3D p = polygon[i], q = polygon[(i + 1) % polygon.Count];
                a += p.X * q.Y - q.X * p.Y;
            }
            return a / 2;
        }

        /// <summary>Drapes a line onto the surface as a breakline.</summary>
        public void AddDrapelines(bool temporary, Point3D[] nodes, int count)
        {
            var line = new Point3D[Math.Min(count, nodes.Length)];
            Array.Copy(nodes, line, line.Length);
            Drapelines.Add(line);
        }

        // The surface's upkeep between edits: the stand-in keeps no flags, warnings or temporary lines and does not
        // triangulate again, so these change nothing.
        public void Flag2Vertices(bool flag) { }
        public void ClearWarnings() { }
        public void TreatAllEdgesAsBreaklines() { }
        public void ReconstructSurfaceNotRemoveVertices() { }
        public void RemoveTemporaryBreaklines() { }
        public void Compact() { }

        private System.Collections.Generic.List<int> outline = new System.Collections.Generic.List<int>();

        /// <summary>The kinds of model a surface is built as.</summary>
        public enum ModelType
        {
            Surface,
            Gem3d,
            // The kinds the accuracy verification panels build: a Delaunay triangle mesh over the points, a working surface.
            Dsm_Trimesh_DelaunayTriangulation,
            WorkSpace,
        }

        public Gem() { }

        public Gem(ModelType modelType) { Type = modelType; }

        public ModelType Type { get; }

        /// <summary>Whether building the surface shows its progress (nothing is shown here).</summary>
        public bool ShowProgressBar { get; set; }

        /// <summary>The longest outer edge the built surface keeps (the plain surface keeps its whole hull).</summary>
        public double MaxOuterLength { get; set; } = double.PositiveInfinity;

        public int NumberOfVertices => Vertices.Count;

        /// <summary>Adds a vertex; its index. With the first argument set, a vertex at the same plan position is found instead (the
        /// accuracy verification panel names that argument 'add').</summary>
        public int AddVertex(bool add, GemVertexType type, int flags, ref Brimeto.Vce.Geometry.Point3D point)
        {
            var p = point;
            int found = add ? Vertices.FindIndex(v => v.X == p.X && v.Y == p.Y) : -1;
            if (found >= 0) return found;
            Vertices.Add(point);
            return Vertices.Count - 1;
        }

        public Brimeto.Vce.Geometry.Point3D GetVertexPoint(int index) => Vertices[index];

        /// <summary>Builds the surface over the Vertices. Plain: it finds the surface's outline, the plan hull of the
        /// Vertices, counter-clockwise; false for fewer than three Vertices.</summary>
        public bool ConstructSurface()
        {
            var order = System.Linq.Enumerable.ToList(System.Linq.Enumerable.ThenBy(
                System.Linq.Enumerable.OrderBy(System.Linq.Enumerable.Range(0, Vertices.Count), i => Vertices[i].X), i => Vertices[i].Y));
            outline = new System.Collections.Generic.List<int>();
            Triangles.Clear();
            if (order.Count < 3)
                return false;
            double Cross(int o, int a, int b) => (Vertices[a].X - Vertices[o].X) * (Vertices[b].Y - Vertices[o].Y) - (Vertices[a].Y - Vertices[o].Y) * (Vertices[b].X - Vertices[o].X);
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
            Triangles.AddRange(PlanTriangulation.Triangulate(Vertices));
            return outline.Count >= 3;
        }

        /// <summary>The indices of the Vertices on the built surface's outline, in order.</summary>
        public System.Collections.Generic.List<int> GetOutlineAsListOfPointIndices() => new System.Collections.Generic.List<int>(outline);

        /// <summary>The breaklines added, as pairs of vertex indices (kept; the stand-in's triangulation does not hold to them).</summary>
        public List<int[]> Breaklines { get; } = new List<int[]>();

        public void AddBreakline(bool temporary, int flags, int vertex0, int vertex1) => Breaklines.Add(new[] { vertex0, vertex1 });

        public int NumberOfTriangles => Triangles.Count;

        /// <summary>A triangle's corner: the vertex index and its point.</summary>
        public void GetTriangleVertex(int triangleIndex, int corner, out int vertexIndex, out Point3D point)
        {
            vertexIndex = Triangles[triangleIndex][corner];
            point = Vertices[vertexIndex];
        }

        /// <summary>The point of the surface straight above or below a plan position (the height read on the triangle under it);
        /// false where no triangle lies under the position.</summary>
        public bool PickSurface(Point3D position, ref Point3D surfacePoint)
        {
            foreach (var t in Triangles)
            {
                Point3D a = Vertices[t[0]], b = Vertices[t[1]], c = Vertices[t[2]];
                double det = (b.Y - c.Y) * (a.X - c.X) + (c.X - b.X) * (a.Y - c.Y);
                if (det == 0) continue;
                double l1 = ((b.Y - c.Y) * (position.X - c.X) + (c.X - b.X) * (position.Y - c.Y)) / det;
                double l2 = ((c.Y - a.Y) * (position.X - c.X) + (a.X - c.X) * (position.Y - c.Y)) / det;
                double l3 = 1 - l1 - l2;
                const double eps = -1e-12;
                if (l1 < eps || l2 < eps || l3 < eps) continue;
                surfacePoint = new Point3D(position.X, position.Y, l1 * a.Z + l2 * b.Z + l3 * c.Z);
                return true;
            }
            return false;
        }

        /// <summary>The outline of the triangulated surface: the edges that belong to one triangle only, chained from the first one
        /// into a loop (the first loop, where the surface has holes).</summary>
        public Point3DArray ExtractOutlines()
        {
            var count = new Dictionary<long, int>();
            var next = new Dictionary<int, int>();
            long Key(int i, int j) => i < j ? ((long)i << 32) | (uint)j : ((long)j << 32) | (uint)i;
            foreach (var t in Triangles)
                for (int e = 0; e < 3; e++)
                {
                    long k = Key(t[e], t[(e + 1) % 3]);
                    count[k] = count.TryGetValue(k, out var n) ? n + 1 : 1;
                }
            foreach (var t in Triangles)
                for (int e = 0; e < 3; e++)
                    if (count[Key(t[e], t[(e + 1) % 3])] == 1)
                        next[t[e]] = t[(e + 1) % 3];
            var result = new Point3DArray();
            if (next.Count == 0)
                return result;
            int start = System.Linq.Enumerable.First(next.Keys), current = start;
            do
            {
                result.Add(Vertices[current]);
                if (!next.TryGetValue(current, out current))
                    break;
            } while (current != start && result.Count <= next.Count);
            return result;
        }
    }
}
