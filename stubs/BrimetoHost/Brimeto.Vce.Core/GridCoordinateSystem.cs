// Stand-in for Brimeto.Vce.Core.GridCoordinateSystem of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core
{
    /// <summary>A plain grid coordinate system (east, north, elevation).</summary>
    public sealed class GridCoordinateSystem : ICoordinateSystemDefinition
    {
        public static readonly GridCoordinateSystem Instance = new GridCoordinateSystem();
        public string Name => "Grid";
        public PrincipleAxis X => PrincipleAxis.Horizontal;
        public CoordinateSystemtype CSType => CoordinateSystemtype.Grid;
    }
}
