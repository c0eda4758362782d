// Stand-in for Brimeto.Vce.Geometry.PolySeg.Segment.Segment of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Geometry.PolySeg.Segment
{
    /// <summary>One segment of a PolySeg (between a node and the next).</summary>
    public class Segment
    {
        internal Segment(Brimeto.Vce.Geometry.PolySeg.PolySeg owner, int index) { Owner = owner; Index = index; }
        internal Brimeto.Vce.Geometry.PolySeg.PolySeg Owner { get; }
        public int Index { get; }
        public Brimeto.Vce.Geometry.Point3D StartPoint => Owner.Points[Index];
        public Brimeto.Vce.Geometry.Point3D EndPoint => Owner.Points[Index + 1];
        public double Length => Brimeto.Vce.Geometry.Point3D.Distance2D(StartPoint, EndPoint);

        /// <summary>Whether the segment is drawn.</summary>
        public bool Visible
        {
            get => !Owner.HiddenSegments.Contains(Index);
            set { if (value) Owner.HiddenSegments.Remove(Index); else Owner.HiddenSegments.Add(Index); }
        }
    }
}
