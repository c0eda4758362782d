// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IHaveUcs of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    public interface IHaveUcs
    {
        /// <summary>The normal of the plane the entity lies in.</summary>
        Brimeto.Vce.Geometry.Vector3D Normal { get; }
    }
}
