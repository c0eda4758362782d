// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IViewMember of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>A member the views show: its colour, layer and visibility.</summary>
    public interface IViewMember : IProjectEntity
    {
        Color Color { get; set; }
        uint Layer { get; set; }
        bool Visible { get; set; }
    }
}
