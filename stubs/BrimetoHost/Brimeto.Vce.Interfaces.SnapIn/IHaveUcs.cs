// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IHaveUcs of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    public interface IHaveUcs
    {
        /// <summary>The entity's coordinate system to world transform (its third row the plane's normal).</summary>
        Brimeto.Vce.Geometry.Matrix4D UCS { get; }
    }
}
