// Stand-in for Brimeto.Vce.Geometry.PolySeg.PolySeg of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Geometry.PolySeg
{
    /// <summary>A polyline of straight segments, with stations along it.</summary>
    [Serializable]
    public partial class PolySeg
    {
        internal readonly List<Point3D> Points = new List<Point3D>();
        private double[] stations;

        public PolySeg() { }
        public PolySeg(IEnumerable<Point3D> points) { Add(points); }

        public int Count => Points.Count;
        public int NumberOfNodes => Points.Count;
        public bool IsClosed => Points.Count > 2 && Point3D.IsDuplicate(Points[0], Points[Points.Count - 1]);
        public Brimeto.Vce.Geometry.PolySeg.Node.Node FirstNode => Points.Count > 0 ? new Brimeto.Vce.Geometry.PolySeg.Node.Node(this, 0) : null;
        public Brimeto.Vce.Geometry.PolySeg.Node.Node LastNode => Points.Count > 0 ? new Brimeto.Vce.Geometry.PolySeg.Node.Node(this, Points.Count - 1) : null;
        public Point3D BeginPoint => Points.Count > 0 ? Points[0] : Point3D.Undefined;
        public Point3D EndPoint => Points.Count > 0 ? Points[Points.Count - 1] : Point3D.Undefined;
        public IEnumerable<Brimeto.Vce.Geometry.PolySeg.Node.Node> Nodes() => Enumerable.Range(0, Points.Count).Select(NodeAt).ToList();

        /// <summary>The segment from the first node to the second.</summary>
        public Brimeto.Vce.Geometry.PolySeg.Segment.Segment FirstSegment => Points.Count > 1 ? SegmentAt(0) : null;

        public IEnumerable<Brimeto.Vce.Geometry.PolySeg.Segment.Segment> Segments => Enumerable.Range(0, Math.Max(0, Points.Count - 1)).Select(SegmentAt).ToList();

        internal readonly HashSet<int> HiddenNodes = new HashSet<int>();
        internal readonly HashSet<int> HiddenSegments = new HashSet<int>();

        public void Add(Point3D point) { Points.Add(point); stations = null; }
        public void Add(IEnumerable<Point3D> points) { Points.AddRange(points); stations = null; }
        public void Add(PolySeg other) { Add(other.Points); }
        public void Clear() { Points.Clear(); ArcSegments.Clear(); stations = null; }

        public Point3D[] ToPoint3DArray() => Points.ToArray();
        public IEnumerable<Point3D> Point3Ds() => Points.ToList();

        /// <summary>Joins a line that starts or ends where this one ends or starts; false when they do not touch.</summary>
        public bool Join(PolySeg other)
        {
            if (other == null || other.Count == 0) return false;
            if (Count == 0) { Add(other); return true; }
            var o = other.Points;
            if (Point3D.IsDuplicate(EndPoint, o[0])) { Points.AddRange(o.Skip(1)); }
            else if (Point3D.IsDuplicate(EndPoint, o[o.Count - 1])) { Points.AddRange(Enumerable.Reverse(o).Skip(1)); }
            else if (Point3D.IsDuplicate(BeginPoint, o[o.Count - 1])) { Points.InsertRange(0, o.Take(o.Count - 1)); }
            else if (Point3D.IsDuplicate(BeginPoint, o[0])) { Points.InsertRange(0, Enumerable.Reverse(o).Take(o.Count - 1)); }
            else return false;
            stations = null;
            return true;
        }

        /// <summary>Tessellates curved nodes into the given number of parts; this line has straight segments only, so it is a copy.</summary>
        public PolySeg Linearize(System.Collections.IDictionary tessellationParameters) => Clone();
        public PolySeg Clone() { var copy = new PolySeg(Points); foreach (var arc in ArcSegments) copy.ArcSegments[arc.Key] = arc.Value; foreach (var spiral in SpiralSegments) copy.SpiralSegments[spiral.Key] = spiral.Value; foreach (var parabola in ParabolaSegments) copy.ParabolaSegments[parabola.Key] = parabola.Value; copy.normalSet = normalSet; return copy; }
        /// <summary>The poly-seg in world coordinates: the stand-in keeps its nodes in world coordinates, so a copy.</summary>
        public PolySeg ToWorld() => Clone();

        /// <summary>Transforms every point.</summary>
        public void Transform(Brimeto.Vce.Geometry.Matrix4D transform)
        {
            for (int i = 0; i < Points.Count; i++) Points[i] = transform.Transform(Points[i]);
            stations = null;
        }

        /// <summary>Mirrors the line about the north-south axis through its first point.</summary>
        public void Mirror()
        {
            if (Points.Count == 0) return;
            double x0 = Points[0].X;
            for (int i = 0; i < Points.Count; i++) Points[i] = new Point3D(2 * x0 - Points[i].X, Points[i].Y, Points[i].Z);
            stations = null;
        }

        /// <summary>Horizontal length.</summary>
        public double Length()
        {
            double l = 0;
            for (int i = 1; i < Points.Count; i++) l += SegmentAt(i - 1).Length;
            return l;
        }

        public double Length3D
        {
            get
            {
                double l = 0;
                for (int i = 1; i < Points.Count; i++) l += Point3D.Distance(Points[i - 1], Points[i]);
                return l;
            }
        }

        public Limits3D BoundingBox
        {
            get
            {
                var box = Limits3D.Empty;
                foreach (var p in Points) box.Add(p);
                return box;
            }
        }

        /// <summary>Works out the horizontal station of every node, from 0 at the first.</summary>
        public double ComputeStationing()
        {
            stations = new double[Points.Count];
            for (int i = 1; i < Points.Count; i++) stations[i] = stations[i - 1] + SegmentAt(i - 1).Length;
            return Points.Count > 0 ? stations[Points.Count - 1] : 0.0;
        }

        internal double StationAt(int index)
        {
            if (stations == null || stations.Length != Points.Count) ComputeStationing();
            return stations[index];
        }

        /// <summary>Plan area (shoelace), its centroid and which way the polygon runs (Left: counter-clockwise).</summary>
        public void Area(out double area, out Point3D centroid, out Side side)
        {
            double a = 0, cx = 0, cy = 0;
            int n = Points.Count;
            for (int i = 0; i < n; i++)
            {
                var p = Points[i]; var q = Points[(i + 1) % n];
                double cross = p.X * q.Y - q.X * p.Y;
                a += cross; cx += (p.X + q.X) * cross; cy += (p.Y + q.Y) * cross;
            }
            a /= 2;
            side = a > 0 ? Side.Left : a < 0 ? Side.Right : Side.None;
            if (a != 0)
                centroid = new Point3D(cx / (6 * a), cy / (6 * a), n > 0 ? Points.Average(p => p.Z) : double.NaN);
            else
                centroid = Point3D.MeanValue(Points);
            area = Math.Abs(a);
        }

        /// <summary>The nearest point on the line to a point, and its station.</summary>
        public bool FindPointFromPoint(Point3D point, out Point3D onLine, out double station)
        {
            onLine = Point3D.Undefined; station = double.NaN;
            if (Points.Count == 0) return false;
            if (Points.Count == 1) { onLine = Points[0]; station = 0; return true; }
            double best = double.MaxValue;
            for (int i = 1; i < Points.Count; i++)
            {
                var a = Points[i - 1]; var b = Points[i];
                double dx = b.X - a.X, dy = b.Y - a.Y, len2 = dx * dx + dy * dy;
                double t = len2 == 0 ? 0 : ((point.X - a.X) * dx + (point.Y - a.Y) * dy) / len2;
                t = Math.Max(0, Math.Min(1, t));
                var p = Point3D.Lerp(a, b, t);
                double d = Point3D.Distance2D(p, point);
                if (d < best) { best = d; onLine = p; station = StationAt(i - 1) + t * Math.Sqrt(len2); }
            }
            return true;
        }

        /// <summary>The point at a station along the line (along its arcs where it has any).</summary>
        public bool FindPointFromStation(double station, out Point3D point)
        {
            point = Point3D.Undefined;
            if (Points.Count == 0 || station < -1e-9 || station > Length() + 1e-9) return false;
            for (int i = 1; i < Points.Count; i++)
            {
                double s0 = StationAt(i - 1), s1 = StationAt(i);
                if (station <= s1 + 1e-9)
                {
                    double t = s1 == s0 ? 0 : (station - s0) / (s1 - s0);
                    SegmentAt(i - 1).ComputePoint(Math.Max(0, Math.Min(1, t)), out point);
                    return true;
                }
            }
            point = Points[Points.Count - 1];
            return true;
        }

        /// <summary>Splits every segment longer than maximumSegmentLength, the line having no arcs (the other settings only matter for arcs and spirals).</summary>
        public PolySeg Linearize(bool useVertical, double maximumHorizontalOffset, double maximumVerticalOffset, double maximumSegmentLength, double minimumSegmentLength, PolySeg vertical, bool keepNodes, int options)
            => Linearize(maximumHorizontalOffset, maximumVerticalOffset, maximumSegmentLength, useVertical ? vertical : null);

        /// <summary>Splits every segment longer than maximumSegmentLength; the offsets matter only for arcs, which this line has none of.</summary>
        public PolySeg Linearize(double maximumHorizontalOffset, double maximumVerticalOffset, double maximumSegmentLength, PolySeg vertical)
        {
            var result = new PolySeg();
            for (int i = 0; i < Points.Count; i++)
            {
                if (i > 0 && maximumSegmentLength > 0)
                {
                    var a = Points[i - 1]; var b = Points[i];
                    int parts = (int)Math.Ceiling(Point3D.Distance2D(a, b) / maximumSegmentLength);
                    for (int k = 1; k < parts; k++) result.Add(Point3D.Lerp(a, b, (double)k / parts));
                }
                result.Add(Points[i]);
            }
            return result;
        }

        /// <summary>Whether two segments that are not neighbours cross or touch (the closing segment counted when closed is true).</summary>
        public bool SelfIntersect(bool closed)
        {
            var p = new List<Point3D>(Points);
            if (closed && p.Count > 2 && !Point3D.IsDuplicate(p[0], p[p.Count - 1])) p.Add(p[0]);
            int n = p.Count - 1;
            for (int i = 0; i < n; i++)
                for (int j = i + 2; j < n; j++)
                {
                    if (i == 0 && j == n - 1 && Point3D.IsDuplicate(p[0], p[n])) continue;
                    if (SegmentsCross(p[i], p[i + 1], p[j], p[j + 1])) return true;
                }
            return false;
        }

        private static bool SegmentsCross(Point3D a, Point3D b, Point3D c, Point3D d)
        {
            double Cross(Point3D o, Point3D u, Point3D v) => (u.X - o.X) * (v.Y - o.Y) - (u.Y - o.Y) * (v.X - o.X);
            double d1 = Cross(c, d, a), d2 = Cross(c, d, b), d3 = Cross(a, b, c), d4 = Cross(a, b, d);
            if (((d1 > 0 && d2 < 0) || (d1 < 0 && d2 > 0)) && ((d3 > 0 && d4 < 0) || (d3 < 0 && d4 > 0))) return true;
            bool On(Point3D o, Point3D u, Point3D q) => Math.Min(o.X, u.X) <= q.X && q.X <= Math.Max(o.X, u.X) && Math.Min(o.Y, u.Y) <= q.Y && q.Y <= Math.Max(o.Y, u.Y);
            return (d1 == 0 && On(c, d, a)) || (d2 == 0 && On(c, d, b)) || (d3 == 0 && On(a, b, c)) || (d4 == 0 && On(a, b, d));
        }

        /// <summary>The nearest point on the line to a point, with the segment it lies on, its place along that segment (0 to 1),
        /// its station, the direction of the line there, the distance off the line and the side the point lies on.</summary>
        public bool FindPointFromPoint(Point3D point, out Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment, out double unitParameter, out Point3D onLine, out double station, out Vector3D slope, out double offset, out Side side)
        {
            segment = null; unitParameter = double.NaN; slope = Vector3D.Invalid; offset = double.NaN; side = Side.None;
            if (!FindPointFromPoint(point, out onLine, out station) || Points.Count < 2) return false;
            for (int i = 1; i < Points.Count; i++)
            {
                double s0 = StationAt(i - 1), s1 = StationAt(i);
                if (station > s1 + 1e-9 && i < Points.Count - 1) continue;
                segment = new Brimeto.Vce.Geometry.PolySeg.Segment.Line(this, i - 1);
                unitParameter = s1 == s0 ? 0 : (station - s0) / (s1 - s0);
                segment.Slope(unitParameter, out slope);
                offset = Point3D.Distance2D(point, onLine);
                double cross = (Points[i].X - Points[i - 1].X) * (point.Y - Points[i - 1].Y) - (Points[i].Y - Points[i - 1].Y) * (point.X - Points[i - 1].X);
                side = cross > 0 ? Side.Left : cross < 0 ? Side.Right : Side.None;
                return true;
            }
            return false;
        }

        /// <summary>Where the line (a profile: X the station, Y the elevation) crosses the X of the point: the segment and the point there.
        /// located tells whether the X lies within the line's extent (false gives the nearer end).</summary>
        public bool LocateX(Point3D point, out Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment, out Point3D located, out bool withinLine)
        {
            segment = null; located = Point3D.Undefined; withinLine = false;
            if (Points.Count < 2) return false;
            for (int i = 1; i < Points.Count; i++)
            {
                var a = Points[i - 1]; var b = Points[i];
                if ((point.X < Math.Min(a.X, b.X)) || (point.X > Math.Max(a.X, b.X))) continue;
                double t = b.X == a.X ? 0 : (point.X - a.X) / (b.X - a.X);
                segment = new Brimeto.Vce.Geometry.PolySeg.Segment.Line(this, i - 1);
                located = Point3D.Lerp(a, b, t);
                // On a parabola: y = y0 + g1 x + (g2 - g1) x^2 / (2 L), x from its start, g1 and g2 the grades meeting at its intersection point.
                if (ParabolaSegments.TryGetValue(i - 1, out Point3D vpi))
                {
                    double x = point.X - a.X, g1 = (vpi.Y - a.Y) / (vpi.X - a.X), g2 = (b.Y - vpi.Y) / (b.X - vpi.X);
                    located = new Point3D(point.X, a.Y + g1 * x + (g2 - g1) * x * x / (2.0 * (b.X - a.X)), located.Z);
                }
                withinLine = true;
                return true;
            }
            bool beforeStart = Math.Abs(point.X - Points[0].X) <= Math.Abs(point.X - Points[Points.Count - 1].X);
            segment = new Brimeto.Vce.Geometry.PolySeg.Segment.Line(this, beforeStart ? 0 : Points.Count - 2);
            located = beforeStart ? Points[0] : Points[Points.Count - 1];
            return false;
        }

        /// <summary>The normal of the plane the line lies in (Newell's method); +Z for a line with no area.</summary>
        public Vector3D Normal
        {
            set => normalSet = value;
            get
            {
                if (normalSet.HasValue) return normalSet.Value;
                double x = 0, y = 0, z = 0;
                for (int i = 0; i < Points.Count; i++)
                {
                    Point3D a = Points[i], b = Points[(i + 1) % Points.Count];
                    x += (a.Y - b.Y) * (a.Z + b.Z);
                    y += (a.Z - b.Z) * (a.X + b.X);
                    z += (a.X - b.X) * (a.Y + b.Y);
                }
                var normal = new Vector3D(x, y, z);
                return normal.Length > 1e-12 && !double.IsNaN(normal.Length) ? normal.Direction : Vector3D.ZAxis;
            }
        }

        /// <summary>
        /// Adds to the intersections the points where the lines cross in plan (heights taken from the other line);
        /// with closed, this line is taken as closed. True when it found any.
        /// </summary>
        public bool Intersect(PolySeg other, bool closed, Brimeto.Vce.Interfaces.Client.Intersections intersections)
        {
            int before = intersections.Count;
            var mine = Segments.ToList();
            if (closed && Points.Count > 2 && !IsClosed) mine.Add(new Brimeto.Vce.Geometry.PolySeg.Segment.Line(Points[Points.Count - 1], Points[0]));
            foreach (var one in mine)
                foreach (var two in other.Segments)
                {
                    var found = new Brimeto.Vce.Interfaces.Client.Intersections();
                    if (!one.Intersect(two, false, found)) continue;
                    foreach (var p in found.Points)
                    {
                        one.ProjectPoint(p, out double t1, out _, out _);
                        two.ProjectPoint(p, out double t2, out _, out _);
                        two.ComputePoint(t2, out Point3D onTwo);
                        var at = new Point3D(p.X, p.Y, onTwo.Z);
                        if (intersections.Points.Any(q => Point3D.Distance2D(q, at) < 1e-9)) continue;
                        if (intersections.ComparisonFunc != null && !intersections.ComparisonFunc(new Brimeto.Vce.Interfaces.Client.Intersection(at), at, one, two)) continue;
                        intersections.AddPoint(at);
                        var crossing = intersections[intersections.Count - 1];
                        crossing.Segment1 = one; crossing.Segment2 = two; crossing.T1 = t1; crossing.T2 = t2;
                    }
                }
            return intersections.Count > before;
        }

        /// <summary>A line of one segment (its two ends).</summary>
        public PolySeg(Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment) { Add(segment.StartPoint); Add(segment.EndPoint); }

        /// <summary>The segment ending at the last node.</summary>
        public Brimeto.Vce.Geometry.PolySeg.Segment.Segment LastSegment => Points.Count > 1 ? SegmentAt(Points.Count - 2) : null;

        /// <summary>The segment after the one given (a segment of this line), null after the last.</summary>
        public Brimeto.Vce.Geometry.PolySeg.Segment.Segment Next(Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment)
            => segment != null && segment.Index + 2 < Points.Count ? SegmentAt(segment.Index + 1) : null;

        /// <summary>The station of the first node.</summary>
        public double BeginStation
        {
            get => Points.Count > 0 ? StationAt(0) : 0.0;
            // Shifts the stations worked out for the present nodes (a change of nodes works them out from 0 again).
            set
            {
                if (Points.Count == 0) return;
                double shift = value - StationAt(0);
                for (int i = 0; i < stations.Length; i++) stations[i] += shift;
            }
        }

        /// <summary>For a profile line (station in X, elevation in Y): the elevation at the station, interpolated on its segment, and the segment's direction; false outside the line.</summary>
        public bool ComputeVerticalSlopeAndGrade(double station, out double elevation, out Vector3D grade)
        {
            elevation = double.NaN;
            grade = new Vector3D(1.0, 0.0);
            if (Points.Count == 0 || station < Points[0].X - 1e-9 || station > Points[Points.Count - 1].X + 1e-9)
                return false;
            if (Points.Count == 1)
            {
                elevation = Points[0].Y;
                return true;
            }
            for (int i = 1; i < Points.Count; i++)
            {
                Point3D a = Points[i - 1], b = Points[i];
                if (station <= b.X + 1e-9 || i == Points.Count - 1)
                {
                    double dx = b.X - a.X;
                    double t = dx == 0.0 ? 0.0 : (station - a.X) / dx;
                    elevation = a.Y + t * (b.Y - a.Y);
                    double len = Math.Sqrt(dx * dx + (b.Y - a.Y) * (b.Y - a.Y));
                    if (len > 0.0)
                        grade = new Vector3D(dx / len, (b.Y - a.Y) / len);
                    return true;
                }
            }
            return false;
        }

        /// <summary>Brings the line's extents up to date (the stand-in computes them when asked).</summary>
        public void UpdateMinmax(bool force) { }

        /// <summary>Splits segments longer than the maximum length (the line has no arcs for the offsets to matter).</summary>
        public PolySeg Linearize(double maximumHorizontalOffset, double maximumVerticalOffset, double maximumSegmentLength, PolySeg vertical, bool keepNodes)
            => Linearize(maximumHorizontalOffset, maximumVerticalOffset, maximumSegmentLength, vertical);

        /// <summary>The line as straight segments: the horizontal and vertical offsets allowed, the longest segment, and the vertical line whose heights it takes.</summary>
        public PolySeg Linearize(double maximumHorizontalOffset, double maximumVerticalOffset, double maximumSegmentLength, PolySeg vertical, bool keepNodes, int options)
            => Linearize(maximumHorizontalOffset, maximumVerticalOffset, maximumSegmentLength, vertical);

        /// <summary>The line as straight segments within the offsets and length given (its own plan line).</summary>
        public PolySeg Linearize(double maximumHorizontalOffset, double maximumVerticalOffset, double maximumSegmentLength)
            => Linearize(maximumHorizontalOffset, maximumVerticalOffset, maximumSegmentLength, null);

        /// <summary>The point at a station along the line, with the segment it lies on, the distance into that segment and the
        /// horizontal unit direction to the right of the line there.</summary>
        public bool FindPointFromStation(double station, out Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment, out double distanceOnSegment, out Point3D point, out Vector3D rightDirection)
        {
            segment = null; distanceOnSegment = double.NaN; rightDirection = Vector3D.Invalid;
            if (!FindPointFromStation(station, out point) || Points.Count < 2) return false;
            int i = 1;
            while (i < Points.Count - 1 && station > StationAt(i) + 1e-9) i++;
            segment = new Brimeto.Vce.Geometry.PolySeg.Segment.Segment(this, i - 1);
            distanceOnSegment = station - StationAt(i - 1);
            var d = new Vector3D(Points[i].X - Points[i - 1].X, Points[i].Y - Points[i - 1].Y, 0).Direction;
            rightDirection = new Vector3D(d.Y, -d.X, 0);
            return true;
        }

        /// <summary>The depth limits (from a camera looking at the line) of a fence made from the line: unlimited unless set.</summary>
        public double nearPlane = 0.0;
        public double farPlane = double.PositiveInfinity;

        /// <summary>Adds a crossing for each two segments that are not neighbours and cross or touch (the closing segment counted
        /// when closed is true), up to the given number of crossings (0: all); true where there is one.</summary>
        public bool SelfIntersect(bool closed, Brimeto.Vce.Interfaces.Client.Intersections intersections, int maximum)
        {
            var segments = new List<Brimeto.Vce.Geometry.PolySeg.Segment.Segment>();
            for (var s = FirstSegment; s != null; s = Next(s)) segments.Add(s);
            if (closed && Points.Count > 2 && !Point3D.IsDuplicate(Points[0], Points[Points.Count - 1]))
                segments.Add(new PolySeg(new[] { Points[Points.Count - 1], Points[0] }).FirstSegment);
            int found = 0;
            for (int i = 0; i < segments.Count; i++)
                for (int j = i + 2; j < segments.Count; j++)
                {
                    if (closed && i == 0 && j == segments.Count - 1) continue;
                    if (!SegmentsCross(segments[i].BeginPoint, segments[i].EndPoint, segments[j].BeginPoint, segments[j].EndPoint)) continue;
                    intersections.Add(new Brimeto.Vce.Interfaces.Client.Intersection(segments[j].BeginPoint) { Segment1 = segments[i], Segment2 = segments[j] });
                    if (maximum > 0 && ++found >= maximum) return true;
                }
            return intersections.Count > 0;
        }

        /// <summary>The segment a station lies on (the first of two at a shared node); false for a station off the line.</summary>
        public bool FindStation(double station, out Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment)
        {
            segment = Segments.FirstOrDefault(s => station >= s.BeginStation && station <= s.EndStation);
            return segment != null;
        }

        /// <summary>Whether the line runs clockwise in plan (its shoelace area is negative).</summary>
        public bool IsClockWise()
        {
            Area(out double area, out Point3D centroid, out Side side);
            return side == Side.Right;
        }
    }
}
