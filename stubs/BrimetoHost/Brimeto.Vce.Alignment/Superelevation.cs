// Stand-in for Brimeto.Vce.Alignment.Superelevation of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Alignment
{
    /// <summary>The cross-fall of a road along its alignment.</summary>
    public class Superelevation
    {
        private readonly System.Collections.Generic.List<SuperelevationParameters> parameters = new System.Collections.Generic.List<SuperelevationParameters>();

        /// <summary>The cross-fall on straights (a ratio, negative falling away from the centre line).</summary>
        public double NormalCrossSlope { get; set; } = -0.02;

        public int Count => parameters.Count;

        public void Insert(int index, SuperelevationParameters item) => parameters.Insert(System.Math.Min(index, parameters.Count), item);

        public SuperelevationParameters GetParameters(int index) => parameters[index];

        /// <summary>The first parameters (the list must not be empty).</summary>
        public SuperelevationParameters First() => parameters[0];
    }
}
