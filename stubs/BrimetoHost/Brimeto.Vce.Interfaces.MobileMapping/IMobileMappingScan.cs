// Stand-in for Brimeto.Vce.Interfaces.MobileMapping.IMobileMappingScan of the host application's SDK: a mobile mapping run's
// scan, with the point cloud scans it gave (members the parts call).
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Interfaces.MobileMapping
{
    public interface IMobileMappingScan
    {
        IEnumerable<ISnapIn> PointCloudScans { get; }
    }
}
