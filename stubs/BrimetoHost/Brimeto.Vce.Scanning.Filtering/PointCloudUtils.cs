// Stand-in for Brimeto.Vce.Scanning.Filtering.PointCloudUtils of the host application's SDK: the host's bookkeeping of its explorer's
// point cloud regions after a filter split them. A plain stand-in: the stand-in host keeps no explorer regions to rearrange.
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;

namespace Brimeto.Vce.Scanning.Filtering
{
    public static class PointCloudUtils
    {
        public static void ManageRegionsAfterProcess(IProject project, List<IPointCloudRegion> regions, List<FilteredCloudIds> cloudIds)
        {
        }
    }
}
