// Stand-in for Brimeto.Vce.Core.Components.LineMarkingSettings of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core.Components
{
    /// <summary>How lines are marked in the views.</summary>
    public class LineMarkingSettings
    {
        public bool ShowVpiMarkers { get; set; }
    }
}
