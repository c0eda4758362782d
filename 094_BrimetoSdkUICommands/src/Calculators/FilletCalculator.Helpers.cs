using System;
using System.Drawing;
using System.Linq;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Arc = Brimeto.Vce.Geometry.PolySeg.Segment.Arc;
using Line = Brimeto.Vce.Geometry.PolySeg.Segment.Line;

namespace Brimeto.Sdk.UI.Commands.Calculators
{
    /// <summary>
    /// The fillet calculator's helpers: the corner between two segments, the
    /// radius ranges, arc trimming and the arcs it creates.
    /// </summary>
    public static partial class FilletCalculator
    {
        /// <summary>Whether the two picked segments cross more than once between their ends (a line through a circle, two circles).</summary>
        private static bool CheckMultipleIntersections(Segment first, Segment second, Point3D pickedPoint1, Point3D pickedPoint2)
        {
            if (first == null || second == null)
                return false;
            var intersections = new Intersections();
            first.Intersect(second, false, intersections);
            return intersections.Count > 1;
        }

        /// <summary>The fillet of the radius between two segments: its tangent points (start on the first, end on the second), centre, the
        /// corner where the segments meet, the side the arc turns to from start to end, and whether the corner is jagged (the arc's middle
        /// is then used for its heights).</summary>
        private static (Point3D startPoint, Point3D endPoint, Point3D centerPoint, Point3D crossPoint, Side side, bool useMidPoint) ComputeFilletingArc(
            Segment first, Segment second, Point3D pickedPoint1, Point3D pickedPoint2, double radius, bool isCircle1, bool isCircle2)
        {
            if (first == null || second == null)
                return (Point3D.Undefined, Point3D.Undefined, Point3D.Undefined, Point3D.Undefined, Side.None, false);
            var (center, tangent1, tangent2, cross, side, jagged) = ComputeFilletPoints(first, second, pickedPoint1, pickedPoint2, radius, isCircle1, isCircle2);
            if (radius > 0 && !center.IsUndefined && !tangent1.IsUndefined && !tangent2.IsUndefined && side != Side.Left && side != Side.Right)
            {
                // The arc runs the short way round from the first tangent point to the second.
                double turn = (tangent1.X - center.X) * (tangent2.Y - center.Y) - (tangent1.Y - center.Y) * (tangent2.X - center.X);
                side = turn >= 0 ? Side.Left : Side.Right;
            }
            return (tangent1, tangent2, center, cross, side, jagged);
        }

        /// <summary>The radii a fillet between two lines can take: from nothing up to the circle whose tangent points reach the shorter
        /// picked arm of the corner.</summary>
        private static (double minRadius, double maxRadius) ComputeRadiiBetweenTwoLines(Line line1, Line line2, Point3D pickedPoint1, Point3D pickedPoint2)
        {
            if (line1 == null || line2 == null)
                return (double.NaN, double.NaN);
            return ComputeLineParameters(line1, line2, pickedPoint1, pickedPoint2);
        }

        /// <summary>The radii a fillet between a line and an arc can take.</summary>
        private static (double minRadius, double maxRadius) ComputeRadiiBetweenOneLineAndOneArc(Line line, Arc arc, Point3D pickedPoint1, Point3D pickedPoint2, bool isCircle)
        {
            if (line == null || arc == null)
                return (double.NaN, double.NaN);
            return ComputeLineParameters(line, arc, pickedPoint1, pickedPoint2, isCircle);
        }

        /// <summary>The radii a fillet between two arcs can take.</summary>
        private static (double minRadius, double maxRadius) ComputeRadiiBetweenTwoArcs(Arc arc1, Arc arc2, Point3D pickedPoint1, Point3D pickedPoint2, bool isCircle1, bool isCircle2)
        {
            if (arc1 == null || arc2 == null)
                return (double.NaN, double.NaN);
            return ComputeTTMinMax(arc1, arc2, pickedPoint1, pickedPoint2, isCircle1, isCircle2);
        }

        /// <summary>The fillet arc as a line string, its ends at their own heights (so the line string carries the grade between them).</summary>
        private static Linestring CreateFilletingAlignmentArc(IMemberManagement container, ISnapIn entity, Point3D centerPoint, Point3D startPoint, Point3D endPoint, Side side)
        {
            return CreateCircleAtCenter(container, entity, centerPoint, startPoint, endPoint, side);
        }

        /// <summary>The fillet arc as a line string of one arc.</summary>
        private static Linestring CreateFilletingLinestringArc(IMemberManagement container, ISnapIn entity, Point3D centerPoint, Point3D startPoint, Point3D endPoint, Side side)
        {
            return CreateCircleAtCenter(container, entity, centerPoint, startPoint, endPoint, side);
        }

        /// <summary>The arc cut at the point, keeping the part on the clicked side, running from the point.</summary>
        private static Arc AdjustArcByTargetPoint(Arc arc, Point3D targetPoint, Point3D clickPoint, bool allowFlip)
        {
            return moveEndpoint(arc, targetPoint, clickPoint, true);
        }

        /// <summary>Whether each pick lies on the same side (inside or outside) of the other arc's circle.</summary>
        private static bool AreArcRadiusMinusPointRelativelySame(Arc firstArc, Arc secondArc, Point3D point, Point3D secondPoint, bool firstDir, bool secondDir)
        {
            double first = point.Distance2D(secondArc.RadiusPoint) - secondArc.Radius;
            double second = secondPoint.Distance2D(firstArc.RadiusPoint) - firstArc.Radius;
            return Math.Sign(first) == Math.Sign(second);
        }

        /// <summary>Whether the point lies on the arc (a connection point counts at either end).</summary>
        private static bool AreConnectPointOnArcs(Arc arc, Point3D point)
        {
            return IsPointWithinArc(arc, point);
        }

        /// <summary>The radius of the circle through the end point, its centre on the line from the end point toward the other point,
        /// that touches the given circle from outside; the touching point goes out.</summary>
        private static double ComputeArcDistance(Point3D centerPoint, double radius, Point3D towardPoint, Point3D endPoint, out Point3D touchingPoint)
        {
            var direction = FilletChamferCommonCalculator.ToVector(endPoint, towardPoint);
            return TouchingRadius(centerPoint, radius, endPoint, direction, out touchingPoint);
        }

        /// <summary>The radius of the circle that touches the first segment at the parameter and the second segment, on the point's sides.</summary>
        private static double ComputeDistanceToPoint(Segment a, double t, Point3D p, Segment b)
        {
            return ComputeTFromTT(a, t, p, b);
        }

        /// <summary>The radius of the circle that touches the line at its begin point (on the circle's side) and the circle from outside.</summary>
        private static double ComputeEndParameter(Point3D centerPoint, double radius, Point3D footPoint, Point3D lineBeginPoint, out Point3D touchingPoint)
        {
            var normal = FilletChamferCommonCalculator.ToVector(footPoint, centerPoint);
            return TouchingRadius(centerPoint, radius, lineBeginPoint, normal, out touchingPoint);
        }

        /// <summary>Solves |from + r·u − C| = R + r for r (u the unit direction): the circle from the point along the direction that
        /// touches the circle (C, R) from outside.</summary>
        private static double TouchingRadius(Point3D centerPoint, double radius, Point3D from, Vector3D direction, out Point3D touchingPoint)
        {
            touchingPoint = Point3D.Undefined;
            double length = direction.Length2D;
            if (length == 0)
                return double.NaN;
            double ux = direction.X / length, uy = direction.Y / length;
            double dx = from.X - centerPoint.X, dy = from.Y - centerPoint.Y;
            double denominator = 2 * (dx * ux + dy * uy) - 2 * radius;
            if (Math.Abs(denominator) < 1e-12)
                return double.NaN;
            double r = (radius * radius - dx * dx - dy * dy) / denominator;
            if (r < 0)
                return double.NaN;
            var center = new Point3D(from.X + r * ux, from.Y + r * uy, from.Z);
            var toCenter = FilletChamferCommonCalculator.ToVector(centerPoint, center);
            if (toCenter.Length2D > 0)
                touchingPoint = new Point3D(centerPoint.X + toCenter.X / toCenter.Length2D * radius, centerPoint.Y + toCenter.Y / toCenter.Length2D * radius, from.Z);
            return r;
        }

        /// <summary>The centre of the fillet of the radius touching both arcs from outside: where the circles grown by the radius meet,
        /// nearest the first pick.</summary>
        private static Point3D ComputeFilletPoint(Arc arc1, Arc arc2, Point3D pickedPoint1, Point3D pickedPoint2, double radius)
        {
            var grown1 = new Arc(arc1.RadiusPoint + FilletChamferCommonCalculator.ToVector(arc1.RadiusPoint, arc1.BeginPoint) * ((arc1.Radius + radius) / arc1.Radius), arc1.RadiusPoint,
                arc1.RadiusPoint + FilletChamferCommonCalculator.ToVector(arc1.RadiusPoint, arc1.EndPoint) * ((arc1.Radius + radius) / arc1.Radius), arc1.Side);
            var grown2 = new Arc(arc2.RadiusPoint + FilletChamferCommonCalculator.ToVector(arc2.RadiusPoint, arc2.BeginPoint) * ((arc2.Radius + radius) / arc2.Radius), arc2.RadiusPoint,
                arc2.RadiusPoint + FilletChamferCommonCalculator.ToVector(arc2.RadiusPoint, arc2.EndPoint) * ((arc2.Radius + radius) / arc2.Radius), arc2.Side);
            var intersections = new Intersections();
            grown1.Intersect(grown2, true, intersections);
            if (intersections.Count == 0)
                return Point3D.Undefined;
            return intersections.OrderBy(i => i.Point.Distance2D(pickedPoint1)).First().Point;
        }

        /// <summary>The radius of the circle that touches the arc at its begin point (outside, away from the centre) and the line through
        /// the foot point square to the centre's direction; the touching point on the line goes out.</summary>
        private static double ComputeMaxParameter(Point3D beginPoint, Point3D centerPoint, Point3D footPoint, out Point3D intersectionPoint)
        {
            intersectionPoint = Point3D.Undefined;
            var u = FilletChamferCommonCalculator.ToVector(centerPoint, beginPoint);
            var n = FilletChamferCommonCalculator.ToVector(footPoint, centerPoint);
            if (u.Length2D == 0 || n.Length2D == 0)
                return double.NaN;
            double ux = u.X / u.Length2D, uy = u.Y / u.Length2D, nx = n.X / n.Length2D, ny = n.Y / n.Length2D;
            double height = (beginPoint.X - footPoint.X) * nx + (beginPoint.Y - footPoint.Y) * ny;
            double denominator = 1 + (ux * nx + uy * ny);
            if (Math.Abs(denominator) < 1e-12)
                return double.NaN;
            double r = height / denominator;
            if (double.IsNaN(r) || r < 0)
                return double.NaN;
            var center = new Point3D(beginPoint.X + r * ux, beginPoint.Y + r * uy, beginPoint.Z);
            double off = (center.X - footPoint.X) * nx + (center.Y - footPoint.Y) * ny;
            intersectionPoint = new Point3D(center.X - off * nx, center.Y - off * ny, beginPoint.Z);
            return r;
        }

        /// <summary>The radius of the circle that touches the first segment at the parameter and the second segment.</summary>
        private static double ComputeMaxParameter(Segment a, double t, Point3D p, Segment b)
        {
            return ComputeTFromTT(a, t, p, b);
        }

        /// <summary>For picks on opposite sides of the line of centres: from the circle between the two arcs to the one round both.</summary>
        private static (double min, double max) ComputeTTMinMaxSpecial(Arc firstArc, Arc secondArc, Point3D point, Point3D secondPoint, bool firstDir, bool secondDir)
        {
            double distance = firstArc.RadiusPoint.Distance2D(secondArc.RadiusPoint);
            return (Math.Max(0.0, (distance - firstArc.Radius - secondArc.Radius) / 2.0), (distance + firstArc.Radius + secondArc.Radius) / 2.0);
        }

        /// <summary>For crossing arcs: from nothing up to the circle whose tangent point reaches the end of the shorter picked part.</summary>
        private static (double min, double max) ComputeTTMinMaxWithIntersection(Arc firstArc, Arc secondArc, Point3D point, Point3D secondPoint, bool firstDir, bool secondDir,
            Intersections intersections)
        {
            var crossing = intersections.OrderBy(i => i.Point.Distance2D(point)).First().Point;
            var firstPart = moveEndpoint(firstArc, crossing, point, true);
            var secondPart = moveEndpoint(secondArc, crossing, secondPoint, true);
            double first = ComputeTFromTT(firstPart, 1.0, Point3D.MidPoint(point, secondPoint), secondArc);
            double second = ComputeTFromTT(secondPart, 1.0, Point3D.MidPoint(point, secondPoint), firstArc);
            double max = double.IsNaN(first) ? second : double.IsNaN(second) ? first : Math.Min(first, second);
            return (0.0, max);
        }

        /// <summary>The smallest circle round both arcs' circles (touching both from inside).</summary>
        private static double ComputeTTMinimumOutside(Arc firstArc, Arc secondArc, Point3D point, Point3D secondPoint, bool firstDir, bool secondDir)
        {
            return (firstArc.RadiusPoint.Distance2D(secondArc.RadiusPoint) + firstArc.Radius + secondArc.Radius) / 2.0;
        }

        /// <summary>The facing points of two arcs' circles along their outer tangent, on the clicked side.</summary>
        private static (Point3D firstTangentPoint, Point3D secondTangentPoint) ComputeTangentPoints(Arc firstArc, Arc secondArc, Point3D clickPoint)
        {
            return GetConnectionPointsOfOuterCircles(firstArc, secondArc, clickPoint);
        }

        /// <summary>The part of the arc from the point on its circle to the end on the picked side, running from the point.</summary>
        private static Arc GetArcFromRelativeLocations(Arc arc, Point3D nearPoint, Point3D pickedPoint, bool direction)
        {
            return moveEndpoint(arc, nearPoint, pickedPoint, true);
        }

        /// <summary>Where the line from one point to another first meets the circle (seen from the first point).</summary>
        private static bool GetPointOnCircleAlongLine(Point3D centerPoint, double radius, Point3D fromPoint, Point3D toPoint, out Point3D pointOnCircle)
        {
            pointOnCircle = Point3D.Undefined;
            double dx = toPoint.X - fromPoint.X, dy = toPoint.Y - fromPoint.Y, fx = fromPoint.X - centerPoint.X, fy = fromPoint.Y - centerPoint.Y;
            double qa = dx * dx + dy * dy, qb = 2 * (fx * dx + fy * dy), qc = fx * fx + fy * fy - radius * radius;
            double discriminant = qb * qb - 4 * qa * qc;
            if (qa == 0 || discriminant < 0)
                return false;
            double root = Math.Sqrt(discriminant);
            double t = (-qb - root) / (2 * qa);
            if (t < 0)
                t = (-qb + root) / (2 * qa);
            pointOnCircle = new Point3D(fromPoint.X + t * dx, fromPoint.Y + t * dy, fromPoint.Z);
            return true;
        }

        /// <summary>Whether a fillet can grow without bound: both arcs may be taken round their whole circles.</summary>
        private static bool HasOpenMaximum(Arc firstArc, Arc secondArc, Point3D point, Point3D secondPoint, bool firstDir, bool secondDir)
        {
            return firstDir && secondDir;
        }

        /// <summary>Whether the first arc's outer tangent point toward the second lies on the first arc (or may be moved there).</summary>
        private static bool IsFirstTangentValid(Arc firstArc, Arc secondArc, Point3D firstArcPnt, Point3D secondArcPnt, bool altArcPointAtFirst, bool altArcPointAtSecond)
        {
            return altArcPointAtFirst || IsPointWithinArc(firstArc, ComputeTangentPoints(firstArc, secondArc, firstArcPnt).firstTangentPoint);
        }

        /// <summary>Whether the second arc's outer tangent point toward the first lies on the second arc (or may be moved there).</summary>
        private static bool IsSecondTangentValid(Arc firstArc, Arc secondArc, Point3D firstArcPnt, Point3D secondArcPnt, bool altArcPointAtFirst, bool altArcPointAtSecond)
        {
            return altArcPointAtSecond || IsPointWithinArc(secondArc, ComputeTangentPoints(firstArc, secondArc, firstArcPnt).secondTangentPoint);
        }

        /// <summary>Whether the fillet wraps round both arcs: each pick lies on the far side of its arc from the other arc's centre.</summary>
        private static bool IsOutsideFillet(Arc firstArc, Arc secondArc, Point3D point, Point3D secondPoint, bool firstDir, bool secondDir)
        {
            var towardSecond = FilletChamferCommonCalculator.ToVector(firstArc.RadiusPoint, secondArc.RadiusPoint);
            var first = FilletChamferCommonCalculator.ToVector(firstArc.RadiusPoint, point);
            var second = FilletChamferCommonCalculator.ToVector(secondArc.RadiusPoint, secondPoint);
            return first.X * towardSecond.X + first.Y * towardSecond.Y < 0 && second.X * towardSecond.X + second.Y * towardSecond.Y > 0;
        }

        /// <summary>Whether the point's place along the arc lies between its ends (within the model accuracy).</summary>
        private static bool IsPointWithinArc(Arc arc, Point3D point)
        {
            double location = FilletChamferCommonCalculator.GetParametricLocationOfArc(arc, point);
            double tolerance = arc.Length2D > 0 ? Constants.Tolerance.ModelAccuracy / arc.Length2D : 0.0;
            return location >= -tolerance && location <= 1.0 + tolerance;
        }

        /// <summary>With move, the arc cut at the point (on its circle), keeping the part on the picked side, running from the point; without,
        /// the arc as it is.</summary>
        private static Arc moveEndpoint(Arc arc, Point3D point, Point3D pickedPoint, bool move)
        {
            if (!move || point.IsUndefined)
                return arc;
            var kept = TrimArc(arc, point, pickedPoint, false);
            return new Arc(kept.EndPoint, kept.RadiusPoint, kept.BeginPoint, FilletChamferCommonCalculator.OtherSide(kept.Side));
        }

        /// <summary>The arc cut at the point facing the other segment, keeping the picked part; with the direction flag it runs from that
        /// point.</summary>
        private static Arc Offset(Arc arc, Point3D point, Point3D pickedPoint, bool direction)
        {
            var kept = TrimArc(arc, point, pickedPoint, false);
            return direction ? new Arc(kept.EndPoint, kept.RadiusPoint, kept.BeginPoint, FilletChamferCommonCalculator.OtherSide(kept.Side)) : kept;
        }
    }
}
