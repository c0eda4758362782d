// Stand-in for Brimeto.Vce.Units.VerticalAngle of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Units
{
    /// <summary>A vertical angle or grade.</summary>
    public class VerticalAngle
    {
    }
}
