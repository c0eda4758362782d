// Stand-in for Brimeto.Vce.Data.Scanning.PointCloudInspection of the host application's SDK: a scan inspection: a region's points compared with references.
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.PointCloud;

namespace Brimeto.Vce.Data.Scanning
{
    public class PointCloudInspection : EntityBase, IPointCloudInspection
    {
        public PointCloudInspection(uint serialNumber)
            : base(serialNumber)
        {
        }

        /// <summary>The inspected region.</summary>
        public uint RegionSerial { get; set; }

        /// <summary>The members inspected against.</summary>
        public uint[] References { get; set; }

        public double MaxDistance { get; set; }
        public bool AbsoluteDistance { get; set; }
        public IColorMap ColorMap { get; set; }
    }
}
