// Stand-in for the engine side of Brimeto.Vce.Data.Scanning.PointCloudScan of the host application's SDK: the scan's file.
namespace Brimeto.Vce.Data.Scanning
{
    public class PointCloudScanIntegration
    {
        /// <summary>The scan file the scan was read from.</summary>
        public string ScanFilePath { get; set; }
    }
}
