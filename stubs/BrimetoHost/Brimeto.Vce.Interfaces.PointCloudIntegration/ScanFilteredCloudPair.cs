// Stand-in for the host application's pair of clouds a scan filter splits a cloud into (the points of the chosen scans and
// the others).
using System;

namespace Brimeto.Vce.Interfaces.PointCloudIntegration
{
    public class ScanFilteredCloudPair
    {
        public Guid IncludedByFilterCloudId { get; set; }
        public Guid ExcludedByFilterCloudId { get; set; }
    }
}
