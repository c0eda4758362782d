// Stand-in for Brimeto.Vce.ForeignCad.PointLabelEntity of the host application's SDK: a label of a point in a view.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.ForeignCad
{
    public class PointLabelEntity : EntityBase
    {
        public PointLabelEntity(uint serialNumber) : base(serialNumber) { }

        /// <summary>The serial number of the point labelled.</summary>
        public uint PointSerial { get; set; }

        /// <summary>Whether the label may be moved.</summary>
        public bool CanTransform { get; set; } = true;

        /// <summary>Whether the label was placed apart from its point (with a leader) rather than following it.</summary>
        public bool PlacedApart { get; set; }

        public bool IndependentOfTargetObject() => PlacedApart;
    }
}
