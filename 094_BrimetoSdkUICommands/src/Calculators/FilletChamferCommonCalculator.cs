using System;
using System.Drawing;
using System.Linq;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Arc = Brimeto.Vce.Geometry.PolySeg.Segment.Arc;
using Line = Brimeto.Vce.Geometry.PolySeg.Segment.Line;

namespace Brimeto.Sdk.UI.Commands.Calculators
{
    /// <summary>
    /// The geometry the fillet and chamfer calculators share.
    /// </summary>
    public static class FilletChamferCommonCalculator
    {
        /// <summary>How far the target lines are extended when looking for where they cross (the calculators' own default is "large enough").</summary>
        public const double CrossLinesDetectToleranceDeg = 10000;

        public enum ErrorType
        {
            Error,
            Warning,
            Information,
            InvalidDistance,
            TooSmallDistance,
            TooLongDistance,
            TooNarrowAngle,
            TooWideAngle,
            TargetLinesDoNotIntersect
        }

        public enum CauseOfError
        {
            General,
            FirstItem,
            SecondItem,
            Entity1,
            Entity2,
            Distance1,
            Distance2,
            Length1,
            Length2,
            Angle,
            MinMax,
            /// <summary>The names the commands give the first and the second picked line.</summary>
            Line1 = FirstItem,
            Line2 = SecondItem,
            TargetLine1 = Entity1,
            TargetLine2 = Entity2,
            CauseOfError_Line1 = FirstItem,
            CauseOfError_Line2 = SecondItem
        }

        /// <summary>What a validation reports to the command: the kind of error, its cause and the message.</summary>
        public class ValidationArgs : EventArgs
        {
            public ValidationArgs(ErrorType errorType, CauseOfError causeOfError, string errorMessage)
            {
                ErrorType = errorType;
                CauseOfError = causeOfError;
                ErrorMessage = errorMessage;
            }

            public ErrorType ErrorType { get; }
            public CauseOfError CauseOfError { get; }
            public string ErrorMessage { get; }
        }

        public static Side OtherSide(Side side)
        {
            return side == Side.Left ? Side.Right : side == Side.Right ? Side.Left : side;
        }

        public static Vector3D ToVector(Point3D from, Point3D to)
        {
            return new Vector3D(from, to);
        }

        /// <summary>Whether the second pair of points lies on the (endless) line through the first.</summary>
        public static bool IsOnSameLine(Point3D begin1, Point3D end1, Point3D begin2, Point3D end2)
        {
            double length = Point3D.Distance2D(begin1, end1);
            if (length == 0)
                return false;
            double Off(Point3D p) => Math.Abs((end1.X - begin1.X) * (p.Y - begin1.Y) - (end1.Y - begin1.Y) * (p.X - begin1.X)) / length;
            return Off(begin2) < 1e-6 && Off(end2) < 1e-6;
        }

        /// <summary>The foot of the perpendicular from the point to the segment (its circle for an arc) and its place along the segment.</summary>
        public static bool GetPerpendicularPoint(Segment segment, Point3D point, out Point3D foot, out double parameter)
        {
            return segment.ProjectPoint(point, out parameter, out foot, out _);
        }

        /// <summary>The point of the arc's circle that faces the target point.</summary>
        public static Point3D GetPointOnArcToTargetPoint(Arc arc, Point3D target)
        {
            var direction = ToVector(arc.RadiusPoint, target);
            if (direction.Length2D == 0)
                return Point3D.Undefined;
            return new Point3D(arc.RadiusPoint.X + direction.X / direction.Length2D * arc.Radius,
                arc.RadiusPoint.Y + direction.Y / direction.Length2D * arc.Radius, arc.BeginPoint.Z);
        }

        /// <summary>A copy of the segment moved sideways by the distance, towards the point.</summary>
        public static void GetOffsetSegment(Segment segment, double distance, Point3D towards, out Segment offset)
        {
            offset = segment.Clone();
            segment.ProjectPoint(towards, out _, out _, out var side);
            if (segment is Arc arc && side == Side.None)
                side = arc.Side;
            offset.Offset(side, distance);
        }

        /// <summary>The part of the line on the picked point's side of the target point, running from the line's end there to the target point.</summary>
        public static Line CreateLineSegmentToTargetPoint(Line line, Point3D target, Point3D picked)
        {
            line.ProjectPoint(target, out double targetAt, out _, out _);
            line.ProjectPoint(picked, out double pickedAt, out _, out _);
            return new Line(pickedAt >= targetAt ? line.EndPoint : line.BeginPoint, target);
        }

        /// <summary>Where the point lies along the arc: 0 at its begin, 1 at its end.</summary>
        public static double GetParametricLocationOfArc(Arc arc, Point3D point)
        {
            arc.ProjectPoint(point, out double parameter, out _, out _);
            return parameter;
        }

        public static void RoundToZeroOne(ref double parameter)
        {
            parameter = Math.Max(0.0, Math.Min(1.0, parameter));
        }

        /// <summary>The segment of the line nearest the point.</summary>
        public static bool GetClosestSegment(PolySeg polyseg, Point3D point, out Segment segment)
        {
            return GetClosestSegment(polyseg, point, out segment, out _, out _);
        }

        /// <summary>The segment of the line nearest the point, the place of the point's foot along it (not clamped: below 0 or above 1
        /// when the point lies beyond its ends) and the nearest point of the segment.</summary>
        public static bool GetClosestSegment(PolySeg polyseg, Point3D point, out Segment segment, out double parameter, out Point3D onSegment)
        {
            segment = null; parameter = double.NaN; onSegment = Point3D.Undefined;
            if (polyseg == null || point.IsUndefined)
                return false;
            double best = double.MaxValue;
            foreach (var candidate in polyseg.Segments)
            {
                if (!candidate.ProjectPoint(point, out double t, out _, out _))
                    continue;
                candidate.ComputePoint(Math.Max(0.0, Math.Min(1.0, t)), out Point3D nearest);
                double distance = nearest.Distance2D(point);
                if (distance < best - 1e-12)
                {
                    best = distance; segment = candidate; parameter = t; onSegment = nearest;
                }
            }
            return segment != null;
        }

        /// <summary>The segment before (Left) or after (Right) the given one on the line.</summary>
        public static Segment GetPrevOrNextSegment(PolySeg polyseg, Segment segment, Side side)
        {
            int wanted = side == Side.Left ? segment.Index - 1 : segment.Index + 1;
            return polyseg.Segments.FirstOrDefault(s => s.Index == wanted);
        }

        /// <summary>Whether every segment of the line is an arc of one and the same circle.</summary>
        public static bool AreAllSegmentsOnSameCircle(PolySeg polyseg)
        {
            var first = polyseg.FirstSegment as Arc;
            if (first == null)
                return false;
            return polyseg.Segments.All(s => s is Arc arc && arc.RadiusPoint.IsDuplicate2D(first.RadiusPoint) && Math.Abs(arc.Radius - first.Radius) < 1e-6);
        }

        /// <summary>Whether the line is a whole circle: closed, and all its segments arcs of one circle.</summary>
        public static bool IsCirclePolyseg(PolySeg polyseg)
        {
            return polyseg != null && polyseg.IsClosed && AreAllSegmentsOnSameCircle(polyseg);
        }

        /// <summary>A length in the project's display units (it is kept in metres).</summary>
        public static double LinearToDisplayValue(Brimeto.Vce.Interfaces.Client.IProject project, double value)
        {
            return project.Units.Linear.Convert(value, project.Units.Linear.DisplayType);
        }

        /// <summary>Where the point's foot lies along the segment (0 at its begin, 1 at its end; beyond the ends below 0 or above 1).</summary>
        public static double GetParametricLocation(Segment segment, Point3D point, Point3D pickedPoint, Point3D alternativePoint)
        {
            return segment != null && segment.ProjectPoint(point, out double parameter, out _, out _) ? parameter : double.NaN;
        }

        /// <summary>The plan lines of the two entities and their profiles (null for an entity without one); the picks are moved onto
        /// their lines (the nearest point of each).</summary>
        public static void ComputePolysegs(ISnapIn entity1, ISnapIn entity2, ref Point3D pickedPoint1, ref Point3D pickedPoint2,
            out PolySeg polySeg1, out PolySeg polySeg2, out PolySeg verticalPolySeg1, out PolySeg verticalPolySeg2)
        {
            polySeg1 = (entity1 as IHorizontalPolyseg)?.ComputePolySeg();
            polySeg2 = (entity2 as IHorizontalPolyseg)?.ComputePolySeg();
            verticalPolySeg1 = (entity1 as IVerticalPolyseg)?.ComputeVerticalPolySeg();
            verticalPolySeg2 = (entity2 as IVerticalPolyseg)?.ComputeVerticalPolySeg();
            if (polySeg1 != null && GetClosestSegment(polySeg1, pickedPoint1, out _, out _, out Point3D onLine1))
                pickedPoint1 = onLine1;
            if (polySeg2 != null && GetClosestSegment(polySeg2, pickedPoint2, out _, out _, out Point3D onLine2))
                pickedPoint2 = onLine2;
        }

        /// <summary>The station of the point's nearest place on the line.</summary>
        private static double StationOf(PolySeg polyseg, Point3D point)
        {
            double station = 0.0;
            if (!GetClosestSegment(polyseg, point, out Segment nearest, out double parameter, out _))
                return double.NaN;
            foreach (var segment in polyseg.Segments)
            {
                if (segment.Index == nearest.Index)
                    return station + Math.Max(0.0, Math.Min(1.0, parameter)) * segment.Length;
                station += segment.Length;
            }
            return station;
        }

        /// <summary>The part of the line between two stations (arcs stay arcs).</summary>
        private static PolySeg PartOf(PolySeg polyseg, double fromStation, double toStation)
        {
            var part = new PolySeg();
            double station = 0.0;
            foreach (var segment in polyseg.Segments)
            {
                double begin = station, end = station + segment.Length;
                station = end;
                if (end < fromStation - 1e-9 || begin > toStation + 1e-9 || segment.Length == 0)
                    continue;
                double t0 = Math.Max(0.0, (fromStation - begin) / segment.Length), t1 = Math.Min(1.0, (toStation - begin) / segment.Length);
                if (t1 - t0 < 1e-12)
                    continue;
                segment.ComputePoint(t0, out Point3D a);
                segment.ComputePoint(t1, out Point3D b);
                part.Add(segment is Arc arc ? new Arc(a, arc.RadiusPoint, b, arc.Side) : (Segment)new Line(a, b));
            }
            return part;
        }

        /// <summary>The part of the line on the picked point's side of where it meets the other line: from the last crossing before the
        /// pick to the first after it (the whole line when they do not meet).</summary>
        public static PolySeg GetTargetPolyseg(PolySeg polyseg, Point3D pickedPoint, PolySeg other)
        {
            var intersections = new Intersections();
            if (other == null || !polyseg.Intersect(other, false, intersections))
                return polyseg;
            double pick = StationOf(polyseg, pickedPoint);
            var crossings = intersections.Select(i => StationOf(polyseg, i.Point)).ToList();
            double from = crossings.Where(c => c <= pick).DefaultIfEmpty(0.0).Max();
            double to = crossings.Where(c => c > pick).DefaultIfEmpty(polyseg.Length()).Min();
            var part = PartOf(polyseg, from, to);
            return part.Count > 1 ? part : polyseg;
        }

        /// <summary>Gives the point the height of the line there: from the profile when there is one (station along the plan line),
        /// else from the segment itself.</summary>
        public static void SetZValueWithHVPolysegs(PolySeg horizontal, PolySeg vertical, Segment segment, ref Point3D point)
        {
            if (point.IsUndefined)
                return;
            if (vertical != null && horizontal != null && vertical.Count > 0)
            {
                if (vertical.ComputeVerticalSlopeAndGrade(StationOf(horizontal, point), out double elevation, out _))
                {
                    point.Z = elevation;
                    return;
                }
            }
            if (segment != null && segment.ProjectPoint(point, out double t, out _, out _) && segment.ComputePoint(Math.Max(0.0, Math.Min(1.0, t)), out Point3D onSegment))
                point.Z = onSegment.Z;
        }

        /// <summary>The normal of the plane the entity is drawn in (+Z for one in plan).</summary>
        public static Vector3D GetEntityNormal(ISnapIn entity)
        {
            if (entity is Brimeto.Vce.Alignment.Linestring.Linestring linestring)
                return linestring.Normal;
            return entity is IHaveUcs withUcs ? withUcs.Normal : Vector3D.ZAxis;
        }

        /// <summary>The transform into the entity's own plane; null when it lies in plan.</summary>
        public static Matrix4D GetEntityUCSTransform(ISnapIn entity)
        {
            var normal = GetEntityNormal(entity);
            if (Math.Abs(normal.X) < 1e-12 && Math.Abs(normal.Y) < 1e-12 && normal.Z > 0)
                return null;
            return Plane3D.GetTransformMatrix(normal);
        }

        /// <summary>Whether the two lines' planes face opposite ways.</summary>
        public static bool IsUcsUpsideDown(ISnapIn entity1, ISnapIn entity2)
        {
            if (entity1 == null || entity2 == null)
                return false;
            var a = GetEntityNormal(entity1); var b = GetEntityNormal(entity2);
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z < 0;
        }

        /// <summary>The drawing attributes of the entity (a line string's or a CAD entity's; defaults for others).</summary>
        public static void GetLineAttributes(ISnapIn entity, out uint layer, out Color color, out uint lineStyle, out double lineTypeScale, out int weight)
        {
            layer = unchecked((uint)Brimeto.Vce.Core.Components.InvariantComponentIds.DefaultLayer);
            color = Color.White; lineStyle = 0; lineTypeScale = 1.0; weight = 0;
            if (entity is Brimeto.Vce.Alignment.Linestring.Linestring linestring)
            {
                layer = linestring.Layer; color = linestring.Color; lineStyle = linestring.LineStyle;
                lineTypeScale = linestring.LineTypeScale; weight = linestring.Weight;
            }
            else if (entity is Brimeto.Vce.ForeignCad.ViewableEntity cad)
            {
                layer = cad.Layer; color = cad.Color; lineStyle = cad.LineStyle; lineTypeScale = cad.LineTypeScale; weight = cad.Weight;
            }
        }

        /// <summary>Reports an entity that cannot be filleted or chamfered: none picked, one without a plan line, no segment at the pick,
        /// or a segment of the wrong kind (arcs only where allowed). True when the entity can be used.</summary>
        public static bool ValidateEntity(IProject project, ISnapIn entity, Point3D pickedPoint, CauseOfError causeOfError,
            Action<ValidationArgs> errorAction, bool allowArcSegment, bool processEntireLine)
        {
            if (entity == null)
            {
                errorAction?.Invoke(new ValidationArgs(ErrorType.Error, causeOfError, StringTable.FilletChamfer_Error_TargetLineNotSelected));
                return false;
            }
            var polyseg = (entity as IHorizontalPolyseg)?.ComputePolySeg();
            if (polyseg == null || polyseg.Count < 2)
            {
                errorAction?.Invoke(new ValidationArgs(ErrorType.Error, causeOfError, StringTable.FilletChamfer_Error_TargetLineDoesNotSupportTrim));
                return false;
            }
            if (processEntireLine)
                return true;
            if (!GetClosestSegment(polyseg, pickedPoint, out Segment segment))
            {
                errorAction?.Invoke(new ValidationArgs(ErrorType.Error, causeOfError, StringTable.FilletChamfer_Error_CannotDetermineTargetLineSegment));
                return false;
            }
            if (segment is Arc && !allowArcSegment)
            {
                errorAction?.Invoke(new ValidationArgs(ErrorType.Error, causeOfError, StringTable.FilletChamfer_Error_OnlyLineSegmentCanBeSelected));
                return false;
            }
            if (!(segment is Arc) && !(segment is Line))
            {
                errorAction?.Invoke(new ValidationArgs(ErrorType.Error, causeOfError, StringTable.FilletChamfer_Error_OnlyLineAndArcSegmentCanBeSelected));
                return false;
            }
            return true;
        }

        /// <summary>Reports a pair that cannot be joined: lines in planes that differ, or two parallel straight segments. True when the
        /// pair can be used.</summary>
        public static bool ValidateEntities(Action<ValidationArgs> errorAction, ISnapIn entity1, ISnapIn entity2, Point3D pickedPoint1,
            Point3D pickedPoint2, bool processEntireLine)
        {
            var a = GetEntityNormal(entity1); var b = GetEntityNormal(entity2);
            if (Math.Abs(Math.Abs(a.X * b.X + a.Y * b.Y + a.Z * b.Z) - 1.0) > 1e-9)
            {
                errorAction?.Invoke(new ValidationArgs(ErrorType.Error, CauseOfError.General, StringTable.FilletChamfer_Error_TargetLinesInDifferentUCS));
                return false;
            }
            if (processEntireLine)
                return true;
            var polyseg1 = (entity1 as IHorizontalPolyseg)?.ComputePolySeg();
            var polyseg2 = (entity2 as IHorizontalPolyseg)?.ComputePolySeg();
            if (GetClosestSegment(polyseg1, pickedPoint1, out Segment segment1) && GetClosestSegment(polyseg2, pickedPoint2, out Segment segment2)
                && segment1 is Line && segment2 is Line)
            {
                var d1 = ToVector(segment1.BeginPoint, segment1.EndPoint); var d2 = ToVector(segment2.BeginPoint, segment2.EndPoint);
                if (Math.Abs(d1.X * d2.Y - d1.Y * d2.X) <= 1e-9 * d1.Length2D * d2.Length2D)
                {
                    errorAction?.Invoke(new ValidationArgs(ErrorType.Error, CauseOfError.SecondItem, StringTable.FilletChamfer_Error_TargetLinesAreParallel));
                    return false;
                }
            }
            return true;
        }

        /// <summary>The entity as a line string: a line string as it is; another line-like entity copied into a new line string of the
        /// same attributes in the container (and, with removeSource, taken out of it).</summary>
        public static ISnapIn ConvertToLinestring(IProject project, IMemberManagement container, ISnapIn entity, bool removeSource)
        {
            if (entity is Brimeto.Vce.Alignment.Linestring.Linestring || !(entity is IHorizontalPolyseg source))
                return entity;
            var linestring = container.Add(typeof(Brimeto.Vce.Alignment.Linestring.Linestring)) as Brimeto.Vce.Alignment.Linestring.Linestring;
            if (linestring == null)
                return entity;
            GetLineAttributes(entity, out uint layer, out Color color, out uint lineStyle, out double lineTypeScale, out int weight);
            linestring.Layer = layer; linestring.Color = color; linestring.LineStyle = lineStyle; linestring.LineTypeScale = lineTypeScale; linestring.Weight = weight;
            linestring.Normal = GetEntityNormal(entity);
            linestring.Append(source.ComputePolySeg(), (entity as IVerticalPolyseg)?.ComputeVerticalPolySeg(), false, true);
            if (removeSource)
                container.Remove(entity.SerialNumber);
            return linestring;
        }

        /// <summary>The line string's line cut at the point kept on the picked point's side, running towards the point.</summary>
        private static PolySeg KeepPickedSide(PolySeg polyseg, Point3D pickedPoint, Point3D cutPoint)
        {
            double cut = StationOf(polyseg, cutPoint), pick = StationOf(polyseg, pickedPoint), length = polyseg.Length();
            if (pick <= cut)
                return PartOf(polyseg, 0.0, cut);
            var part = PartOf(polyseg, cut, length);
            part.Reverse();
            return part;
        }

        /// <summary>A new line string of the line, with the attributes of the one it replaces (which is taken out of the container).</summary>
        private static bool ReplaceLinestring(IMemberManagement container, ref Brimeto.Vce.Alignment.Linestring.Linestring linestring, PolySeg line)
        {
            var replacement = container.Add(typeof(Brimeto.Vce.Alignment.Linestring.Linestring)) as Brimeto.Vce.Alignment.Linestring.Linestring;
            if (replacement == null)
                return false;
            replacement.Layer = linestring.Layer; replacement.Color = linestring.Color; replacement.LineStyle = linestring.LineStyle;
            replacement.LineTypeScale = linestring.LineTypeScale; replacement.Weight = linestring.Weight; replacement.Normal = linestring.Normal;
            replacement.Append(line, null, false, true);
            container.Remove(linestring.SerialNumber);
            linestring = replacement;
            return true;
        }

        /// <summary>Cuts the line string at the tangent (or chamfer) point, keeping the picked side, and joins the new piece (a fillet
        /// arc, a chamfer line or the other trimmed line string) at that end; the result replaces the line string.</summary>
        public static bool AppendPolysegToLinestring(IProject project, IMemberManagement container, ref Brimeto.Vce.Alignment.Linestring.Linestring linestring,
            Point3D pickedPoint, Point3D crossPoint, Point3D alternativeCrossPoint, Point3D cutPoint, IPolyseg piece, Point3D verticalMidPoint)
        {
            if (linestring == null || cutPoint.IsUndefined)
                return false;
            var line = KeepPickedSide(linestring.ComputePolySeg(), pickedPoint, cutPoint);
            if (piece != null)
            {
                var joined = piece.ComputePolySeg();
                if (joined.Count > 0 && line.EndPoint.Distance2D(joined.BeginPoint) > line.EndPoint.Distance2D(joined.EndPoint))
                    joined.Reverse();
                foreach (var segment in joined.Segments)
                    line.Add(segment);
                if (piece is ISnapIn pieceEntity && !ReferenceEquals(piece, linestring))
                    container.Remove(pieceEntity.SerialNumber);
            }
            return ReplaceLinestring(container, ref linestring, line);
        }

        /// <summary>For both picks on one line string: the part between the two cut points is replaced by the new piece.</summary>
        public static bool InsertPolysegIntoLinestring(IProject project, IMemberManagement container, ref Brimeto.Vce.Alignment.Linestring.Linestring linestring,
            Point3D pickedPoint1, Point3D pickedPoint2, Point3D crossPoint, Point3D alternativeCrossPoint, Point3D cutPoint1, Point3D cutPoint2,
            IPolyseg piece, Point3D verticalMidPoint)
        {
            if (linestring == null || cutPoint1.IsUndefined || cutPoint2.IsUndefined)
                return false;
            var polyseg = linestring.ComputePolySeg();
            double s1 = StationOf(polyseg, cutPoint1), s2 = StationOf(polyseg, cutPoint2);
            var line = PartOf(polyseg, 0.0, Math.Min(s1, s2));
            var inserted = piece?.ComputePolySeg() ?? new PolySeg(new[] { cutPoint1, cutPoint2 });
            if (inserted.Count > 0 && line.Count > 0 && line.EndPoint.Distance2D(inserted.BeginPoint) > line.EndPoint.Distance2D(inserted.EndPoint))
                inserted.Reverse();
            foreach (var segment in inserted.Segments)
                line.Add(segment);
            foreach (var segment in PartOf(polyseg, Math.Max(s1, s2), polyseg.Length()).Segments)
                line.Add(segment);
            if (piece is ISnapIn pieceEntity)
                container.Remove(pieceEntity.SerialNumber);
            return ReplaceLinestring(container, ref linestring, line);
        }

        /// <summary>Draws a segment (an arc as a chain of short chords).</summary>
        public static void HighlightSegment(IHighlightBag bag, Segment segment, int color, int mode, Matrix4D transform)
        {
            if (bag == null || segment == null)
                return;
            int parts = segment is Arc ? 32 : 1;
            var points = new Point3D[parts + 1];
            for (int i = 0; i <= parts; i++)
            {
                segment.ComputePoint((double)i / parts, out points[i]);
                if (transform != null) points[i] = transform.TransformPoint(points[i]);
            }
            bag.AddPolyline(points, color, mode);
        }

        /// <summary>Draws a small cross at the point.</summary>
        public static void HighlightMarker(IHighlightBag bag, Point3D point, int color, Matrix4D transform)
        {
            if (bag == null || point.IsUndefined)
                return;
            const double size = 0.5;
            foreach (var (dx, dy) in new[] { (size, size), (size, -size) })
            {
                var a = new Point3D(point.X - dx, point.Y - dy, point.Z); var b = new Point3D(point.X + dx, point.Y + dy, point.Z);
                bag.AddPolyline(transform != null ? new[] { transform.TransformPoint(a), transform.TransformPoint(b) } : new[] { a, b }, color, 1);
            }
        }

        /// <summary>Draws a straight line.</summary>
        public static void HighlightLine(IHighlightBag bag, Point3D startPoint, Point3D endPoint, int color, double weight, Matrix4D transform)
        {
            HighlightSegment(bag, new Line(startPoint, endPoint), color, (int)weight, transform);
        }

        /// <summary>Draws the arc round the centre from the start to the end point, turning to the side.</summary>
        public static void HighlightArc(IHighlightBag bag, Point3D centerPoint, double radius, Side side, Point3D startPoint, Point3D endPoint, int color, int mode, Matrix4D transform)
        {
            HighlightSegment(bag, new Arc(startPoint, centerPoint, endPoint, side == Side.Right ? Side.Right : Side.Left), color, mode, transform);
        }

        /// <summary>Draws the arc as a polyline whose height runs evenly from the start to the end point.</summary>
        public static void HighlightArcPolyline(IHighlightBag bag, Point3D centerPoint, double radius, Side side, Point3D startPoint, Point3D endPoint, int color, int mode, Matrix4D transform)
        {
            HighlightArc(bag, centerPoint, radius, side, startPoint, endPoint, color, mode, transform);
        }
}
}
