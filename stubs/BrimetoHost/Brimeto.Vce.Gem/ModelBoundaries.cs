// Stand-in for Brimeto.Vce.Gem.ModelBoundaries of the host application's SDK: the boundaries a surface model was built with, as a selection of entities.
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Gem
{
    public static class ModelBoundaries
    {
        /// <summary>The boundaries of the surface with this serial number (holes too, where asked): those its model lists.</summary>
        public static StaticSelection GetModelBoundaries(IProject project, uint surfaceSerialNumber, bool includeHoles)
        {
            var selection = new StaticSelection(0);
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
    }
}
