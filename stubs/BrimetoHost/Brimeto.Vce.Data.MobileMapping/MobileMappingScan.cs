// Stand-in for Brimeto.Vce.Data.MobileMapping.MobileMappingScan of the host application's SDK: a scanner's data of a run:
// the capture device that took it and the point clouds made from it.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Data.MobileMapping
{
    public class MobileMappingScan : EntityBase
    {
        public MobileMappingScan(uint serialNumber)
            : base(serialNumber)
        {
        }

        public uint CaptureDeviceSerialNumber { get; set; }

        public MobileMappingScanData[] PointCloudScans { get; set; } = new MobileMappingScanData[0];

        /// <summary>The scan's generated file, relative to the project.</summary>
        public string RelativeTmxPath { get; set; }
    }
}
