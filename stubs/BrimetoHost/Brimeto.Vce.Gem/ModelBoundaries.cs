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
    }
}
