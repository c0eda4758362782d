// Stand-in for Brimeto.Vce.Interfaces.PointCloudIntegration.IPointCloudScanIntegration of the host SDK: a scan's link to its scan data.
namespace Brimeto.Vce.Interfaces.PointCloudIntegration
{
    public interface IPointCloudScanIntegration
    {
        /// <summary>The frame the scan's points are placed in.</summary>
        IFrame Frame { get; }
    }
}
