using System;
using System.Linq;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Arc = Brimeto.Vce.Geometry.PolySeg.Segment.Arc;
using Line = Brimeto.Vce.Geometry.PolySeg.Segment.Line;

namespace Brimeto.Sdk.UI.Commands.Calculators
{
    /// <summary>
    /// The geometry the fillet and chamfer calculators share (written from their calls: no file of the part held it).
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
            MinMax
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

        /// <summary>The part of the line from the target point to the end of the line on the picked point's side.</summary>
        public static Line CreateLineSegmentToTargetPoint(Line line, Point3D target, Point3D picked)
        {
            line.ProjectPoint(target, out double targetAt, out _, out _);
            line.ProjectPoint(picked, out double pickedAt, out _, out _);
            return new Line(target, pickedAt >= targetAt ? line.EndPoint : line.BeginPoint);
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
            return polyseg.FindPointFromPoint(point, out segment, out _, out _, out _, out _, out _, out _);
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
}
}
