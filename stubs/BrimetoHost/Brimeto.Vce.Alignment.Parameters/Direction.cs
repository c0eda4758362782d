// Stand-in for Brimeto.Vce.Alignment.Parameters.Direction of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Alignment.Parameters
{
    /// <summary>Which way a curve turns.</summary>
    public enum Direction
    {
        Clockwise,
        CounterClockwise,
        cw = Clockwise,
        ccw = CounterClockwise,
        /// <summary>The side a curve's centre or a point lies on, seen along the line.</summary>
        NONE,
        Left,
        Right,
        LEFT = Left,
        RIGHT = Right,
        None = NONE,
        Cw = Clockwise,
        Ccw = CounterClockwise,
        Undefined = NONE,
        UNKNOWN = NONE,
        Counterclockwise = CounterClockwise,
        /// <summary>An arc turning counter-clockwise with its centre to the right (read as counter-clockwise), and one turning clockwise with its centre to the left.</summary>
        RightCcw = CounterClockwise,
        LeftCw = Clockwise
    }
}
