// Stand-in for Brimeto.Vce.Interfaces.GE.PrimitiveProviders.DirectRefresh of the host application's SDK: a drawer of transient graphics.
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Interfaces.GE.PrimitiveProviders
{
    /// <summary>Fills the bag with what is to be drawn over the views.</summary>
    public delegate void DirectRefresh(IBagControl bag, IRenderingFilter filter, IBlockRenderingContext context);
}
