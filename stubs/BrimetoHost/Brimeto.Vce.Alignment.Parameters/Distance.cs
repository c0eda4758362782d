// Stand-in for Brimeto.Vce.Alignment.Parameters.Distance of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Alignment.Parameters
{
    /// <summary>A length along an alignment.</summary>
    public struct Distance
    {
        public Distance(double value) { Value = value; }
        public double Value { get; set; }
        public static explicit operator Distance(double value) => new Distance(value);
        public static explicit operator double(Distance distance) => distance.Value;
        /// <summary>The largest distance there is.</summary>
        public const double MaximumValue = double.MaxValue;
    }
}
