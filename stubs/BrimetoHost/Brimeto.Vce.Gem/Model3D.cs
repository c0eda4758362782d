// Stand-in for Brimeto.Vce.Gem.Model3D of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Gem
{
    /// <summary>A surface model (triangulated terrain).</summary>
    public partial class Model3D : EntityBase
    {
        public Model3D(uint serialNumber) : base(serialNumber) { }

        /// <summary>Statistics of a surface (or a region of it) that a volume computation gathers.</summary>
        public struct SurfaceStats
        {
            /// <summary>The average depths of cut and fill and the deepest cut and highest fill points.</summary>
            public double AvgCutDepth;
            public double AvgFillDepth;
            public Point3D MaxCut;
            public Point3D MaxFill;
            /// <summary>The plan area and the (sloped) surface area of the triangles.</summary>
            public double AreaPlan;
            public double AreaSurface;
        }

        /// <summary>The surface's vertices.</summary>
        public List<Point3D> Vertices { get; } = new List<Point3D>();

        /// <summary>The surface's triangles, three vertex indices each.</summary>
        public List<int[]> Triangles { get; } = new List<int[]>();

        public Point3D GetVertexPoint(int vertex) => Vertices[vertex];

        public int GetTriangleIVertex(int triangle, int corner) => Triangles[triangle][corner];

        /// <summary>Drops the position onto the surface: the point of the triangle below or above it.</summary>
        public bool PickSurface(Point3D position, out Point3D onSurface)
            => PickSurface(position, out _, out _, out _, out onSurface);

        /// <summary>Finds the triangle whose plan view holds the position, and the point on it; the nearest corner is given too.</summary>
        public bool PickSurface(Point3D position, out Primitive primitive, out int triangleIndex, out byte triangleIVertex, out Point3D onSurface)
        {
            for (int t = 0; t < Triangles.Count; t++)
            {
                Point3D a = Vertices[Triangles[t][0]], b = Vertices[Triangles[t][1]], c = Vertices[Triangles[t][2]];
                double d = (b.Y - c.Y) * (a.X - c.X) + (c.X - b.X) * (a.Y - c.Y);
                if (d == 0) continue;
                double wa = ((b.Y - c.Y) * (position.X - c.X) + (c.X - b.X) * (position.Y - c.Y)) / d;
                double wb = ((c.Y - a.Y) * (position.X - c.X) + (a.X - c.X) * (position.Y - c.Y)) / d;
                double wc = 1 - wa - wb;
                const double eps = -1e-12;
                if (wa < eps || wb < eps || wc < eps) continue;
                primitive = Primitive.Triangle;
                triangleIndex = t;
                triangleIVertex = (byte)(wa >= wb && wa >= wc ? 0 : wb >= wc ? 1 : 2);
                onSurface = new Point3D(position.X, position.Y, wa * a.Z + wb * b.Z + wc * c.Z);
                return true;
            }
            primitive = Primitive.None;
            triangleIndex = -1;
            triangleIVertex = 0;
            onSurface = Point3D.Undefined;
            return false;
        }
        /// <summary>The serial numbers of the boundaries the surface was built with.</summary>
        public List<uint> Boundaries { get; } = new List<uint>();

        /// <summary>The serial numbers of the holes cut out of the surface.</summary>
        public List<uint> Holes { get; } = new List<uint>();

        /// <summary>The short description the host shows for a surface classification.</summary>
        public static string SurfaceClassificationShortDescription(SurfaceClassification classification)
        {
            return classification == SurfaceClassification.f3DSurface ? "3D Surface" : classification.ToString();
        }

        /// <summary>The outline of the surface, as it was built.</summary>
        public Brimeto.Vce.Geometry.PolySeg.PolySeg Boundary { get; set; }

        public int NumberOfTriangles => Triangles.Count;

        /// <summary>The corner of a triangle: its vertex index and point.</summary>
        public void GetTriangleVertex(int triangle, int corner, out int vertexIndex, out Point3D vertex)
        {
            vertexIndex = Triangles[triangle][corner];
            vertex = Vertices[vertexIndex];
        }

        /// <summary>The colour the surface is drawn in.</summary>
        public System.Drawing.Color Color { get; set; } = System.Drawing.Color.Green;

        /// <summary>How the surface is drawn.</summary>
        public Brimeto.Vce.Graphics.DisplayMode Mode { get; set; } = Brimeto.Vce.Graphics.DisplayMode.Shaded;

        /// <summary>The surface's classification and the takeoff category it serves.</summary>
        public SurfaceClassification Classification { get; set; }
        public LayerSurfaceCategory SurfaceLayerCategory { get; set; }

        /// <summary>The name itself when no other surface of the view has it, else the name followed by the first free number.</summary>
        public static string GetUniqueName(string name, IModel3D surface, Brimeto.Vce.Interfaces.SnapIn.IMemberManagement view)
        {
            var taken = new System.Collections.Generic.HashSet<string>();
            if (view != null)
                foreach (var member in view)
                    if (member is Model3D other && !ReferenceEquals(other, surface) && other.Name != null)
                        taken.Add(other.Name);
            if (!taken.Contains(name))
                return name;
            int n = 2;
            while (taken.Contains(name + " " + n))
                n++;
            return name + " " + n;
        }
        /// <summary>The corners of the box round the surface's vertices (undefined when it has none).</summary>
        public void GetLimits(out Point3D minimum, out Point3D maximum)
        {
            if (Vertices.Count == 0)
            {
                minimum = maximum = Point3D.Undefined;
                return;
            }
            minimum = new Point3D(Vertices.Min(v => v.X), Vertices.Min(v => v.Y), Vertices.Min(v => v.Z));
            maximum = new Point3D(Vertices.Max(v => v.X), Vertices.Max(v => v.Y), Vertices.Max(v => v.Z));
        }

        /// <summary>Whether the surface has triangles.</summary>
        public bool IsConstructed => Triangles.Count > 0;

        /// <summary>How many triangles carry a material: every triangle of the stand-in's surfaces does.</summary>
        public uint NumberOfTrianglesWithMaterial => (uint)Triangles.Count;
        /// <summary>The vertex indices round the surface's outer edge (the triangle edges no other triangle shares), in order
        /// along the edge from the first such edge found.</summary>
        public int[] GetBoundaryAsPointIndex()
        {
            var directed = new Dictionary<int, int>();
            var edges = new HashSet<(int, int)>();
            foreach (var t in Triangles)
                for (int k = 0; k < 3; k++)
                    edges.Add((t[k], t[(k + 1) % 3]));
            foreach (var e in edges)
                if (!edges.Contains((e.Item2, e.Item1)) && !directed.ContainsKey(e.Item1))
                    directed[e.Item1] = e.Item2;
            var loop = new List<int>();
            if (directed.Count == 0) return loop.ToArray();
            int start = directed.Keys.First(), v = start;
            do
            {
                loop.Add(v);
                if (!directed.TryGetValue(v, out v)) break;
            } while (v != start && loop.Count <= directed.Count);
            return loop.ToArray();
        }
        /// <summary>The handle of the surfaces' member type.</summary>
        public Guid ImitationTypeGuid => Brimeto.Vce.Core.ImitationTypeAdministrator.SurfaceTypeHandle;
        public int NumberOfVertices => Vertices.Count;

        /// <summary>Builds the surface anew from the vertices given to the builder.</summary>
        public GemBatchBuilder GetGemBatchBuilder() => new GemBatchBuilder(this);

        /// <summary>The bands and colours the surface is coloured by elevation with.</summary>
        public bool ElevationDisplaySmooth { get; private set; }
        public double[] ElevationDisplayBands { get; private set; } = new double[0];
        public System.Drawing.Color[] ElevationDisplayColors { get; private set; } = new System.Drawing.Color[0];

        public void SetElevationDisplayBands(bool smooth, double[] bands, System.Drawing.Color[] colors)
        {
            ElevationDisplaySmooth = smooth;
            ElevationDisplayBands = bands ?? new double[0];
            ElevationDisplayColors = colors ?? new System.Drawing.Color[0];
        }

        /// <summary>Adds the members that shape the surface (its boundaries and break lines); the points of a point cloud region
        /// among them become vertices of the surface, triangulated anew.</summary>
        public void AddInfluences(IEnumerable<Brimeto.Vce.Interfaces.SnapIn.ISnapIn> members)
        {
            var list = members.ToList();
            Boundaries.AddRange(list.Select(m => m.SerialNumber).Where(s => !Boundaries.Contains(s)).ToList());
            var clouds = list.OfType<Brimeto.Vce.Interfaces.PointCloud.IExposedPointCloudRegion>()
                .Select(r => r.Integration.Provide<Brimeto.Sde.CloudId>()).Where(id => id != null).ToList();
            if (clouds.Count == 0) return;
            foreach (var id in clouds)
                Vertices.AddRange(new Brimeto.Sde.Cloud(id).Points.Select(p => new Point3D(p.X, p.Y, p.Z)));
            Triangles.Clear();
            ConstructSurface();
        }

        /// <summary>The surface in the container of the given name; null when there is none.</summary>
        public static Model3D FindName(IEnumerable<Brimeto.Vce.Interfaces.SnapIn.ISnapIn> container, string name)
            => container?.OfType<Model3D>().FirstOrDefault(m => m.Name == name);

        /// <summary>The points round the surface's outer edge.</summary>
        public IEnumerable<Point3D> ExtractOutlines() => GetBoundaryAsPointIndex().Select(i => Vertices[i]).ToList();
    
        /// <summary>Whether every point of the surface's outer edge lies inside the closed line or on it.</summary>
        public bool IsInsidePolyseg(Brimeto.Vce.Geometry.PolySeg.PolySeg polyseg)
        {
            var outline = ExtractOutlines().ToList();
            return polyseg != null && outline.Count > 0 && outline.All(p => polyseg.PointInPolyseg(p) != Primitive.None);
        }
}
}
