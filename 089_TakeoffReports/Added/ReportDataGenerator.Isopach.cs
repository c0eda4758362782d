// ReportDataGenerator: the layer clean-up the isopach volume versions of the generator
// (src/ReportDataGenerator.IsopachVolumes.cs, .IsopachVolumeSurfaces.cs, .SurfaceAndRegionVolumes.cs) call, on
// DisposeLayer, and the area-of-interest check of the surface area cache, as its call site uses it.
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry.Region;

namespace Takeoff.Reports
{
    public partial class ReportDataGenerator
    {
        /// <summary>An intermediate volume surface goes when cleaning up (see DisposeLayer).</summary>
        private void CleanUpLayer(ref IComputeVolume layer, bool cleanUp) => DisposeLayer(ref layer, !cleanUp);

        private partial class SurfaceAreaCache
        {
            /// <summary>An area of interest whose closed boundaries take in no part of the volume surface is listed in AOIError.</summary>
            public void ComputeAOI(UserSelection selection, Model3D volumeSurface)
            {
                if (selection == null || volumeSurface == null)
                    return;
                var regions = new RegionBuilder { LinearErrorTolerance = RegionBuilder.DefaultErrorTolerance, MinimumAllowableArea = RegionBuilder.DefaultMinimumAllowableArea };
                foreach (var member in selection)
                {
                    var outline = (member as Brimeto.Vce.Interfaces.SnapIn.IPolyseg)?.ComputePolySeg();
                    if (outline != null && outline.IsClosed)
                        regions.Add(outline);
                }
                regions.Build();
                Model3D.SurfaceStats stats = default(Model3D.SurfaceStats);
                double adjustment = 0.0;
                if (regions.Regions().Count == 0
                    || ((IComputeVolume)volumeSurface).ComputeVolumesFromIsopachRegion(null, volumeSurface, regions, 0, null, ref stats, ref adjustment) != null && stats.AreaPlan <= 0.0)
                {
                    if (!aoiErrors.Contains(selection.Name))
                        aoiErrors.Add(selection.Name);
                }
            }
        }
    }
}
