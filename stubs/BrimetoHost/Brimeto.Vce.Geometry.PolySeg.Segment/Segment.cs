// Stand-in for Brimeto.Vce.Geometry.PolySeg.Segment.Segment of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Geometry.PolySeg.Segment
{
    /// <summary>One segment of a PolySeg (between a node and the next).</summary>
    public class Segment : Brimeto.Vce.Alignment.SegmentBase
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
    
        public Brimeto.Vce.Geometry.Point3D BeginPoint => StartPoint;

        /// <summary>The stand-in's PolySeg joins its nodes with straight lines only.</summary>
        public SegmentType Type => SegmentType.StraightLine;

        /// <summary>The side an arc turns to; a straight line turns to none.</summary>
        public Brimeto.Vce.Geometry.Side Side => Brimeto.Vce.Geometry.Side.None;

        /// <summary>The unit direction at the parameter (0 at the start, 1 at the end); false for a segment of no length.</summary>
        public bool Slope(double unitParameter, out Brimeto.Vce.Geometry.Vector3D slope)
        {
            var d = new Brimeto.Vce.Geometry.Vector3D(EndPoint.X - StartPoint.X, EndPoint.Y - StartPoint.Y, 0);
            if (d.Length2D == 0) { slope = Brimeto.Vce.Geometry.Vector3D.Invalid; return false; }
            slope = d.Direction;
            return true;
        }

        /// <summary>The segment's length in plan and in space.</summary>
        public double Length2D => Length;
        public double Length3D
        {
            get
            {
                var a = StartPoint; var b = EndPoint;
                return System.Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y) + (b.Z - a.Z) * (b.Z - a.Z));
            }
        }
}
}
