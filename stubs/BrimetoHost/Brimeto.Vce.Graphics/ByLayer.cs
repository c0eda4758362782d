// Stand-in for Brimeto.Vce.Graphics.ByLayer of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Graphics
{
    /// <summary>The colour that means "as the layer".</summary>
    public static class ByLayer
    {
        public static readonly System.Drawing.Color Color = System.Drawing.Color.FromArgb(0, 0, 0, 1);
        public const uint Serial = 0;
    }
}
