// Stand-in for Brimeto.Vce.Coordinates.IComponent of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Coordinates
{
    /// <summary>One component of a coordinate.</summary>
    public interface IComponent
    {
    }
}
