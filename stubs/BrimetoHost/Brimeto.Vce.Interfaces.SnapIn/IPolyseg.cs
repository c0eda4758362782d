// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IPolyseg of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>Something that can give its plan line.</summary>
    public interface IPolyseg : IHorizontalPolyseg, IVerticalPolyseg
    {
    }
}
