// Stand-in for Brimeto.Vce.Graphics.OverrideByLayer of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Graphics
{
    /// <summary>A layer's override as a view draws it.</summary>
    public class OverrideByLayer : Brimeto.Vce.Interfaces.SnapIn.DisplayOverride
    {
        public System.Drawing.Color ByLayerColor { get; set; } = System.Drawing.Color.White;
    }
}
