// Stand-in for Brimeto.Vce.Interfaces.SnapIn.ResultsOfTransform of the host application's SDK: a plain in-memory version with only the members the parts call (a transform done is 6, the number
// the takeoff reports' elevation setter takes as success).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    public enum ResultsOfTransform
    {
        NotDone = 0,
        Done = 6,
        Success = 6,
        NotSupported = 2
    }
}
