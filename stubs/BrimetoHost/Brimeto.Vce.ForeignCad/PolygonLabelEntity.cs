// Stand-in for Brimeto.Vce.ForeignCad.PolygonLabelEntity of the host application's SDK: a label of a polygon in a view.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.ForeignCad
{
    public class PolygonLabelEntity : EntityBase
    {
        public PolygonLabelEntity(uint serialNumber) : base(serialNumber) { }

        /// <summary>The serial number of the polygon labelled.</summary>
        public uint PolygonSerial { get; set; }

        /// <summary>Whether the label may be moved.</summary>
        public bool CanTransform { get; set; } = true;

        /// <summary>Whether the label was placed apart from its polygon (with a leader) rather than following it.</summary>
        public bool PlacedApart { get; set; }

        public bool IndependentOfTargetObject() => PlacedApart;
    }
}
