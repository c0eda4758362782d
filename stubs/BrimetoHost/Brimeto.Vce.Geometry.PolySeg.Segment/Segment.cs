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
        public virtual double Length => Brimeto.Vce.Geometry.Point3D.Distance2D(StartPoint, EndPoint);

        /// <summary>Whether the segment is drawn.</summary>
        public bool Visible
        {
            get => !Owner.HiddenSegments.Contains(Index);
            set { if (value) Owner.HiddenSegments.Remove(Index); else Owner.HiddenSegments.Add(Index); }
        }
    
        public Brimeto.Vce.Geometry.Point3D BeginPoint => StartPoint;

        /// <summary>The stand-in's PolySeg joins its nodes with straight lines only.</summary>
        public virtual SegmentType Type => SegmentType.StraightLine;

        /// <summary>The side an arc turns to; a straight line turns to none.</summary>
        public virtual Brimeto.Vce.Geometry.Side Side => Brimeto.Vce.Geometry.Side.None;

        /// <summary>The unit direction at the parameter (0 at the start, 1 at the end); false for a segment of no length.</summary>
        public virtual bool Slope(double unitParameter, out Brimeto.Vce.Geometry.Vector3D slope)
        {
            var d = new Brimeto.Vce.Geometry.Vector3D(EndPoint.X - StartPoint.X, EndPoint.Y - StartPoint.Y, 0);
            if (d.Length2D == 0) { slope = Brimeto.Vce.Geometry.Vector3D.Invalid; return false; }
            slope = d.Direction;
            return true;
        }

        /// <summary>A segment standing on its own: the stand-in keeps it as a two-node line.</summary>
        protected Segment(Brimeto.Vce.Geometry.Point3D start, Brimeto.Vce.Geometry.Point3D end) : this(new Brimeto.Vce.Geometry.PolySeg.PolySeg(new[] { start, end }), 0) { }

        /// <summary>The foot of the perpendicular from a point to the segment's line (not clamped to its ends): its place along the segment
        /// (0 at the start, 1 at the end), the foot, and the side the point lies on; false for a segment of no length.</summary>
        public virtual bool ProjectPoint(Brimeto.Vce.Geometry.Point3D point, out double unitParameter, out Brimeto.Vce.Geometry.Point3D onLine, out Brimeto.Vce.Geometry.Side side)
        {
            double dx = EndPoint.X - StartPoint.X, dy = EndPoint.Y - StartPoint.Y, len2 = dx * dx + dy * dy;
            if (len2 == 0) { unitParameter = double.NaN; onLine = Brimeto.Vce.Geometry.Point3D.Undefined; side = Brimeto.Vce.Geometry.Side.None; return false; }
            unitParameter = ((point.X - StartPoint.X) * dx + (point.Y - StartPoint.Y) * dy) / len2;
            onLine = Brimeto.Vce.Geometry.Point3D.Lerp(StartPoint, EndPoint, unitParameter);
            double cross = dx * (point.Y - StartPoint.Y) - dy * (point.X - StartPoint.X);
            side = cross > 0 ? Brimeto.Vce.Geometry.Side.Left : cross < 0 ? Brimeto.Vce.Geometry.Side.Right : Brimeto.Vce.Geometry.Side.None;
            return true;
        }

        /// <summary>A free-standing copy of the segment.</summary>
        public virtual Segment Clone() => new Line(StartPoint, EndPoint);

        /// <summary>Moves the segment sideways by the distance, to the side given (seen along the segment).</summary>
        public virtual void Offset(Brimeto.Vce.Geometry.Side side, double distance)
        {
            double dx = EndPoint.X - StartPoint.X, dy = EndPoint.Y - StartPoint.Y, len = System.Math.Sqrt(dx * dx + dy * dy);
            if (len == 0) return;
            double sign = side == Brimeto.Vce.Geometry.Side.Left ? 1 : -1;
            var shift = new Brimeto.Vce.Geometry.Vector3D(-dy / len * distance * sign, dx / len * distance * sign, 0);
            Owner.Points[Index] = StartPoint + shift;
            Owner.Points[Index + 1] = EndPoint + shift;
        }

        /// <summary>Adds to the intersections the plan points where this segment meets the other (with extend, the lines taken endless and
        /// the arcs as whole circles); true when any was found.</summary>
        public virtual bool Intersect(Segment other, bool extend, Brimeto.Vce.Interfaces.Client.Intersections intersections)
        {
            int before = intersections.Points.Count;
            foreach (var p in Candidates(other))
                if (extend || (Contains(p) && other.Contains(p)))
                    intersections.AddPoint(p);
            return intersections.Points.Count > before;
        }

        /// <summary>Whether a point of the segment's line (circle) lies between its ends.</summary>
        internal virtual bool Contains(Brimeto.Vce.Geometry.Point3D point)
        {
            ProjectPoint(point, out double t, out _, out _);
            return t >= -1e-9 && t <= 1 + 1e-9;
        }

        private System.Collections.Generic.IEnumerable<Brimeto.Vce.Geometry.Point3D> Candidates(Segment other)
        {
            if (this is Arc a && other is Arc b) return Arc.CircleCircle(a, b);
            if (this is Arc arc) return arc.CircleLine(other.StartPoint, other.EndPoint);
            if (other is Arc arc2) return arc2.CircleLine(StartPoint, EndPoint);
            var c = other.StartPoint; var d = other.EndPoint; var p0 = StartPoint; var p1 = EndPoint;
            double den = (p1.X - p0.X) * (d.Y - c.Y) - (p1.Y - p0.Y) * (d.X - c.X);
            if (System.Math.Abs(den) < 1e-15) return new Brimeto.Vce.Geometry.Point3D[0];
            double t = ((c.X - p0.X) * (d.Y - c.Y) - (c.Y - p0.Y) * (d.X - c.X)) / den;
            return new[] { Brimeto.Vce.Geometry.Point3D.Lerp(p0, p1, t) };
        }

        /// <summary>The plan length along the segment.</summary>
        public double Length2D => Length;

        /// <summary>The point at the parameter (0 at the start, 1 at the end).</summary>
        public virtual bool ComputePoint(double unitParameter, out Brimeto.Vce.Geometry.Point3D point)
        {
            point = Brimeto.Vce.Geometry.Point3D.Lerp(StartPoint, EndPoint, unitParameter);
            return true;
        }

        /// <summary>The segment's length in space.</summary>
        public double Length3D
        {
            get
            {
                var a = StartPoint; var b = EndPoint;
                return System.Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y) + (b.Z - a.Z) * (b.Z - a.Z));
            }
        }

        /// <summary>Moves the segment by the vector taken away (with the flag, its neighbours' shared nodes move too, as they are the same nodes here).</summary>
        public virtual void Subtract(Brimeto.Vce.Geometry.Vector3D vector, bool moveNodes)
        {
            Owner.Points[Index] = StartPoint - vector;
            Owner.Points[Index + 1] = EndPoint - vector;
            Owner.Invalidate();
        }

        /// <summary>The station along the owning line at the parameter of this segment.</summary>
        public double Station(double unitParameter) => Owner.StationAt(Index) + unitParameter * Length;

        /// <summary>Segments are the same when they are the same piece of the same line.</summary>
        public override bool Equals(object obj) => obj is Segment other && ReferenceEquals(other.Owner, Owner) && other.Index == Index && other.GetType() == GetType();
        public override int GetHashCode() => Owner.GetHashCode() ^ Index;

        /// <summary>The node the segment starts at.</summary>
        public Brimeto.Vce.Geometry.PolySeg.Node.Node Node => Owner == null ? null : new Brimeto.Vce.Geometry.PolySeg.Node.Node(Owner, Index);

        /// <summary>The segment's start and end and the points between, at even steps of its parameter: count + 1 points.</summary>
        public virtual bool ComputePoints(int count, out Brimeto.Vce.Geometry.Point3D[] points)
        {
            count = System.Math.Max(1, count);
            points = new Brimeto.Vce.Geometry.Point3D[count + 1];
            for (int i = 0; i <= count; i++)
                ComputePoint((double)i / count, out points[i]);
            return true;
        }


        /// <summary>The stations along the owning line where the segment begins and ends.</summary>
        public double BeginStation => Station(0);
        public double EndStation => Station(1);
}
}
