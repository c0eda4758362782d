// Stand-in for Brimeto.Sdk.Geometry.Planar of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.Geometry
{
    /// <summary>Plane geometry helpers.</summary>
    public static class Planar
    {
    }
}
