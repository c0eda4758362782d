// Stand-in for Brimeto.Vce.Alignment.AlignmentBase of the host application's SDK: what horizontal and vertical alignments share.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Alignment
{
    public abstract class AlignmentBase : EntityBase
    {
        protected AlignmentBase(uint serialNumber) : base(serialNumber) { }
    }
}
