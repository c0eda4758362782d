// Stand-in for Brimeto.Vce.Data.Scanning.PointCloudScan of the host SDK: a scan of a point cloud station, a project member.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Data.Scanning
{
    public class PointCloudScan : EntityBase, Brimeto.Vce.Interfaces.PointCloud.IPointCloudScan, Brimeto.Vce.Interfaces.ExternalObject.IPrimaryIntegratorHost<Brimeto.Vce.Interfaces.PointCloudIntegration.IPointCloudScanIntegration>
    {
        public PointCloudScan(uint serialNumber) : base(serialNumber) { }

        /// <summary>The member type of the scan's points (each scan a type of its own, so view filters can show or hide it).</summary>
        public System.Guid ImitationTypeGuid { get; set; } = System.Guid.NewGuid();

        /// <summary>The point cloud station that holds the scan.</summary>
        public PointCloudStation PointCloudStation { get; set; }

        /// <summary>The engine side of the scan: the file it was read from.</summary>
        public PointCloudScanIntegration Integration { get; } = new PointCloudScanIntegration();

        /// <summary>The scan's data in the scan database.</summary>
        public System.Guid ExternalObjectId { get; set; }

        Brimeto.Vce.Interfaces.PointCloudIntegration.IPointCloudScanIntegration Brimeto.Vce.Interfaces.ExternalObject.IPrimaryIntegratorHost<Brimeto.Vce.Interfaces.PointCloudIntegration.IPointCloudScanIntegration>.Integration => Integration;
    }
}
