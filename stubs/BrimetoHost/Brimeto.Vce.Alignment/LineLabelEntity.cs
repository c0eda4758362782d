// Stand-in for Brimeto.Vce.Alignment.LineLabelEntity of the host application's SDK: a label that points at one segment of a line.
namespace Brimeto.Vce.Alignment
{
    public class LineLabelEntity : Brimeto.Vce.Core.EntityBase
    {
        public LineLabelEntity(uint serialNumber) : base(serialNumber) { }

        /// <summary>The line labelled.</summary>
        public uint LineSerial { get; set; }

        /// <summary>The segment of the line labelled.</summary>
        public int LineSegmentIndex { get; set; }
    }
}
