// Stand-in for Brimeto.Vce.Alignment.SurfaceProfile of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Alignment
{
    /// <summary>A surface's elevations along an alignment.</summary>
    public class SurfaceProfile
    {
        /// <summary>The profile's line (station in X, elevation in Y).</summary>
        public Brimeto.Vce.Geometry.PolySeg.PolySeg Line { get; set; }

        /// <summary>A copy of the profile's line; null when it has none.</summary>
        public Brimeto.Vce.Geometry.PolySeg.PolySeg GetPolySeg() => Line?.Clone();
    
        /// <summary>The serial number of the surface the profile follows.</summary>
        public uint SurfaceSerialNumber { get; set; }
}
}
