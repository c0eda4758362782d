// Stand-in for Brimeto.Vce.Interfaces.SnapIn.DisplayOverride of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>How a layer or type is drawn in a view.</summary>
    public class DisplayOverride
    {
        public bool Visible { get; set; } = true;
        public bool Snappable { get; set; } = true;
    }
}
