// Stand-in for Brimeto.Vce.Alignment.Superelevation of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Alignment
{
    /// <summary>The cross-fall of a road along its alignment.</summary>
    public class Superelevation
    {
    }
}
