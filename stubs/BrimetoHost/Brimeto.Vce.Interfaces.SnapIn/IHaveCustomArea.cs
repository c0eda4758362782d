// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IHaveCustomArea of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>A member with an area of its own.</summary>
    public interface IHaveCustomArea
    {
        double Area { get; }
    }
}
