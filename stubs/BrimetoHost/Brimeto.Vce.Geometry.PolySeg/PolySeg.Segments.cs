// Stand-in for Brimeto.Vce.Geometry.PolySeg.PolySeg of the host application's SDK (its segments): the segments between nodes are straight
// lines unless added as arcs, which the line keeps (centre and turning side); offsetting, extending and breaking follow them.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg.Segment;

namespace Brimeto.Vce.Geometry.PolySeg
{
    public partial class PolySeg
    {
        /// <summary>The segments that are arcs, by the index of their first node: centre and turning side.</summary>
        internal readonly Dictionary<int, (Point3D centre, Side side)> ArcSegments = new Dictionary<int, (Point3D centre, Side side)>();
        private Vector3D? normalSet;

        /// <summary>The segment from the node at the index to the next.</summary>
        internal Brimeto.Vce.Geometry.PolySeg.Segment.Segment SegmentAt(int index)
            => ArcSegments.TryGetValue(index, out var arc) ? new Brimeto.Vce.Geometry.PolySeg.Segment.Arc(this, index, arc.centre, arc.side)
                : SpiralSegments.TryGetValue(index, out var spiral) ? new Brimeto.Vce.Geometry.PolySeg.Segment.Spiral(this, index, spiral.tangentsMeet, spiral.beginRadius, spiral.endRadius, spiral.length, spiral.subType)
                : (Brimeto.Vce.Geometry.PolySeg.Segment.Segment)new Line(this, index);

        /// <summary>Forgets the stations worked out (the nodes moved).</summary>
        internal void Invalidate() => stations = null;

        /// <summary>Adds a segment at the end of the line (its start joins the line's end; a gap becomes a straight segment).</summary>
        public void Add(Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment)
        {
            if (Points.Count == 0 || Point3D.Distance2D(EndPoint, segment.StartPoint) > 1e-9) Points.Add(segment.StartPoint);
            Points.Add(segment.EndPoint);
            if (segment is Brimeto.Vce.Geometry.PolySeg.Segment.Arc arc) ArcSegments[Points.Count - 2] = (arc.RadiusPoint, arc.Side);
            if (segment is Brimeto.Vce.Geometry.PolySeg.Segment.Spiral spiral) SpiralSegments[Points.Count - 2] = (spiral.TangentsMeet, spiral.BeginRadius, spiral.EndRadius, spiral.Length, spiral.SubType);
            stations = null;
        }

        /// <summary>A line of the segment from the node to the next (null at the last node).</summary>
        public static Brimeto.Vce.Geometry.PolySeg.Segment.Segment CreateSegment(Brimeto.Vce.Geometry.PolySeg.Node.Node node)
            => node?.Next == null ? null : node.Owner.SegmentAt(node.Index);

        /// <summary>Intersects with the other line (this one taken open).</summary>
        public bool Intersect(PolySeg other, Brimeto.Vce.Interfaces.Client.Intersections intersections) => Intersect(other, false, intersections);

        /// <summary>A copy moved sideways by the distance (each segment offset, neighbouring offsets joined where they meet).</summary>
        public void Offset(Side side, double distance, out PolySeg offset)
        {
            var moved = Segments.Select(s => { var c = s.Clone(); c.Offset(side, distance); return c; }).ToList();
            offset = new PolySeg();
            for (int i = 0; i < moved.Count; i++)
            {
                var segment = moved[i];
                Point3D start = segment.StartPoint, end = segment.EndPoint;
                if (i > 0) start = offset.EndPoint;
                if (i + 1 < moved.Count)
                {
                    var found = new Brimeto.Vce.Interfaces.Client.Intersections();
                    segment.Intersect(moved[i + 1], true, found);
                    if (found.Points.Count > 0)
                        end = found.Points.OrderBy(p => Point3D.Distance2D(p, segment.EndPoint)).First();
                }
                offset.Add(segment is Brimeto.Vce.Geometry.PolySeg.Segment.Arc arc
                    ? new Brimeto.Vce.Geometry.PolySeg.Segment.Arc(start, arc.RadiusPoint, end, arc.Side)
                    : (Brimeto.Vce.Geometry.PolySeg.Segment.Segment)new Line(start, end));
            }
            offset.normalSet = normalSet;
        }

        /// <summary>Lengthens the line at its start by the distance: along the first segment's direction (an arc's tangent, or
        /// round its circle with the arc flag).</summary>
        public MergeRegion ExtendStart(bool tangent, bool withArc = false, double distance = 10000, bool keepNodes = false)
        {
            if (Points.Count < 2 || IsClosed || distance <= 1e-9) return MergeRegion.AlreadyThere;
            Reverse();
            MergeRegion result = ExtendEnd(tangent, withArc, distance, keepNodes);
            Reverse();
            return result;
        }

        /// <summary>Lengthens the line at its end by the distance: a straight end moves out along its direction, an arc end gets a
        /// straight tangent (or, with the arc flag, runs on round its circle). AlreadyThere where there is nothing to lengthen (no
        /// distance, a closed or too short line), else Extended.</summary>
        public MergeRegion ExtendEnd(bool tangent, bool withArc = false, double distance = 10000, bool keepNodes = false)
        {
            if (Points.Count < 2 || IsClosed || distance <= 1e-9) return MergeRegion.AlreadyThere;
            var last = LastSegment;
            if (last is Brimeto.Vce.Geometry.PolySeg.Segment.Arc arc)
            {
                if (withArc)
                {
                    double angle = distance / arc.Radius * (arc.Side == Side.Right ? -1 : 1);
                    var v = arc.EndPoint - arc.RadiusPoint;
                    var end = new Point3D(arc.RadiusPoint.X + v.X * Math.Cos(angle) - v.Y * Math.Sin(angle), arc.RadiusPoint.Y + v.X * Math.Sin(angle) + v.Y * Math.Cos(angle), arc.EndPoint.Z);
                    Add(new Brimeto.Vce.Geometry.PolySeg.Segment.Arc(arc.EndPoint, arc.RadiusPoint, end, arc.Side));
                }
                else
                {
                    arc.Slope(1, out Vector3D direction);
                    Add(new Line(arc.EndPoint, arc.EndPoint + direction * distance));
                }
            }
            else
            {
                last.Slope(1, out Vector3D direction);
                if (keepNodes) Add(new Line(EndPoint, EndPoint + direction * distance));
                else Points[Points.Count - 1] = EndPoint + direction * distance;
            }
            stations = null;
            return MergeRegion.Extended;
        }

        /// <summary>Lengthens the line at both ends by the distance; the line's old start keeps its station (the part added before it
        /// runs from minus the distance).</summary>
        public void Extend(double distance, bool keepNodes)
        {
            double begin = Points.Count > 0 ? StationAt(0) : 0.0;
            bool atStart = ExtendStart(true, false, distance, keepNodes) == MergeRegion.Extended;
            ExtendEnd(true, false, distance, keepNodes);
            if (Points.Count > 0) BeginStation = begin - (atStart ? distance : 0.0);
        }

        /// <summary>Cuts the line at the point (its nearest place on the line): the line keeps the part before it, the remainder is the
        /// piece of the cut segment after it, and the rest the part of the line after it.</summary>
        public bool Break(Point3D point, bool snapToLine, out Brimeto.Vce.Geometry.PolySeg.Segment.Segment remainder, out PolySeg rest)
        {
            remainder = null; rest = null;
            var segments = Segments.ToList();
            var cut = segments.OrderBy(s => { s.ProjectPoint(point, out double t, out Point3D on, out _); t = Math.Max(0, Math.Min(1, t)); s.ComputePoint(t, out on); return Point3D.Distance2D(on, point); }).FirstOrDefault();
            if (cut == null) return false;
            cut.ProjectPoint(point, out double at, out _, out _);
            cut.ComputePoint(Math.Max(0, Math.Min(1, at)), out Point3D p);
            var arc = cut as Brimeto.Vce.Geometry.PolySeg.Segment.Arc;
            Brimeto.Vce.Geometry.PolySeg.Segment.Segment Piece(Point3D a, Point3D b) => arc != null ? new Brimeto.Vce.Geometry.PolySeg.Segment.Arc(a, arc.RadiusPoint, b, arc.Side) : (Brimeto.Vce.Geometry.PolySeg.Segment.Segment)new Line(a, b);
            remainder = Piece(p, cut.EndPoint);
            rest = new PolySeg();
            rest.Add(remainder);
            foreach (var s in segments.Where(s => s.Index > cut.Index)) rest.Add(s.Clone());
            var before = new PolySeg();
            foreach (var s in segments.Where(s => s.Index < cut.Index)) before.Add(s.Clone());
            before.Add(Piece(cut.StartPoint, p));
            Points.Clear(); ArcSegments.Clear();
            Points.AddRange(before.Points);
            foreach (var a in before.ArcSegments) ArcSegments[a.Key] = a.Value;
            stations = null;
            return true;
        }

        /// <summary>Whether the line has any arc, spiral or parabola segment (the flag its callers pass changes nothing here).</summary>
        public bool HasCurves(bool flag) => ArcSegments.Count > 0 || SpiralSegments.Count > 0 || ParabolaSegments.Count > 0;
    }
}
