// Stand-in for Brimeto.Vce.Scanning.Filtering.FilterByStation of the host application's point cloud filtering engine, which
// is not here: plain, it makes the region of the filtered points without removing any (the stand-in's regions hold no points).
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;

namespace Brimeto.Vce.Scanning.Filtering
{
    public static class FilterByStation
    {
        /// <summary>The new region of the starting regions' points filtered by the rule; null when there is nothing to filter.</summary>
        public static IExposedPointCloudRegion CreateExposedPointCloudRegionByStationRadius(IProject project, IPointCloudRegion[] regions, FilteringByStationSettings settings)
        {
            if (regions == null || regions.Length == 0 || settings == null || settings.Stations.Count == 0)
                return null;
            var region = ExposedPointCloudRegionContainer.GetInstance(project).Add();
            return region;
        }
    }
}
