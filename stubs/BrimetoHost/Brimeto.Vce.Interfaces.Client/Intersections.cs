// Stand-in for Brimeto.Vce.Interfaces.Client.Intersections of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Client
{
    /// <summary>The crossings found, as a list (the callers index it) and as plain points.</summary>
    public class Intersections : List<Intersection>
    {
        /// <summary>The crossing points found.</summary>
        public List<Brimeto.Vce.Geometry.Point3D> Points { get; } = new List<Brimeto.Vce.Geometry.Point3D>();

        internal void AddPoint(Brimeto.Vce.Geometry.Point3D point) { Points.Add(point); Add(new Intersection(point)); }

        /// <summary>How many crossings were found.</summary>
        public int Count => Points.Count;
        /// <summary>Decides which crossings an Intersect call keeps (the crossing, its point, and the segments of this line and the other).</summary>
        public Func<Intersection, Brimeto.Vce.Geometry.Point3D, Brimeto.Vce.Geometry.PolySeg.Segment.Segment, Brimeto.Vce.Geometry.PolySeg.Segment.Segment, bool> ComparisonFunc;

    }
}
