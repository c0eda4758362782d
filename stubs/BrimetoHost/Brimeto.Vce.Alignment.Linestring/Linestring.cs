// Stand-in for Brimeto.Vce.Alignment.Linestring.Linestring of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Persistence;
using PolySegLine = Brimeto.Vce.Geometry.PolySeg.PolySeg;

namespace Brimeto.Vce.Alignment.Linestring
{
    /// <summary>A line string member: a layer and a horizontal line (and heights on its points).</summary>
    [System.Runtime.InteropServices.Guid("A4C2E8F1-5B3D-4E7A-8C6F-1D9B0E2A7F35")]
    public class Linestring : Brimeto.Vce.Alignment.AlignmentBase, Brimeto.Vce.Interfaces.SnapIn.IRepresentGraphically, Brimeto.Vce.Interfaces.SnapIn.IPolyseg, Brimeto.Vce.Interfaces.SnapIn.IDuplicatable, ILinestringTarget, Brimeto.Vce.Interfaces.SnapIn.ILinearViewMember, Brimeto.Vce.Interfaces.Client.IStationComputation
    {
        private PolySegLine line = new PolySegLine();

        public Linestring(uint serialNumber) : base(serialNumber) { }

        public uint LineStyle { get; set; }
    public byte FillTransparency { get; set; }

        /// <summary>Adds a line's points to the end of this one.</summary>
        public void Append(PolySegLine horizontal, PolySegLine vertical, bool reverse, bool joinToEnd)
        {
            if (reverse) { horizontal = horizontal.Clone(); horizontal.Reverse(); }
            if (horizontal.Count == 1) line.Add(horizontal.BeginPoint);
            foreach (var segment in horizontal.Segments) line.Add(segment);
        }

        /// <summary>Adds a plan line's points to the end of this one.</summary>
        public void Append(PolySegLine horizontal) => Append(horizontal, null, false, true);

        /// <summary>The line's points, each an element with its position (the element appended for it, where one was).</summary>
        public IEnumerable<IElement> GetElements() => line.ToPoint3DArray().Select((p, i) => appended.TryGetValue(i, out var e) ? e : new LinestringPoint(p)).ToList();

        private readonly Dictionary<int, IElement> appended = new Dictionary<int, IElement>();

        /// <summary>Adds an element (a straight or an arc ending at its position) to the end of the line.</summary>
        public void AppendElement(IElement element)
        {
            if (element is IPointIdLocation byId && element is IXYZLocation located && GetProject() is Brimeto.Vce.Core.Components.Project project && project[byId.LocationSerialNumber] is Brimeto.Vce.Coordinates.Point point)
                located.Position = point.Position;
            appended[line.ToPoint3DArray().Length] = element;
            if (!AppendComputed(element) && !AppendArc(element)) line.Add(new[] { element.GetPosition() });
        }

        /// <summary>How the line breaks a surface built through it.</summary>
        public Brimeto.Vce.Data.Construction.DTMSharpness Sharpness { get; set; }

        public PolySegLine ComputePolySeg() => line.Clone();
        public PolySegLine ComputePolySeg(Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition csd) => line.Clone();

        /// <summary>The profile: station along the line against the heights of its points.</summary>
        public PolySegLine ComputeVerticalPolySeg()
        {
            var profile = new PolySegLine();
            var plan = line.Clone();
            plan.ComputeStationing();
            foreach (var node in plan.Nodes())
                profile.Add(new Point3D(node.Station, node.Point.Z));
            return profile;
        }

        public bool CanTransform => true;
        public bool AllowPicking(Brimeto.Vce.Interfaces.SnapIn.IRenderingFilter filter) => filter == null || filter.GetLayerOverride(Layer).Snappable;
        public bool IsVisible(Brimeto.Vce.Interfaces.SnapIn.IRenderingFilter filter) => filter == null || filter.GetLayerOverride(Layer).Visible;

        public Brimeto.Vce.Interfaces.SnapIn.ResultsOfTransform Transform(Brimeto.Vce.Interfaces.SnapIn.TransformData transform)
        {
            var moved = new PolySegLine(line.ToPoint3DArray().Select(transform.Apply));
            line = moved;
            return Brimeto.Vce.Interfaces.SnapIn.ResultsOfTransform.Done;
        }

        public Point3D[] GetSnapPoints(Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition csd, Brimeto.Vce.Interfaces.SnapIn.SnapMode mode, Point3D pickPoint, Point3D lastPoint)
            => SnapPointsHelper.GetSnapPoints(line, mode, pickPoint, lastPoint);

        public PolySegLine[] GetIntersectionPolysegs() => new[] { line.Clone() };

        public void Refresh(Brimeto.Vce.Graphics.IBagControl bag, Brimeto.Vce.Interfaces.SnapIn.IRenderingFilter filter, Brimeto.Vce.Graphics.IBlockRenderingContext context)
        {
            var points = line.ToPoint3DArray();
            bag.Begin();
            bag.Polyline(0, Color.ToArgb(), points, points.Length, 0);
            bag.End();
        }

        public void PopulateGraphicsCache(Brimeto.Vce.Interfaces.SnapIn.IGraphicsCacheFiller requestingCache) => requestingCache.AddToGraphicsCache(SerialNumber);

        public Point3D[] Points => line.ToPoint3DArray();

    /// <summary>Asks the views to redraw this line.</summary>
    public void MarkGraphicsDirty() => GraphicsDirty = true;

    public bool GraphicsDirty { get; set; }

        /// <summary>Fits a curve through the points; the stand-in keeps the points and returns the first and last as the arc ends.</summary>
        public static void FitSmoothCurve(PolySegLine polyseg, Brimeto.Vce.Geometry.PolySeg.Node.Node startNode, Point3D[] points, ref Point3D firstArcPoint, ref Point3D lastArcPoint, int passes)
        {
            if (points.Length == 0) return;
            firstArcPoint = points[0];
            lastArcPoint = points[points.Length - 1];
        }

        public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            base.WriteBody(concordance, sink);
            sink.AddValue("Layer", Layer);
            sink.AddValue("Points", line.ToPoint3DArray().SelectMany(p => new[] { p.X, p.Y, p.Z }).ToArray());
        }

        public override void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            base.ReadBody(concordance, transactionManager, source);
            Layer = source.GetUInt32("Layer");
            var xyz = (double[])source.GetArray("Points");
            line = new PolySegLine();
            for (int i = 0; i + 2 < xyz.Length; i += 3) line.Add(new Point3D(xyz[i], xyz[i + 1], xyz[i + 2]));
        }

        /// <summary>The name a new line string gets.</summary>
        public static string DefaultName => "Linestring";
    
        /// <summary>What trimming or extending a line did.</summary>
        public enum TrimExtendResult
        {
            Unchanged,
            Changed,
            Trimmed,
            Extended,
            Failed,
            UnknownIssue
        }

        /// <summary>Whether and how two lines can be joined.</summary>
        public enum CanJoinResult
        {
            Success,
            EndPointAssignmentFailure,
            CannotDetermineEnds,
            CreateSegmentFromBaseLine,
            ReverseLine,
            SegmentsOverlap,
            BaseSegmentIgnored
        }
    

        /// <summary>The normal of the plane the line's elements are drawn in.</summary>
        public Vector3D Normal { get; set; } = Vector3D.ZAxis;
        public double LineTypeScale { get; set; } = 1.0;
        public int Weight { get; set; }
        /// <summary>Whether the vertical follows when the line is extended.</summary>
        public bool ExtendVertical { get; set; }

        /// <summary>Turns the elements' plane over (its normal points the other way).</summary>
        public void InvertOCSOfElements() => Normal = -Normal;

        /// <summary>Whether it is shown.</summary>
        public bool Visible { get; set; } = true;

        /// <summary>The number of elements (points) of the line.</summary>
        public int ElementCount => line.ToPoint3DArray().Length;

        /// <summary>Removes the element at the index.</summary>
        public void RemoveElementAt(int index)
        {
            var points = line.ToPoint3DArray().ToList();
            points.RemoveAt(index);
            line = new PolySegLine();
            line.Add(points.ToArray());
            var shifted = appended.Where(e => e.Key != index).ToDictionary(e => e.Key > index ? e.Key - 1 : e.Key, e => e.Value);
            appended.Clear();
            foreach (var element in shifted)
                appended[element.Key] = element.Value;
        }

        /// <summary>The name the line's points are named after.</summary>
        public string AnchorName => Name;

        /// <summary>The station of the line's first point.</summary>
        public double BeginStation { get; set; }

        /// <summary>Joins the line strings of the selection that meet end to end (within the tolerance) into new line
        /// strings in the same container; the joined ones leave the selection and the new ones join it. Gives the serial
        /// numbers of the new lines and how many of them are open and closed.</summary>
        public static List<uint> Join(Brimeto.Vce.Core.Components.TransientSelection selection, out int openCount, out int closedCount, double tolerance, object options)
        {
            openCount = closedCount = 0;
            var made = new List<uint>();
            var lines = selection.OfType<Linestring>().Where(l => l.ElementCount > 1).ToList();
            bool Meets(Point3D a, Point3D b) => Point3D.Distance2D(a, b) <= System.Math.Max(tolerance, 1e-9);
            while (lines.Count > 0)
            {
                var chain = new List<Linestring> { lines[0] };
                lines.RemoveAt(0);
                var points = chain[0].line.ToPoint3DArray().ToList();
                bool grown = true;
                while (grown)
                {
                    grown = false;
                    foreach (var other in lines.ToList())
                    {
                        var next = other.line.ToPoint3DArray();
                        if (Meets(points[points.Count - 1], next[0])) points.AddRange(next.Skip(1));
                        else if (Meets(points[points.Count - 1], next[next.Length - 1])) points.AddRange(Enumerable.Reverse(next).Skip(1));
                        else if (Meets(points[0], next[next.Length - 1])) points.InsertRange(0, next.Take(next.Length - 1));
                        else if (Meets(points[0], next[0])) points.InsertRange(0, next.Skip(1).Reverse());
                        else continue;
                        chain.Add(other);
                        lines.Remove(other);
                        grown = true;
                    }
                }
                if (chain.Count < 2)
                    continue;
                var container = chain[0].GetSite() as Brimeto.Vce.Interfaces.SnapIn.IMemberManagement;
                if (container == null)
                    continue;
                var joined = (Linestring)Brimeto.Vce.Interfaces.SnapIn.MemberManagementExtensions.Add(container, typeof(Linestring));
                joined.Name = chain[0].Name;
                joined.Layer = chain[0].Layer;
                joined.line.Add(points.ToArray());
                foreach (var part in chain)
                    selection.Remove(part);
                selection.Add(joined.SerialNumber);
                made.Add(joined.SerialNumber);
                if (Meets(points[0], points[points.Count - 1])) closedCount++; else openCount++;
            }
            return made;
        }

        /// <summary>How many vertical elements the line has: its vertical is made from the heights of its points, so the points with a height.</summary>
        public int VerticalElementCount => System.Linq.Enumerable.Count(line.Nodes(), n => n.Point.Is3D);
    
        /// <summary>Adds the plan line an entity gives to the end of this one.</summary>
        public void Append(Brimeto.Vce.Interfaces.SnapIn.IHorizontalPolyseg polyseg, bool joinToEnd) => Append(polyseg.ComputePolySeg(), null, false, joinToEnd);

        /// <summary>Adds the line an entity gives (plan and heights) to the end of this one.</summary>
        public void Append(Brimeto.Vce.Interfaces.SnapIn.IPolyseg polyseg, bool includeEndPoint) => Append((Brimeto.Vce.Interfaces.SnapIn.IHorizontalPolyseg)polyseg, includeEndPoint);

        /// <summary>Whether one elevation can be set on the whole line: only where no element is curved.</summary>
        public enum CanSetConstantElevationResult
        {
            AllowedNoCurveIn = 0,
            NotAllowedCurveIn
        }

        /// <summary>Whether one elevation can be set on the whole line; the index of the first curved element (-1 where none).</summary>
        public CanSetConstantElevationResult CanSetSingleElevation(out int curvedElement)
        {
            curvedElement = line.ArcSegments.Count == 0 ? -1 : System.Linq.Enumerable.Min(line.ArcSegments.Keys);
            return curvedElement < 0 ? CanSetConstantElevationResult.AllowedNoCurveIn : CanSetConstantElevationResult.NotAllowedCurveIn;
        }

        /// <summary>Joins the second line onto the first line string at their nearest ends (bridging the gap); the first line string, or null where it is none.</summary>
        public static Linestring JoinLines(Brimeto.Vce.Interfaces.SnapIn.IPolyseg first, Brimeto.Vce.Interfaces.SnapIn.IPolyseg second)
        {
            var joined = first as Linestring;
            PolySegLine other = second?.ComputePolySeg();
            if (joined == null || other == null || joined.line.Count == 0 || other.Count == 0)
                return null;
            var a = joined.line;
            double[] gaps =
            {
                Point3D.Distance2D(a.EndPoint, other.BeginPoint), Point3D.Distance2D(a.EndPoint, other.EndPoint),
                Point3D.Distance2D(a.BeginPoint, other.EndPoint), Point3D.Distance2D(a.BeginPoint, other.BeginPoint)
            };
            int nearest = Array.IndexOf(gaps, gaps.Min());
            var points = other.ToPoint3DArray().ToList();
            if (nearest == 1 || nearest == 3)
                points.Reverse();
            joined.line = new PolySegLine(nearest < 2 ? a.Point3Ds().Concat(points) : points.Concat(a.Point3Ds()));
            return joined;
        }

        /// <summary>A line string depends on no other member; its copy takes its line, layer, line style and name.</summary>
        public void RecordDependencies(IDuplicatorInternals duplicator) { }
        public void CopyBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, Brimeto.Vce.Interfaces.SnapIn.IDuplicatable destination, IDuplicatorInternals duplicator)
        {
            var copy = (Linestring)destination;
            copy.line = line.Clone();
            copy.Layer = Layer;
            copy.LineStyle = LineStyle;
            copy.Name = Name;
    }
        /// <summary>Puts the element in the place of the line's element of that index (its point moves to the element's position).</summary>
        public void ReplaceElementAt(IElement element, int index)
        {
            var points = line.ToPoint3DArray();
            points[index] = element.GetPosition();
            line = new PolySegLine(points);
            appended[index] = element;
        }

        /// <summary>Whether the last point joins back to the first; the fill drawn inside a closed line.</summary>
        public bool Closed { get; set; }
        public System.Drawing.Color FillColor { get; set; } = System.Drawing.Color.White;
        public bool DrawSolidFill { get; set; }

        /// <summary>Takes a line drawn in a plane seen from below (normal down) into the world plane: x runs the other way there.</summary>
        public void ConvertToWCSfromNegativeZocs()
        {
            line = new PolySegLine(line.ToPoint3DArray().Select(p => new Point3D(-p.X, p.Y, p.Z)));
            Normal = -Normal;
        }
        /// <summary>Which end of the line a trim or an extension works on.</summary>
        public enum TrimExtendSide
        {
            Start,
            End
        }

        /// <summary>How a line is lengthened: straight on along its end's direction, or on round an end arc's circle.</summary>
        public enum ExtendType
        {
            Tangent,
            Arc
        }

        /// <summary>Whether the user may change the line.</summary>
        public bool Editable { get; set; } = true;

        /// <summary>Whether the line can only be closed (a plain line string can be opened).</summary>
        public bool IsAlwaysClosed => false;

        /// <summary>The element at the index (with its position).</summary>
        public IElement ElementAt(int index, bool withPosition) => GetElements().ElementAt(index);

        /// <summary>The plan length of the element at the index: of the segment ending at its point (0 for the first).</summary>
        public double GetElementLength(int index) => index <= 0 || index >= line.Count ? 0.0 : line.Segments.ElementAt(index - 1).Length;

        /// <summary>Takes the distance (along the line) off one end: Changed, Unchanged for no distance, Failed where the line is not
        /// longer than the distance.</summary>
        public TrimExtendResult Trim(double distance, TrimExtendSide side)
        {
            double length = line.ComputeStationing();
            if (!(distance > 1e-9))
                return TrimExtendResult.Unchanged;
            if (distance >= length - 1e-9 || !line.FindPointFromStation(side == TrimExtendSide.Start ? distance : length - distance, out Point3D at))
                return TrimExtendResult.Failed;
            line.Break(at, true, out _, out PolySegLine rest);
            if (side == TrimExtendSide.Start)
                line = rest;
            appended.Clear();
            MarkGraphicsDirty();
            return TrimExtendResult.Changed;
        }

        /// <summary>Lengthens one end by the distance (a straight end along its direction; an arc end by a tangent, or round its circle):
        /// Changed, or Unchanged where there is nothing to lengthen.</summary>
        public TrimExtendResult Extend(double distance, TrimExtendSide side, ExtendType type)
        {
            var result = side == TrimExtendSide.Start ? line.ExtendStart(true, type == ExtendType.Arc, distance) : line.ExtendEnd(true, type == ExtendType.Arc, distance);
            if (result != Brimeto.Vce.Geometry.MergeRegion.Extended)
                return TrimExtendResult.Unchanged;
            appended.Clear();
            MarkGraphicsDirty();
            return TrimExtendResult.Changed;
        }

        /// <summary>Breaks the line at the station: it keeps the part before, and a new line string in the same container (its layer,
        /// style and name) takes the part after; null where the station is not inside the line or the line is in no container.</summary>
        public Linestring BreakAtStation(double station)
        {
            double length = line.ComputeStationing();
            var container = GetSite() as Brimeto.Vce.Interfaces.SnapIn.IMemberManagement;
            if (container == null || station <= 1e-9 || station >= length - 1e-9 || !line.FindPointFromStation(station, out Point3D at))
                return null;
            line.Break(at, true, out _, out PolySegLine rest);
            appended.Clear();
            var after = (Linestring)Brimeto.Vce.Interfaces.SnapIn.MemberManagementExtensions.Add(container, typeof(Linestring));
            after.line = rest;
            after.Layer = Layer;
            after.LineStyle = LineStyle;
            after.Name = Name;
            after.Color = Color;
            MarkGraphicsDirty();
            return after;
        }

        // The ends of two lines to join: the end of the first nearest its pick (or the pair of ends nearest each other where no pick is
        // given), then the end of the second nearest its pick (or nearest the first's end); the gap between them.
        private static bool JoinEnds(Brimeto.Vce.Interfaces.SnapIn.IPolyseg first, Point3D firstPick, Brimeto.Vce.Interfaces.SnapIn.IPolyseg second, Point3D secondPick, out bool firstAtStart, out bool secondAtStart, out double gap)
        {
            PolySegLine a = first?.ComputePolySeg(), b = second?.ComputePolySeg();
            firstAtStart = secondAtStart = false;
            gap = 0.0;
            if (a == null || b == null || a.Count < 2 || b.Count < 2 || a.IsClosed || b.IsClosed)
                return false;
            var ends = new[] { (false, false), (false, true), (true, false), (true, true) };
            Point3D End(PolySegLine line, bool atStart) => atStart ? line.BeginPoint : line.EndPoint;
            var pairs = ends.Where(e => firstPick.IsUndefined || Point3D.Distance2D(End(a, e.Item1), firstPick) <= Point3D.Distance2D(End(a, !e.Item1), firstPick))
                            .Where(e => secondPick.IsUndefined || Point3D.Distance2D(End(b, e.Item2), secondPick) <= Point3D.Distance2D(End(b, !e.Item2), secondPick));
            var best = pairs.OrderBy(e => Point3D.Distance2D(End(a, e.Item1), End(b, e.Item2))).First();
            (firstAtStart, secondAtStart) = best;
            gap = Point3D.Distance2D(End(a, firstAtStart), End(b, secondAtStart));
            return true;
        }

        /// <summary>Whether two lines can be joined at their nearest ends: Success where the ends meet, CreateSegmentFromBaseLine where a
        /// straight segment of the given length bridges the gap; CannotDetermineEnds for a closed line or one of no segment.</summary>
        public static CanJoinResult CanJoin(Brimeto.Vce.Interfaces.SnapIn.IPolyseg first, Brimeto.Vce.Interfaces.SnapIn.IPolyseg second, out double newSegmentLength)
            => CanJoin(first, Point3D.Undefined, second, Point3D.Undefined, out newSegmentLength);

        /// <summary>The same, at the ends nearest the picks.</summary>
        public static CanJoinResult CanJoin(Brimeto.Vce.Interfaces.SnapIn.IPolyseg first, Point3D firstPick, Brimeto.Vce.Interfaces.SnapIn.IPolyseg second, Point3D secondPick, out double newSegmentLength)
        {
            if (!JoinEnds(first, firstPick, second, secondPick, out _, out _, out newSegmentLength))
                return CanJoinResult.CannotDetermineEnds;
            if (newSegmentLength <= 1e-9)
            {
                newSegmentLength = 0.0;
                return CanJoinResult.Success;
            }
            return CanJoinResult.CreateSegmentFromBaseLine;
        }

        /// <summary>Joins the second line onto the first line string at their nearest ends (a straight segment bridging a gap) and removes
        /// the second; the first's serial number, or 0 where the first is no line string or the ends can't be told.</summary>
        public static uint Join(Brimeto.Vce.Interfaces.SnapIn.IPolyseg first, Brimeto.Vce.Interfaces.SnapIn.IPolyseg second) => Join(first, Point3D.Undefined, second, Point3D.Undefined);

        /// <summary>The same, at the ends nearest the picks.</summary>
        public static uint Join(Brimeto.Vce.Interfaces.SnapIn.IPolyseg first, Point3D firstPick, Brimeto.Vce.Interfaces.SnapIn.IPolyseg second, Point3D secondPick)
        {
            var joined = first as Linestring;
            if (joined == null || !JoinEnds(first, firstPick, second, secondPick, out bool firstAtStart, out bool secondAtStart, out _))
                return 0;
            var other = second.ComputePolySeg();
            if (firstAtStart == secondAtStart)
                other.Reverse();
            var line = joined.line.Clone();
            if (firstAtStart) { other.Add(line); line = other; } else line.Add(other);
            line.DeleteZeroLengthSegments();
            joined.line = line;
            joined.appended.Clear();
            if ((second as Brimeto.Vce.Interfaces.SnapIn.IProjectEntity)?.GetSite() is Brimeto.Vce.Interfaces.SnapIn.IMemberManagement site)
                Brimeto.Vce.Interfaces.SnapIn.MemberManagementExtensions.Remove(site, ((Brimeto.Vce.Interfaces.SnapIn.ISnapIn)second).SerialNumber);
            joined.MarkGraphicsDirty();
            return joined.SerialNumber;
        }

        /// <summary>Joins the lines of the selection that meet end to end into new line strings (the joined ones are removed): their serial
        /// numbers, how many joins were made and how many lines went into them. The deflection limit is not looked at.</summary>
        public static List<uint> Join(Brimeto.Vce.Core.Components.TransientSelection selection, out int joins, out int joinedLines, double maxDeflectionAngle)
        {
            var before = selection.OfType<Linestring>().ToList();
            var made = Join(selection, out _, out _, 0.0, null);
            joinedLines = before.Count(l => !selection.Contains(l.SerialNumber));
            joins = joinedLines - made.Count;
            foreach (var line in before.Where(l => !selection.Contains(l.SerialNumber)))
                if (line.GetSite() is Brimeto.Vce.Interfaces.SnapIn.IMemberManagement site)
                    Brimeto.Vce.Interfaces.SnapIn.MemberManagementExtensions.Remove(site, line.SerialNumber);
            return made;
        }

        /// <summary>Joins the lines of the selection that meet the primary line end to end into one; its serial number (0 where none was
        /// joined), the joins made and the lines joined.</summary>
        public static uint Join(Brimeto.Vce.Interfaces.SnapIn.IPolyseg primary, Brimeto.Vce.Core.Components.TransientSelection selection, double maxDeflectionAngle, out int joins, out int joinedLines)
        {
            if (primary is Linestring line)
                selection.Add(line.SerialNumber);
            var made = Join(selection, out joins, out joinedLines, maxDeflectionAngle);
            return made.FirstOrDefault();
        }

        /// <summary>Whether a distance along the line lies inside it (between its ends).</summary>
        public bool IsValidDistance(double distance) => distance > 0.0 && distance < line.Length();

        /// <summary>The index of the element (point) nearest the location, and its distance from it.</summary>
        public double GetClosestElement(Point3D location, out int elementIndex)
        {
            var points = line.ToPoint3DArray();
            elementIndex = -1;
            double best = double.MaxValue;
            for (int i = 0; i < points.Length; i++)
            {
                double distance = Point3D.Distance2D(points[i], location);
                if (distance < best) { best = distance; elementIndex = i; }
            }
            return best;
        }

        /// <summary>A line made from another takes its place in the project's features: the stand-in's line strings carry no feature
        /// code, so the new one takes the old one's layer, style, colour and name.</summary>
        public static void ReplaceFeature(Brimeto.Vce.Interfaces.Client.IProject project, Brimeto.Vce.Interfaces.SnapIn.ISnapIn oldLine, Brimeto.Vce.Interfaces.SnapIn.ISnapIn newLine)
        {
            if (oldLine is Linestring from && newLine is Linestring to && !ReferenceEquals(from, to))
            {
                to.Layer = from.Layer;
                to.LineStyle = from.LineStyle;
                to.Color = from.Color;
                to.Name = from.Name;
            }
        }

        // A vertical appended with no plan line: it gives the heights of the plan line appended next.
        private PolySegLine pendingVertical;

        /// <summary>Adds what a member gives to the end of the line: its plan line (reversed where asked), its heights taken from its
        /// profile (or from a profile appended before it on its own).</summary>
        public void Append(Brimeto.Vce.Interfaces.SnapIn.IPolyseg polyseg, bool reverse, bool joinToEnd)
        {
            var horizontal = (polyseg as Brimeto.Vce.Interfaces.SnapIn.IHorizontalPolyseg)?.ComputePolySeg();
            var vertical = (polyseg as Brimeto.Vce.Interfaces.SnapIn.IVerticalPolyseg)?.ComputeVerticalPolySeg();
            if (horizontal == null || horizontal.Count == 0)
            {
                pendingVertical = vertical;
                return;
            }
            vertical = vertical ?? pendingVertical;
            pendingVertical = null;
            horizontal = horizontal.Clone();
            if (vertical != null && vertical.Count > 0)
            {
                horizontal.ComputeStationing();
                foreach (var node in horizontal.Nodes().ToList())
                    if (vertical.ComputeVerticalSlopeAndGrade(node.Station, out double elevation, out _))
                        node.Point = new Point3D(node.Point.X, node.Point.Y, elevation);
            }
            Append(horizontal, null, reverse, joinToEnd);
        }

        /// <summary>The vertical element of that number (from 1): a point of the line with a height, at its station.</summary>
        public IStationVerticalLocation VerticalElementAt(int number)
        {
            var profile = ComputeVerticalPolySeg().ToPoint3DArray().Where(p => !double.IsNaN(p.Y)).ToList();
            return number >= 1 && number <= profile.Count ? new StationVerticalElement { Station = profile[number - 1].X, Elevation = profile[number - 1].Y } : null;
        }

        /// <summary>Removes the vertical element of that number (from 1): its point loses its height.</summary>
        public void RemoveVerticalElementAt(int number)
        {
            var withHeight = Enumerable.Range(0, line.Count).Where(i => line.Points[i].Is3D).ToList();
            if (number < 1 || number > withHeight.Count)
                return;
            int index = withHeight[number - 1];
            line.Points[index] = new Point3D(line.Points[index].X, line.Points[index].Y);
            line.Invalidate();
        }

        /// <summary>An arc element (with a radius) after the line's end: the arc from the end to the element's position, its centre on the
        /// element's side of the chord, the smaller or the larger of the two arcs.</summary>
        private bool AppendArc(IElement element)
        {
            if (!(element is IArcSegment arc) || line.Count == 0 || !(arc.Radius > 0)) return false;
            Point3D a = line.EndPoint, b = element.GetPosition();
            double dx = b.X - a.X, dy = b.Y - a.Y, c = Math.Sqrt(dx * dx + dy * dy);
            if (c == 0 || c > 2 * arc.Radius + 1e-9) return false;
            var side = arc.LeftRight == Brimeto.Vce.Alignment.Parameters.Direction.Right || arc.LeftRight == Brimeto.Vce.Alignment.Parameters.Direction.Clockwise ? Side.Right : Side.Left;
            double h = Math.Sqrt(Math.Max(0, arc.Radius * arc.Radius - c * c / 4)) * (side == Side.Left ? 1 : -1) * (arc.LargeSmall == ArcLargeSmall.ArcLarger ? -1 : 1);
            var centre = new Point3D((a.X + b.X) / 2 - dy / c * h, (a.Y + b.Y) / 2 + dx / c * h, a.Z);
            line.Add(new Brimeto.Vce.Geometry.PolySeg.Segment.Arc(a, centre, b, side));
            return true;
        }

        /// <summary>The markers forced on while a command edits the line.</summary>
        public LinestringLineMarking LineMarkingOverride { get; } = new LinestringLineMarking();

        /// <summary>The element of that index, with its position.</summary>
        public IElement ElementAt(int index) => ElementAt(index, true);

        /// <summary>The element's part of the line: from the element before to the element of that index (the first element alone).</summary>
        public PolySegLine GetElementPolysegAt(int index, bool withPosition)
        {
            if (index < 0 || index >= line.Count) return null;
            var part = new PolySegLine();
            if (index == 0) { part.Add(line.Points[0]); return part; }
            part.Add(line.Segments.ElementAt(index - 1));
            return part;
        }

        /// <summary>The line up to the element of that index, its last segment the element's.</summary>
        public PolySegLine GetElementLastSegmentAt(int index, bool withPosition = true)
        {
            if (index < 0 || index >= line.Count) return null;
            var part = new PolySegLine();
            part.Add(line.Points[0]);
            foreach (var segment in line.Segments.Take(index)) part.Add(segment);
            return part;
        }

        /// <summary>Points of the line's own plane in world coordinates (the plane of its normal).</summary>
        public IEnumerable<Point3D> ToWorld(IEnumerable<Point3D> points) => points.Select(p => Normal.Z < 0 ? new Point3D(-p.X, p.Y, double.IsNaN(p.Z) ? p.Z : -p.Z) : p).ToList();

        /// <summary>The nearest point of the line to a point, with its station (from the begin station) and its offset (positive to the right).</summary>
        public Point3D FindClosestPoint(Point3D point, out double station, out double offset)
        {
            station = double.NaN; offset = double.NaN;
            if (line.Count < 2 || !line.FindPointFromPoint(point, out Brimeto.Vce.Geometry.PolySeg.Segment.Segment _, out double _, out Point3D onLine, out double distance, out Vector3D _, out double off, out Side side))
                return Point3D.Undefined;
            station = BeginStation + distance;
            offset = side == Side.Left ? -off : off;
            return onLine;
        }

        /// <summary>A line string's stations are written without station equations.</summary>
        public bool AreEquationsAllowed => false;

        /// <summary>The direction the line leaves its end in (along its last segment; an arc's tangent), or null for a line of one point.</summary>
        private Vector3D? EndDirection()
        {
            if (line.Count < 2) return null;
            var last = line.LastSegment;
            if (last is Brimeto.Vce.Geometry.PolySeg.Segment.Arc arc)
            {
                double rx = arc.EndPoint.X - arc.RadiusPoint.X, ry = arc.EndPoint.Y - arc.RadiusPoint.Y;
                return arc.Side == Side.Left ? new Vector3D(-ry, rx, 0) : new Vector3D(ry, -rx, 0);
            }
            return new Vector3D(last.EndPoint.X - last.StartPoint.X, last.EndPoint.Y - last.StartPoint.Y, 0);
        }

        /// <summary>Elements whose end the line works out: a deflection straight (its length at its angle turned left from the last
        /// direction, back along it for a backsight, or a bearing clockwise from north), and a tangent arc (leaving the end along the last
        /// direction to its position: its centre on the normal there, as far from both ends).</summary>
        private bool AppendComputed(IElement element)
        {
            if (element is DeflectionStraightElement straight && line.Count > 0)
            {
                Point3D a = line.EndPoint;
                double heading;
                if (straight.AngleType == DeflectionAngleType.Bearing)
                    heading = Math.PI / 2 - straight.DeflectionAngle;
                else
                {
                    var direction = EndDirection() ?? new Vector3D(1, 0, 0);
                    heading = Math.Atan2(direction.Y, direction.X) + straight.DeflectionAngle + (straight.AngleType == DeflectionAngleType.Backsight ? Math.PI : 0);
                }
                straight.Position = new Point3D(a.X + straight.Length * Math.Cos(heading), a.Y + straight.Length * Math.Sin(heading), double.IsNaN(straight.Elevation) ? a.Z : straight.Elevation);
                line.Add(straight.Position);
                return true;
            }
            if (element is TangentArcElement tangent && tangent.TangentType != ArcTangentType.AtEnd && line.Count > 1)
            {
                Point3D a = line.EndPoint, b = tangent.Position;
                var t = EndDirection().Value;
                double tl = Math.Sqrt(t.X * t.X + t.Y * t.Y), nx = -t.Y / tl, ny = t.X / tl;
                double dx = b.X - a.X, dy = b.Y - a.Y, along = dx * nx + dy * ny;
                if (Math.Abs(along) < 1e-12) return false;
                double k = (dx * dx + dy * dy) / (2 * along);
                var centre = new Point3D(a.X + k * nx, a.Y + k * ny, a.Z);
                tangent.Radius = Math.Abs(k);
                tangent.LeftRight = k > 0 ? Brimeto.Vce.Alignment.Parameters.Direction.Left : Brimeto.Vce.Alignment.Parameters.Direction.Right;
                line.Add(new Brimeto.Vce.Geometry.PolySeg.Segment.Arc(a, centre, b, k > 0 ? Side.Left : Side.Right));
                return true;
            }
            return false;
        }

        /// <summary>Adds an element to the vertical (a height at a station, replacing one at the same station): the vertical is the
        /// heights of the line's points, so each point takes the height of the vertical at its station, interpolated between the
        /// elements around it (level before the first and after the last).</summary>
        public void AddVerticalElement(IStationVerticalElement element)
        {
            var location = (IStationVerticalLocation)element;
            var plan = line.Clone();
            plan.ComputeStationing();
            var stations = plan.Nodes().Select(n => n.Station).ToList();
            var vertical = Enumerable.Range(0, line.Count).Where(i => line.Points[i].Is3D && Math.Abs(stations[i] - location.StationDistance) > 1e-9)
                .Select(i => new { Station = stations[i], line.Points[i].Z }).Concat(new[] { new { Station = location.StationDistance, Z = location.Elevation } })
                .OrderBy(v => v.Station).ToList();
            for (int i = 0; i < line.Count; i++)
            {
                double s = stations[i];
                var before = vertical.LastOrDefault(v => v.Station <= s) ?? vertical[0];
                var after = vertical.FirstOrDefault(v => v.Station >= s) ?? vertical[vertical.Count - 1];
                double z = after.Station - before.Station < 1e-9 ? before.Z : before.Z + (after.Z - before.Z) * (s - before.Station) / (after.Station - before.Station);
                line.Points[i] = new Point3D(line.Points[i].X, line.Points[i].Y, z);
            }
            line.Invalidate();
        }

        /// <summary>The vertical's elements: the line's points with a height, each at its station.</summary>
        public IList<IStationVerticalElement> GetVerticalElements()
        {
            var plan = line.Clone();
            plan.ComputeStationing();
            return plan.Nodes().Where(n => n.Point.Is3D).Select(n => (IStationVerticalElement)new VerticalNoCurveElement { Station = n.Station, Elevation = n.Point.Z }).ToList();
        }
}
}
