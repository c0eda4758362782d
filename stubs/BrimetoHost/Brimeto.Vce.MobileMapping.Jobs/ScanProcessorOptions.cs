// Stand-in for Brimeto.Vce.MobileMapping.Jobs.ScanProcessorOptions of the host application's SDK: the options of the generation of point cloud scans from a mission's scanner data.

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class ScanProcessorOptions
    {
        /// <summary>The project the scans are generated in.</summary>
        public Brimeto.Vce.Interfaces.Client.IProject Project { get; set; }
    }
}
