// Stand-in for Brimeto.Vce.Gem.ReferenceFileSurface of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Gem
{
    /// <summary>A surface read from a referenced file.</summary>
    public class ReferenceFileSurface : EntityBase
    {
        public ReferenceFileSurface(uint serialNumber) : base(serialNumber) { }
    }
}
