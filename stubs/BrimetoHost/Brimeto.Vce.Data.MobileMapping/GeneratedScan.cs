// Stand-in for Brimeto.Vce.Data.MobileMapping.GeneratedScan of the host SDK: a point cloud made from a run's data, naming the project's point cloud scans it made.
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.MobileMapping
{
    public class GeneratedScan
    {
        /// <summary>The serial numbers of the point cloud scans it made.</summary>
        public List<uint> PointCloudScanSerials { get; } = new List<uint>();

        /// <summary>Those of its scans the project holds.</summary>
        public IEnumerable<object> GetPointCloudScans(Brimeto.Vce.Interfaces.Core.IConcordanceAccess concordance)
            => PointCloudScanSerials.Select(concordance.Lookup).Where(scan => scan != null);

        /// <summary>Shown in the views.</summary>
        public bool Visible { get; set; } = true;

        /// <summary>Whether the scan is one it made.</summary>
        public bool ContainsPointCloudScan(Brimeto.Vce.Data.Scanning.PointCloudScan scan) => scan != null && PointCloudScanSerials.Contains(scan.SerialNumber);
    }
}
