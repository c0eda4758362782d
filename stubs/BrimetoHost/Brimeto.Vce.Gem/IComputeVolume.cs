// Stand-in for Brimeto.Vce.Gem.IComputeVolume of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>A surface volumes can be computed against.</summary>
    public interface IComputeVolume
    {
        /// <summary>The surface's serial number.</summary>
        uint SerialNumber { get; }

        /// <summary>Makes this surface the isopach (cut/fill map) of the first surface over the second (the second raised by the
        /// settings' vertical adjustment) and gives the cut and fill inside the selection's closed boundaries (null: everywhere).</summary>
        DtmVolumes.Results ComputeVolumes(DtmVolumes.Settings settings, IModel3D first, IModel3D second, Brimeto.Vce.Core.Components.UserSelection selection);

        /// <summary>The cut and fill of an isopach already computed (null: this surface) inside the selection's closed boundaries
        /// (null: everywhere); this surface keeps the isopach's part there.</summary>
        DtmVolumes.Results ComputeVolumesFromIsopach(DtmVolumes.Settings settings, Model3D baseSurface, IComputeVolume isopach, Brimeto.Vce.Core.Components.UserSelection selection);

        /// <summary>As ComputeVolumesFromIsopach, inside the regions the builder made (null: everywhere).</summary>
        DtmVolumes.Results ComputeVolumesFromIsopachRegion(DtmVolumes.Settings settings, Model3D baseSurface, IComputeVolume isopach, Brimeto.Vce.Geometry.Region.RegionBuilder regions);

        /// <summary>The cut and fill of this isopach inside the regions (null: everywhere); the triangles inside are flagged with the
        /// region's index + 1, the statistics of the region gathered (the sloped area from the model given) and the vertical
        /// adjustment applied given back.</summary>
        DtmVolumes.Results ComputeVolumesFromIsopachRegion(DtmVolumes.Settings settings, IModel3D model, Brimeto.Vce.Geometry.Region.RegionBuilder regions, int regionIndex,
            short[] triangleFlags, ref Model3D.SurfaceStats stats, ref double appliedAdjustment);
    }
}
