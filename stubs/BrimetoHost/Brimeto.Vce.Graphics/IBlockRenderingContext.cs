// Stand-in for Brimeto.Vce.Graphics.IBlockRenderingContext of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Graphics
{
    /// <summary>What a view asks of an entity it draws.</summary>
    public interface IBlockRenderingContext
    {
        double Scale { get; }
        System.Drawing.Color ByLayerColor { get; }
        System.Drawing.Color ByBlockColor { get; }
    }
}
