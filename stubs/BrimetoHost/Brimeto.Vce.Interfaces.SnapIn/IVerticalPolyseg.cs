// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IVerticalPolyseg of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry.PolySeg;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>Something that can give its profile (station, height).</summary>
    public interface IVerticalPolyseg
    {
        PolySeg ComputeVerticalPolySeg();
    }
}
