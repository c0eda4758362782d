// Stand-in for Brimeto.Vce.Gem.ModelBoundaries of the host application's SDK: the boundaries a surface model was built with, as a selection of entities.
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Gem
{
    public class ModelBoundaries : StaticSelection
    {
        /// <summary>The boundaries of the surface with this serial number (holes too, where asked): those its model lists.</summary>
        public static ModelBoundaries GetModelBoundaries(IProject project, uint surfaceSerialNumber, bool includeHoles)
        {
            var selection = new ModelBoundaries();
            if (project?.Concordance?.Lookup(surfaceSerialNumber) is Model3D surface)
            {
                foreach (var serial in surface.Boundaries) selection.Add(serial);
                if (includeHoles)
                    foreach (var serial in surface.Holes) selection.Add(serial);
            }
            return selection;
        }

        /// <summary>Drapes a boundary line on a copy of a surface's triangulation, as a breakline at the surface's heights.</summary>
        public static void ProfilePolyseg(Model3D surface, Gem gem, Brimeto.Vce.Geometry.PolySeg.PolySeg boundary, bool temporary, bool useLineElevations,
            int options, double tolerance, object progress)
        {
            var nodes = boundary.ToPoint3DArray();
            for (int i = 0; i < nodes.Length; i++)
                if (!useLineElevations && surface.PickSurface(nodes[i], out var onSurface)) nodes[i] = onSurface;
            gem.AddDrapelines(temporary, nodes, nodes.Length);
        }

        /// <summary>Cuts a surface back to its boundaries: triangles whose plan centre lies outside every boundary line, or inside a
        /// hole, are removed. Lines are looked up in the surface's project; a surface with no boundaries keeps all its triangles.</summary>
        public static void ClipModelByBoundaries(Model3D surface)
        {
            var concordance = (surface?.GetSite() as IProject)?.Concordance;
            if (concordance == null || surface.Boundaries.Count == 0) return;
            Brimeto.Vce.Geometry.PolySeg.PolySeg Line(uint serial) => (concordance.Lookup(serial) as Brimeto.Vce.Interfaces.SnapIn.IHorizontalPolyseg)?.ComputePolySeg();
            var outer = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(System.Linq.Enumerable.Select(surface.Boundaries, Line), p => p != null));
            var holes = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(System.Linq.Enumerable.Select(surface.Holes, Line), p => p != null));
            for (int i = surface.Triangles.Count - 1; i >= 0; i--)
            {
                var t = surface.Triangles[i];
                Brimeto.Vce.Geometry.Point3D a = surface.Vertices[t[0]], b = surface.Vertices[t[1]], c = surface.Vertices[t[2]];
                var centre = new Brimeto.Vce.Geometry.Point3D((a.X + b.X + c.X) / 3, (a.Y + b.Y + c.Y) / 3, (a.Z + b.Z + c.Z) / 3);
                bool keep = outer.Exists(p => p.PointInPolyseg(centre) != Brimeto.Vce.Geometry.Primitive.None)
                    && !holes.Exists(p => p.PointInPolyseg(centre) == Brimeto.Vce.Geometry.Primitive.Face);
                if (!keep) surface.Triangles.RemoveAt(i);
            }
        }
    

        /// <summary>A selection of a surface's boundaries, saved under no serial number.</summary>
        public ModelBoundaries() : base(0) { }
    }
}
