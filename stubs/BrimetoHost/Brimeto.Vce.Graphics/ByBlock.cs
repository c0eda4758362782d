// Stand-in for Brimeto.Vce.Graphics.ByBlock of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Graphics
{
    /// <summary>The colour that means "as the block".</summary>
    public static class ByBlock
    {
        public static readonly System.Drawing.Color Color = System.Drawing.Color.FromArgb(0, 0, 0, 2);
    }
}
