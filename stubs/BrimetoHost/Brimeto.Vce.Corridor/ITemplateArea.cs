// Stand-in for Brimeto.Vce.Corridor.ITemplateArea of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Corridor
{
    /// <summary>An area of a corridor template.</summary>
    public interface ITemplateArea
    {
        /// <summary>The closed outline of the area, its cut and fill materials (0 for none) and its size.</summary>
        Brimeto.Vce.Geometry.PolySeg.PolySeg Boundary { get; }
        uint CutMaterial { get; }
        uint FillMaterial { get; }
        double Area { get; }
    }
}
