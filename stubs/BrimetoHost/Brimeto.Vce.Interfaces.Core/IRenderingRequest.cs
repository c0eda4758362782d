// Stand-in for Brimeto.Vce.Interfaces.Core.IRenderingRequest of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Core
{
    /// <summary>A request to redraw.</summary>
    public interface IRenderingRequest
    {
        uint SerialNumber { get; }
    }
}
