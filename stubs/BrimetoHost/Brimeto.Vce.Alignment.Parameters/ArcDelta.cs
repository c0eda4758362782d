// Stand-in for Brimeto.Vce.Alignment.Parameters.ArcDelta of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Alignment.Parameters
{
    /// <summary>The angle a curve turns through, in radians.</summary>
    public class ArcDelta
    {
        public ArcDelta(double value) { Value = value; }
        public double Value { get; set; }
        public static explicit operator double(ArcDelta delta) => delta.Value;
    }
}
