// Stand-in for Brimeto.Vce.ForeignCad.LineLabelEntity of the host application's SDK: a label of a line in a view, pointing at one segment of it.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.ForeignCad
{
    public class LineLabelEntity : EntityBase
    {
        public LineLabelEntity(uint serialNumber) : base(serialNumber) { }

        /// <summary>The serial number of the line labelled.</summary>
        public uint LineSerial { get; set; }

        /// <summary>Whether the label may be moved.</summary>
        public bool CanTransform { get; set; } = true;

        /// <summary>Whether the label was placed apart from its line (with a leader) rather than following it.</summary>
        public bool PlacedApart { get; set; }

        public bool IndependentOfTargetObject() => PlacedApart;

        /// <summary>The segment of the line labelled.</summary>
        public int LineSegmentIndex { get; set; }
    }
}
