// Stand-in for Brimeto.Vce.Interfaces.SnapIn.ResultsOfTransform of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    public enum ResultsOfTransform
    {
        NotDone = 0,
        Done = 1,
        Success = 1,
        NotSupported = 2
    }
}
