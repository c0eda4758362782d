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
        /// <summary>The names the SDK's UI commands use: the e-prefixed sides of a line, on the line, and not yet known.</summary>
        eOnLeft = Left,
        eOnRight = Right,
        eOnLine = None,
        On = None,
        SideOn = None,
        Unspecified = None,
        /// <summary>Outside a circle or polygon.</summary>
        Outside = 6,
        Center = None,
        LeftOf = Left,
        RightOf = Right,
        LeftSide = Left,
        RightSide = Right,
        LEFT = Left
        ,
        /// <summary>The names the station/offset edits use for the sides of an alignment.</summary>
        LeftHand = Left,
        RightHand = Right,
        /// <summary>Before the start and after the end of a range (flags: a clip takes either or both).</summary>
        Before = 8,
        After = 16,
        /// <summary>The side the SXF importer builds its measured arcs with (a value of its own).</summary>
        TopRight = 32,
    }
}
