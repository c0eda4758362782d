// Stand-in for Brimeto.Vce.MobileMapping.Jobs.ScanProcessorOptions of the host application's SDK: the options of the generation of point cloud scans from a mission's scanner data.

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class ScanProcessorOptions
    {
    }
}
