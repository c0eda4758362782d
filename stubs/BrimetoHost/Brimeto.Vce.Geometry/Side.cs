// Stand-in for Brimeto.Vce.Geometry.Side of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Geometry
{
    /// <summary>Which way a closed polygon runs.</summary>
    public enum Side
    {
        None = 0,
        Left = 1,
        Right = 2,
        Inside,
        OnTop,
        Clockwise,
        RIGHT = Right,
        LeftSide = Left,
        RightSide = Right,
    }
}
