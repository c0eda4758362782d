// Stand-in for Brimeto.Vce.Alignment.AlignmentBase of the host application's SDK: what horizontal and vertical alignments share.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Alignment
{
    public abstract class AlignmentBase : EntityBase
    {
        protected AlignmentBase(uint serialNumber) : base(serialNumber) { }

        /// <summary>The colour and line style scale new lines are drawn with.</summary>
        public static System.Drawing.Color DefaultColor => System.Drawing.Color.White;
        public static double DefaultLinestyleScale => 1.0;

        /// <summary>The layer the alignment is drawn on.</summary>
        public uint Layer { get; set; } = unchecked((uint)Brimeto.Vce.Core.Components.InvariantComponentIds.DefaultLayer);

        /// <summary>Whether the alignment is drawn.</summary>
        public bool Visible { get; set; } = true;
    }
}
