// Stand-in for Brimeto.Vce.Interfaces.Components.ILayer of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Components
{
    /// <summary>A layer.</summary>
    public interface ILayer
    {
        string Name { get; }
        bool Visible { get; }
        Brimeto.Vce.Graphics.DisplayPriority Priority { get; }

        System.Drawing.Color DefaultColor { get; set; }
        bool Locked { get; set; }
        uint LineStyle { get; set; }
        bool Frozen { get; set; }

        uint SerialNumber { get; }

        /// <summary>The serial numbers of the members drawn on the layer.</summary>
        uint[] Members { get; }
    }
}
