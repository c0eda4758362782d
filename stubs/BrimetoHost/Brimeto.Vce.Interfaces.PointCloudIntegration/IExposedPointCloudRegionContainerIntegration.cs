// Stand-in for Brimeto.Vce.Interfaces.PointCloudIntegration.IExposedPointCloudRegionContainerIntegration of the host
// application's SDK: what the scan engine does with a project's point cloud regions (members the parts call).
using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.PointCloud;

namespace Brimeto.Vce.Interfaces.PointCloudIntegration
{
    public interface IExposedPointCloudRegionContainerIntegration
    {
        /// <summary>Adds the points of the regions to the host region (the regions stay); false where there is nothing to add.</summary>
        bool TryCombine(IEnumerable<IExposedPointCloudRegion> regions, IExposedPointCloudRegion hostRegion, Action<int> progress);

        /// <summary>A new region of the points of the regions; null where they hold none.</summary>
        IExposedPointCloudRegion TryCreateRegion(IEnumerable<IExposedPointCloudRegion> regions, string name, Action<int> progress);

        /// <summary>A new region of at most maxPoints of the regions' points, picked at random.</summary>
        IExposedPointCloudRegion CreateRandomlySampledRegion(IEnumerable<IExposedPointCloudRegion> regions, string name, long maxPoints, bool preview, Action<int> progress);

        /// <summary>A new region keeping one point in each cube of the resolution's side (at most maxPoints).</summary>
        IExposedPointCloudRegion CreateSpatiallySampledRegion(IEnumerable<IExposedPointCloudRegion> regions, string name, long maxPoints, double resolution, bool preview, Action<int> progress);

        /// <summary>A new region of the regions' ground points.</summary>
        IExposedPointCloudRegion CreateGroundFilteredRegion(IEnumerable<IExposedPointCloudRegion> regions, string name, bool preview, Action<int> progress);

        /// <summary>A new region of the regions' points whose intensity lies in the range (or outside it).</summary>
        IExposedPointCloudRegion CreateLuminanceFilteredRegion(IEnumerable<IExposedPointCloudRegion> regions, string name, int minimumIntensity, int maximumIntensity, bool preview_mode_PointsOutsideTheRange, Action<int> progress);
    }
}
