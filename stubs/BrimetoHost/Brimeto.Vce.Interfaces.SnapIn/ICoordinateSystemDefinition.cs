// Stand-in for Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>A coordinate system of a project (the stand-in has the plain grid only).</summary>
    public interface ICoordinateSystemDefinition
    {
        string Name { get; }
        /// <summary>The axis along the first coordinate.</summary>
        Brimeto.Vce.Geometry.PrincipleAxis X { get; }
        /// <summary>What kind of coordinate system it is.</summary>
        CoordinateSystemtype CSType { get; }
    }
}
