// Stand-in for Brimeto.Vce.Data.Scanning.PointCloudScanImitationType of the host application's SDK: the member type of scans.
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.Data.Scanning
{
    public class PointCloudScanImitationType : ImitationEntityType
    {
        public PointCloudScanImitationType(uint serialNumber) : base(serialNumber) { }
    }
}
