// Stand-in for Brimeto.Vce.Alignment.Parameters.ArcRadius of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Alignment.Parameters
{
    /// <summary>The radius of a curve; infinite for a straight.</summary>
    public class ArcRadius
    {
        public ArcRadius(double value) { Value = value; }
        public double Value { get; set; }
        public static explicit operator ArcRadius(double value) => new ArcRadius(value);
        public static explicit operator double(ArcRadius radius) => radius.Value;
    }
}
