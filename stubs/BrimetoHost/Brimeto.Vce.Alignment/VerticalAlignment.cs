// Stand-in for Brimeto.Vce.Alignment.VerticalAlignment of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Alignment
{
    /// <summary>The vertical alignment (profile) of a road.</summary>
    public class VerticalAlignment : EntityBase
    {
        public VerticalAlignment(uint serialNumber) : base(serialNumber) { }

        /// <summary>The alignment's line (station in X, elevation in Y).</summary>
        public Brimeto.Vce.Geometry.PolySeg.PolySeg PolySeg { get; set; }

        /// <summary>A copy of the alignment's line; null when it has none.</summary>
        public Brimeto.Vce.Geometry.PolySeg.PolySeg ComputePolySeg() => PolySeg?.Clone();
    }
}
