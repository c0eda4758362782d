// Stand-in for Brimeto.Vce.Data.PointCloud of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Data
{
    /// <summary>A point cloud shown in the project: its data block, how many points it has, which are selected and visible.</summary>
    public class PointCloud : EntityBase
    {
        /// <summary>Kinds of scan and point-cloud files.</summary>
        public enum ScanType
        {
            unknown,
            TSF,
            TSFx,
            RWCx,
            ZENTEVEL,
            FLS,
            PTS,
            PTX,
            e57,
            LAS,
            TDX
        }

        public enum PointCloudUnit
        {
            Meter,
            Millimeter,
            Foot,
            USFoot
        }

        private BitArray selected = new BitArray(0);
        private BitArray visible = new BitArray(0);

        public PointCloud(uint serialNumber) : base(serialNumber) { }

        /// <summary>Serial number of the data block the points are read from.</summary>
        public uint PointCloudDataBlock { get; set; }
        public Matrix4D TransformMatrix { get; set; }
        /// <summary>Percentage of the points shown.</summary>
        public int Density { get; set; } = 100;

        /// <summary>Sizes the cloud: every point visible, none selected.</summary>
        public void SetPointCount(int count)
        {
            selected = new BitArray(count, false);
            visible = new BitArray(count, true);
        }

        public BitArray GetSelectedVertices() => selected;
        public BitArray GetVisibleVertices() => visible;
        public long GetGraphicEntitiesCount() => visible.Count;
        public long GetSelectedGraphicEntitiesCount() => selected.Cast<bool>().Count(b => b);
    }
}
