// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IHorizontalPolyseg of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry.PolySeg;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    public interface IHorizontalPolyseg
    {
        PolySeg ComputePolySeg();
        PolySeg ComputePolySeg(ICoordinateSystemDefinition csd);
    }
}
