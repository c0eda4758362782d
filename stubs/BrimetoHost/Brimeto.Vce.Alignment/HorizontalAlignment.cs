// Stand-in for Brimeto.Vce.Alignment.HorizontalAlignment of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Alignment
{
    /// <summary>A road's horizontal alignment: here only a named member.</summary>
    public class HorizontalAlignment : EntityBase
    {
        public HorizontalAlignment(uint serialNumber) : base(serialNumber) { }

        /// <summary>The alignment's line (plan coordinates).</summary>
        public Brimeto.Vce.Geometry.PolySeg.PolySeg PolySeg { get; set; }

        /// <summary>A copy of the alignment's line; null when it has none.</summary>
        public Brimeto.Vce.Geometry.PolySeg.PolySeg ComputePolySeg() => PolySeg?.Clone();
    }
}
