// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IHandleMinMaxElevation of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>A member that knows its lowest and highest elevation.</summary>
    public interface IHandleMinMaxElevation
    {
        bool GetLimitElevations(out double minElevation, out double maxElevation);
        double Elevation { get; }
        double MinElevation { get; }
        double MaxElevation { get; }
    }
}
