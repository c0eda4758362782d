using Brimeto.Vce.Geometry;
using Brimeto.Vce.Gem;
using static Brimeto.Vce.Gem.DtmVolumes;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Takeoff.Reports
{
    /// <summary>
    /// Provides an interface with which the volume can be calculated using User cross-sections.  
    /// Additionally, methods are available to discover and modify the volumes throughout the volume lifetime.
    /// </summary>
    /// <remarks>
    /// The cut and fill <see cref="Point3D"/> centers of mass can be accessed after the <see cref="Results"/> have been produced with <see cref="ComputeVolume"/>.  
    /// Additionally, there is a method is provided to update the <see cref="Model3D"/> cut and fill map surface, which can be used to modify the results.
    /// </remarks>
    public interface IComputeUserVolume
    {
        /// <summary>
        /// Returns the center of mass of the cut volume.
        /// </summary>
        Point3D CutCoM { get; }

        /// <summary>
        /// Returns the center of mass of the fill volume.
        /// </summary>
        Point3D FillCoM { get; }

        /// <summary>
        /// Updates the internal cut and fill map surface used to compute the results.  
        /// </summary>
        /// <param name="inCutFillMap">The modified cut and fill map.</param>
        void UpdateCutFillMap(Model3D inCutFillMap);

        /// <summary>
        /// Computes the cut and fill of the work surface against the cut and fill map for a given <see cref="ISnapIn"/> line.
        /// </summary>
        /// <param name="inLine">A valid instance of the <see cref="ISnapIn"/> interface.</param>
        /// <returns>The <see cref="Results"/> of the cut and fill of the work surface against the cut and fill map for the given line.</returns>
        Results ComputeVolume(ISnapIn inLine);
    }
}
