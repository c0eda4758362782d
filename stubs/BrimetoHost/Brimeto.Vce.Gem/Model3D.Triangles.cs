// Stand-in for Brimeto.Vce.Gem.Model3D of the host application's SDK (continued): the surface model as IModel3D, its triangles'
// materials and flags, and building its triangles from its vertices.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Gem
{
    public partial class Model3D : IModel3D
    {
        /// <summary>The materials the triangles name (serial numbers), by material index.</summary>
        public List<uint> Materials { get; } = new List<uint>();

        /// <summary>Each triangle's material index (-1 or missing: none).</summary>
        public List<int> TriangleMaterials { get; } = new List<int>();

        /// <summary>The triangles flagged (as inside an area of interest, for one).</summary>
        public HashSet<int> FlaggedTriangles { get; } = new HashSet<int>();

        /// <summary>Builds the triangles from the vertices (Delaunay, in plan) when there are none yet.</summary>
        public void ConstructSurface()
        {
            if (Triangles.Count > 0 || Vertices.Count < 3) return;
            foreach (var t in Delaunay(Vertices)) Triangles.Add(t);
        }

        public bool IsTrianglePresent(int triangleIndex) => triangleIndex >= 0 && triangleIndex < Triangles.Count;
        public bool IsTriangleMaterialPresent(int triangleIndex) => GetTriangleMaterial(triangleIndex) >= 0;
        public int GetTriangleMaterial(int triangleIndex) =>
            triangleIndex >= 0 && triangleIndex < TriangleMaterials.Count ? TriangleMaterials[triangleIndex] : -1;

        /// <summary>The serial number of the material of an index (0: none).</summary>
        public uint MaterialFromIndex(int materialIndex) => materialIndex >= 0 && materialIndex < Materials.Count ? Materials[materialIndex] : 0;

        public bool FlagTriangle(int triangleIndex) => FlaggedTriangles.Contains(triangleIndex);

        public int GetTriangleIVertex(int triangleIndex, byte corner) => Triangles[triangleIndex][corner];

        /// <summary>Whether a triangle's edge (from corner edge to the next) lies on a drape line or a break line: the
        /// stand-in keeps no lines in its surfaces, so none does.</summary>
        public void GetTriangleDrapeLine(int triangleIndex, byte edge, ref bool isDrape, ref bool isBreak)
        {
            isDrape = false;
            isBreak = false;
        }

        public void GetTriangleBreakLine(int triangleIndex, byte edge, ref bool isBreakDrape, ref bool isBreak, ref byte drapeVertex)
        {
            isBreakDrape = false;
            isBreak = false;
        }

        /// <summary>The vertex the edge starts at and the corner it ends at.</summary>
        public void GetTriangleLeftCorner(int triangleIndex, byte edge, ref int leftCorner, ref byte rightCorner)
        {
            leftCorner = Triangles[triangleIndex][edge % 3];
            rightCorner = (byte)((edge + 1) % 3);
        }

        /// <summary>What a pick searches: the surface itself.</summary>
        public object GetLocator() => this;

        /// <summary>The triangle under a plan position, through a locator (see the five-argument form).</summary>
        public bool PickSurface(object locator, Point3D position, ref Primitive primitive, ref int triangleIndex, ref byte triangleIVertex, ref Point3D onSurface)
        {
            bool hit = PickSurface(position, out Primitive p, out int t, out byte v, out Point3D s);
            if (hit)
            {
                primitive = p;
                triangleIndex = t;
                triangleIVertex = v;
                onSurface = s;
            }
            return hit;
        }

        private static IEnumerable<int[]> Delaunay(List<Point3D> points)
        {
            double minX = points.Min(p => p.X), minY = points.Min(p => p.Y), maxX = points.Max(p => p.X), maxY = points.Max(p => p.Y);
            double d = Math.Max(maxX - minX, maxY - minY) * 20 + 1, mx = (minX + maxX) / 2, my = (minY + maxY) / 2;
            var all = new List<Point3D>(points) { new Point3D(mx - d, my - d, 0), new Point3D(mx + d, my - d, 0), new Point3D(mx, my + d, 0) };
            int n = points.Count;
            var triangles = new List<int[]> { new[] { n, n + 1, n + 2 } };
            for (int i = 0; i < n; i++)
            {
                Point3D p = all[i];
                var bad = triangles.Where(t => InCircle(all[t[0]], all[t[1]], all[t[2]], p)).ToList();
                var edges = new List<(int, int)>();
                foreach (var t in bad)
                    for (int e = 0; e < 3; e++)
                    {
                        var edge = (t[e], t[(e + 1) % 3]);
                        int shared = bad.Count(o => o != t && o.Contains(edge.Item1) && o.Contains(edge.Item2));
                        if (shared == 0) edges.Add(edge);
                    }
                triangles.RemoveAll(bad.Contains);
                foreach (var (a, b) in edges)
                    triangles.Add(CounterClockwise(all, new[] { a, b, i }));
            }
            return triangles.Where(t => t.All(v => v < n)).ToList();
        }

        private static int[] CounterClockwise(List<Point3D> all, int[] t)
        {
            Point3D a = all[t[0]], b = all[t[1]], c = all[t[2]];
            return (b.X - a.X) * (c.Y - a.Y) - (c.X - a.X) * (b.Y - a.Y) >= 0 ? t : new[] { t[0], t[2], t[1] };
        }

        private static bool InCircle(Point3D a, Point3D b, Point3D c, Point3D p)
        {
            if ((b.X - a.X) * (c.Y - a.Y) - (c.X - a.X) * (b.Y - a.Y) < 0) { var s = b; b = c; c = s; }
            double ax = a.X - p.X, ay = a.Y - p.Y, bx = b.X - p.X, by = b.Y - p.Y, cx = c.X - p.X, cy = c.Y - p.Y;
            return (ax * ax + ay * ay) * (bx * cy - cx * by) - (bx * bx + by * by) * (ax * cy - cx * ay) + (cx * cx + cy * cy) * (ax * by - bx * ay) > 0;
        }

        /// <summary>Whether a triangle's edge (from the corner edge to the next) lies on a break line, that line's index and whether
        /// the edge is drawn: the stand-in keeps no lines in its surfaces, so none does.</summary>
        public void GetTriangleBreakLine(int triangleIndex, int edge, out bool isBreak, out int breaklineIndex, out bool visible)
        {
            isBreak = false;
            breaklineIndex = -1;
            visible = true;
        }

        /// <summary>Sets how the surface is drawn.</summary>
        public void SetAndTransactDisplayMode(Brimeto.Vce.Graphics.DisplayMode mode) => Mode = mode;

        /// <summary>How far the surface's faces are drawn off its lines.</summary>
        public int FaceDisplacement { get; set; }
    }
}
