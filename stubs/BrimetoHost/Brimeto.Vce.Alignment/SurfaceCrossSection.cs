// Stand-in for Brimeto.Vce.Alignment.SurfaceCrossSection of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Alignment
{
    /// <summary>A surface's elevations across an alignment at stations.</summary>
    public class SurfaceCrossSection
    {
    }
}
