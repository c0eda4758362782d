// Stand-in for Brimeto.Vce.Data.RawData.PointCloudContainer of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>Holds the point cloud made from an imported file.</summary>
    public class PointCloudContainer : EntityBase
    {
        public PointCloudContainer(uint serialNumber) : base(serialNumber) { }

        public Brimeto.Vce.Data.PointCloud PointCloud { get; set; }
    }
}
