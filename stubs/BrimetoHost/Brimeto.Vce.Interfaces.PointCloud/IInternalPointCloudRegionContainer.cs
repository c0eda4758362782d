// Stand-in for Brimeto.Vce.Interfaces.PointCloud.IInternalPointCloudRegionContainer of the host application's SDK:
// the project's container of internal point cloud regions.
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Interfaces.PointCloud
{
    public interface IInternalPointCloudRegionContainer : IEnumerable<ISnapIn>
    {
    }
}
