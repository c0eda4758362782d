/*
 * Decides, for two arcs or two polysegs, which pieces to use and whether two arcs, once trimmed
 * toward each other and toward the click points, still reach the touch points of a line tangent to
 * both circles. GetTargetPolysegOfEntireLine extends open polysegs and hands them to the shared
 * target-polyseg routine. The three overlap tests first adjust both arcs with
 * AdjustArcByTargetPoint. They then check tangent points from GetConnectionPoints or
 * GetConnectionPointsOfOuterCircles. Both of those take their direction from
 * GetVectorOfArcCenterConnectingLine, which finds common tangents by intersecting a circle over
 * the center-to-center diameter with a circle around the larger center.
 */
using System;
using System.Linq;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Interfaces.Client;
using Arc = Brimeto.Vce.Geometry.PolySeg.Segment.Arc;

namespace Brimeto.Sdk.UI.Commands.Calculators
{
    public static partial class FilletCalculator
    {
        #region 公共方法

        /// <summary>
        /// Two clones are kept per polyseg. The first is extended at both open ends. The second is
        /// extended only at ends whose end segment is a Line, leaving arc ends as they were.
        /// </summary>
        internal static (PolySeg targetPolyseg1, PolySeg targetPolyseg2) GetTargetPolysegOfEntireLine(
            PolySeg inputPolyseg1, PolySeg inputPolyseg2, Point3D clickPoint1, Point3D clickPoint2)
        {
            PolySeg polyseg1Extended = inputPolyseg1.Clone() as PolySeg;
            PolySeg polyseg2Extended = inputPolyseg2.Clone() as PolySeg;
            PolySeg polyseg1ExtendedSave = inputPolyseg1.Clone() as PolySeg;
            PolySeg polyseg2ExtendedSave = inputPolyseg2.Clone() as PolySeg;

            // A closed polyseg has no free ends, so both of its clones are passed on unextended.
            if (!inputPolyseg1.IsClosed)
            {
                polyseg1Extended.ExtendStart(true);
                if (polyseg1ExtendedSave.FirstSegment is Line)
                {
                    polyseg1ExtendedSave.ExtendStart(true);
                }
                polyseg1Extended.ExtendEnd(true);
                if (polyseg1ExtendedSave.LastSegment is Line)
                {
                    polyseg1ExtendedSave.ExtendEnd(true);
                }
            }

            if (!inputPolyseg2.IsClosed)
            {
                polyseg2Extended.ExtendStart(true);
                if (polyseg2ExtendedSave.FirstSegment is Line)
                {
                    polyseg2ExtendedSave.ExtendStart(true);
                }
                polyseg2Extended.ExtendEnd(true);
                if (polyseg2ExtendedSave.LastSegment is Line)
                {
                    polyseg2ExtendedSave.ExtendEnd(true);
                }
            }

            // The pairing is crossed: each target comes from its own fully extended clone and
            // click point, measured against the other polyseg's line-only extended clone.
            PolySeg targetPolyseg1 = FilletChamferCommonCalculator.GetTargetPolyseg(polyseg1Extended, clickPoint1, polyseg2ExtendedSave);
            PolySeg targetPolyseg2 = FilletChamferCommonCalculator.GetTargetPolyseg(polyseg2Extended, clickPoint2, polyseg1ExtendedSave);

            return (targetPolyseg1, targetPolyseg2);
        }
        #endregion
        #region 内部方法
        /// <summary>
        /// Returns true at once when both arcs may flip. Otherwise each arc is adjusted toward the
        /// other's center and its click point, and the answer is whether both outer tangent points
        /// fall on the adjusted arcs.
        /// </summary>
        private static bool AreArcPathsDirectOverlap(Arc arc1, Arc arc2, Point3D clickPoint1, 
            Point3D clickPoint2, bool allowFlip1, bool allowFlip2)
        {
            if (allowFlip1 && allowFlip2)
            {
                return true;
            }
            Vector3D distance = (arc1.RadiusPoint - arc2.RadiusPoint);
            // When one circle lies inside the other or touches it from inside (center distance no
            // more than the radius difference plus tolerance), the answer is false.
            if (distance.Length2D <= Math.Abs(arc1.Radius - arc2.Radius) + Constants.Tolerance.ModelAccuracy)
            {
                return false;
            }

            Point3D targetPoint1 = FilletChamferCommonCalculator.GetPointOnArcToTargetPoint(arc1, arc2.RadiusPoint);
            Point3D targetPoint2 = FilletChamferCommonCalculator.GetPointOnArcToTargetPoint(arc2, arc1.RadiusPoint);
            arc1 = AdjustArcByTargetPoint(arc1, targetPoint1, clickPoint1, allowFlip1);
            arc2 = AdjustArcByTargetPoint(arc2, targetPoint2, clickPoint2, allowFlip2);

            var intersections = new Intersections();
            arc1.Intersect(arc2, true, intersections);
            // When the adjusted arcs cross twice, both are rebuilt to end at the crossing nearer
            // clickPoint1, keeping their begin point, center and side. The tangent-point test
            // below then runs against the trimmed arcs.
            if (intersections.Count == 2)
            {
                Point3D resultTargetPoint;
                if (intersections[0].Point.Distance2D(clickPoint1) < intersections[1].Point.Distance2D(clickPoint1))
                {
                    resultTargetPoint = intersections[0].Point;
                }
                else
                {
                    resultTargetPoint = intersections[1].Point;
                }
                arc1 = new Arc(arc1.BeginPoint, arc1.RadiusPoint, resultTargetPoint, arc1.Side);
                arc2 = new Arc(arc2.BeginPoint, arc2.RadiusPoint, resultTargetPoint, arc2.Side);
            }
            var (connectPoint1, connectPoint2) = GetConnectionPoints(arc1, arc2, clickPoint1);

            // Both points must lie on their arcs; arc2 is only checked once arc1's point passes.
            if (AreConnectPointOnArcs(arc1, connectPoint1))
            { 
                return AreConnectPointOnArcs(arc2, connectPoint2);
            }
            return false;
        }

        /// <summary>
        /// Same early exit for two flippable arcs. Here circles that overlap or touch from outside
        /// (center distance at most the sum of radii plus tolerance) give false, and the crossing
        /// tangent points from GetConnectionPointsOfOuterCircles are tested.
        /// </summary>
        private static bool AreArcPathsIndirectOverlap(Arc arc1, Arc arc2, Point3D clickPoint1, Point3D clickPoint2, bool allowFlip1, bool allowFlip2)
        {
            if (allowFlip1 && allowFlip2)
            {
                return true;
            }
            Vector3D distance = arc1.RadiusPoint - arc2.RadiusPoint;
            if (distance.Length2D <= arc1.Radius + arc2.Radius + Constants.Tolerance.ModelAccuracy)
            {
                return false;
            }

            Point3D targetPoint1 = FilletChamferCommonCalculator.GetPointOnArcToTargetPoint(arc1, arc2.RadiusPoint);
            Point3D targetPoint2 = FilletChamferCommonCalculator.GetPointOnArcToTargetPoint(arc2, arc1.RadiusPoint);

            arc1 = AdjustArcByTargetPoint(arc1, targetPoint1, clickPoint1, allowFlip1);
            arc2 = AdjustArcByTargetPoint(arc2, targetPoint2, clickPoint2, allowFlip2);

            // An adjusted arc at least 0.9 times its radius long, less tolerance, counts as
            // overlapping with no further test; for radius 10 a length of 9 passes. arc2 is only
            // tried when arc1 fails.
            if (arc1.Length2D >= arc1.Radius * 0.9 - Constants.Tolerance.ModelAccuracy)
            {
                return true;
            }
            else if (arc2.Length2D >= arc2.Radius * 0.9 - Constants.Tolerance.ModelAccuracy)
            {
                return true;
            }

            var (connectPoint1, connectPoint2) = GetConnectionPointsOfOuterCircles(arc1, arc2, clickPoint1);
            bool isOnArc1 = AreConnectPointOnArcs(arc1, connectPoint1);
            bool isOnArc2 = AreConnectPointOnArcs(arc2, connectPoint2);
            if (isOnArc1 && isOnArc2)
            {
                return true;
            }
            if (!isOnArc1 && !isOnArc2)
            {
                return false;
            }

            // Exactly one tangent point lies on its arc. The other arc's begin point then decides:
            // its radius there is turned 90 degrees, toward the side where its end point lies,
            // giving its tangent line at the begin point.
            Arc connectedArc;
            Arc otherArc;
            if (isOnArc1)
            {
                connectedArc = arc1;
                otherArc = arc2;
            }
            else
            {
                connectedArc = arc2;
                otherArc = arc1;
            }

            Point3D otherCenterPoint = otherArc.RadiusPoint;
            Point3D otherBeginPoint = otherArc.BeginPoint;
            Point3D otherEndPoint = otherArc.EndPoint;
            Vector3D lineDirection = otherBeginPoint - otherCenterPoint;
            Side side = Line2D.SideOfPoint(ref otherCenterPoint, ref otherBeginPoint, ref otherEndPoint);
            lineDirection.Rotate90(side);

            // The connected arc's center is projected onto that tangent line.
            // GetPointOnCircleAlongLine then finds a point on the connected circle from the
            // projected point and the begin point, and the result is whether that point lies on
            // the connected arc.
            new Line(otherBeginPoint, otherBeginPoint + lineDirection).ProjectPoint(connectedArc.RadiusPoint, out _, out Point3D projectPoint, out _);
            GetPointOnCircleAlongLine(connectedArc.RadiusPoint, connectedArc.Radius, projectPoint, otherBeginPoint, out Point3D pointOnCircle);
            return AreConnectPointOnArcs(connectedArc, pointOnCircle);
        }

        /// <summary>
        /// 判断两个圆弧是否有重叠
        /// </summary>
        /// <returns>重叠返回 true</returns>
        private static bool AreArcPathsOverlap(Arc arc1, Arc arc2, Point3D clickPoint1, Point3D clickPoint2, bool allowFlip1, bool allowFlip2)
        {
            Point3D arc1CenterPoint = arc1.RadiusPoint;
            Point3D arc2CenterPoint = arc2.RadiusPoint;

            Vector3D distance = arc1CenterPoint - arc2CenterPoint;
            // Nested circles (center distance within the radius difference, with a tolerance ten
            // times tighter than elsewhere) are judged by the clicks alone. A line through the
            // smaller center, perpendicular to the direction toward the larger arc's click, must
            // separate the two clicks. With equal radii arc2 counts as the smaller.
            if (distance.Length2D <= Math.Abs(arc1.Radius - arc2.Radius) + Constants.Tolerance.ModelAccuracy / 10)
            {
                Arc smallArc = arc2;
                Point3D largeClickPoint = clickPoint1;
                if (arc1.Radius < arc2.Radius)
                {
                    smallArc = arc1;
                    largeClickPoint = clickPoint2;
                }

                Point3D smallCenterPoint = smallArc.RadiusPoint;
                Vector3D lineDirection = largeClickPoint - smallArc.RadiusPoint;
                lineDirection.Rotate90(Side.Left);
                Point3D lineEndPoint = smallCenterPoint + lineDirection;
                return Line2D.SideOfPoint(ref smallCenterPoint, ref lineEndPoint, ref clickPoint1) != Line2D.SideOfPoint(ref smallCenterPoint, ref lineEndPoint, ref clickPoint2);
            }

            // Clicks on opposite sides of the line through both centers mean no overlap.
            if (Line2D.SideOfPoint(ref arc1CenterPoint, ref arc2CenterPoint, ref clickPoint1)!= Line2D.SideOfPoint(ref arc1CenterPoint, ref arc2CenterPoint, ref clickPoint2))
            {
                return false;
            }

            // A click inside the other arc's circle also means no overlap: clickPoint1 inside
            // arc2's circle, or clickPoint2 inside arc1's.
            distance = clickPoint1 - arc2CenterPoint;
            if (distance.Length2D < arc2.Radius)
            {
                return false;
            }
            distance = clickPoint2 - arc1CenterPoint;
            if (distance.Length2D < arc1.Radius)
            {
                return false;
            }

            // Tangent points come from the unadjusted arcs but are checked against the adjusted
            // copies.
            var (connectPoint1, connectPoint2) = GetConnectionPoints(arc1, arc2, clickPoint1);

            Point3D targetPoint1 = FilletChamferCommonCalculator.GetPointOnArcToTargetPoint(arc1, arc2CenterPoint);
            Arc modifiedArc1 = AdjustArcByTargetPoint(arc1, targetPoint1, clickPoint1, allowFlip1);
            Point3D targetPoint2 = FilletChamferCommonCalculator.GetPointOnArcToTargetPoint(arc2, arc1CenterPoint);
            Arc modifiedArc2 = AdjustArcByTargetPoint(arc2, targetPoint2, clickPoint2, allowFlip2);

            if (!AreConnectPointOnArcs(modifiedArc1, connectPoint1) || !AreConnectPointOnArcs(modifiedArc2, connectPoint2))
            {
                return false;
            }

            // With both points on their arcs, the overlap holds only if the click gets a smaller
            // first ProjectPoint value on modifiedArc1 than the tangent point does.
            modifiedArc1.ProjectPoint(connectPoint1, out double connectDistance, out _, out _);
            modifiedArc1.ProjectPoint(clickPoint1, out double clickDistance, out _, out _);
            return clickDistance < connectDistance;
        }

        /// <summary>
        /// Both points use one direction, so their radii are parallel and point the same way. With
        /// the direction from the tangent construction, they are the touch points of an outer
        /// common tangent.
        /// </summary>
        private static (Point3D intPnt1, Point3D intPnt2) GetConnectionPoints(Arc arc1, Arc arc2, Point3D clickPoint)
        {
            Vector3D direction = GetVectorOfArcCenterConnectingLine(arc1, arc2, clickPoint, true);
            direction.Length = arc1.Radius;
            Point3D intPnt1 = arc1.RadiusPoint + direction;

            direction.Length = arc2.Radius;
            Point3D intPnt2 = arc2.RadiusPoint + direction;

            return (intPnt1, intPnt2);
        }

        /// <summary>
        /// The larger circle's point lies along the direction and the smaller circle's along its
        /// reverse, giving touch points of a tangent crossing between the circles. Equal radii take
        /// the first branch, so arc1 then gets the unreversed direction.
        /// </summary>
        private static (Point3D intPnt1, Point3D intPnt2) GetConnectionPointsOfOuterCircles(Arc arc1, Arc arc2, Point3D clickPoint)
        {
            Vector3D direction = GetVectorOfArcCenterConnectingLine(arc1, arc2, clickPoint, false);

            Point3D intPnt1, intPnt2;

            if (arc1.Radius >= arc2.Radius)
            {
                direction.Length = arc1.Radius;
                intPnt1 = arc1.RadiusPoint + direction;
                direction.Rotate180();
                direction.Length = arc2.Radius;
                intPnt2 = arc2.RadiusPoint + direction;
            }
            else
            {
                direction.Length = arc2.Radius;
                intPnt2 = arc2.RadiusPoint + direction;
                direction.Rotate180();
                direction.Length = arc1.Radius;
                intPnt1 = arc1.RadiusPoint + direction;
            }

            return (intPnt1, intPnt2);
        }

        /// <summary>
        /// Returns a vector from the larger center toward a common tangent's touch point: an outer
        /// tangent when allowEntireLine is true, a crossing one when false. For equal radii in the
        /// outer case, the center line turned 90 degrees toward the click's side is already
        /// perpendicular to the parallel tangents.
        /// </summary>
        private static Vector3D GetVectorOfArcCenterConnectingLine(Arc arc1, Arc arc2, Point3D clickPoint, bool allowEntireLine)
        {
            if (allowEntireLine && Math.Abs(arc1.Radius - arc2.Radius) < Constants.Tolerance.ModelAccuracy)
            {
                Vector3D direction = arc2.RadiusPoint - arc1.RadiusPoint;
                Point3D arc1CenterPoint = arc1.RadiusPoint;
                Point3D arc2CenterPoint = arc2.RadiusPoint;
                Side side = Line2D.SideOfPoint(ref arc1CenterPoint, ref arc2CenterPoint, ref clickPoint);
                direction.Rotate90(side);
                return direction;
            }

            Arc arc3, arc4;
            if (arc1.Radius >= arc2.Radius)
            {
                arc4 = arc2;
                arc3 = arc1;
            }
            else
            {
                arc3 = arc2;
                arc4 = arc1;
            }
            // arc5 spans the diameter from the smaller center to the larger, so any point on its
            // circle sees both centers at a right angle (Thales). Where it meets arc6, the line
            // from the smaller center is tangent to arc6's circle.
            Point3D targetPoint0 = arc4.RadiusPoint;
            Point3D targetPoint3 = arc3.RadiusPoint;
            Point3D arcCenterPointInDirOfArc4 = Point3D.MidPoint(targetPoint0, targetPoint3);
            Arc arc5 = new Arc(targetPoint0, arcCenterPointInDirOfArc4, targetPoint3, Side.Left);

            // 内切情况
            Vector3D lineDirection;
            if (allowEntireLine)
            {
                lineDirection = new Vector3D(arc3.Radius - arc4.Radius, 0.0);
            }
            else
            {
                lineDirection = new Vector3D(arc3.Radius + arc4.Radius, 0.0);
            }
            // arc6 has radius R, the radius difference or sum. Example: larger center (0,0) radius
            // 5, smaller (10,0) radius 2, outer case, R is 3. The meetings are (0.9, ±2.862);
            // scaling (0.9, 2.862) to each radius gives touch points (1.5, 4.77) and (10.6,
            // 1.908), whose joining line is perpendicular to that direction.
            Point3D targetPoint2 = targetPoint3 + lineDirection;

            lineDirection.Rotate180();
            Point3D targetPoint1 = targetPoint3 + lineDirection;
            Arc arc6 = new Arc(targetPoint2, targetPoint3, targetPoint1, Side.Right);

            Intersections intersections = new Intersections();
            arc5.Intersect(arc6, true, intersections);
            Point3D targetPoint = Point3D.Undefined;
            // With no meeting point, if the facing points of arc3 and arc4 coincide, the circles
            // touch and that point is used. Otherwise the target stays Point3D.Undefined and goes
            // into ToVector as such.
            if (intersections.Count == 0)
            {
                Point3D targetPoint4 = FilletChamferCommonCalculator.GetPointOnArcToTargetPoint(arc3, arc4.RadiusPoint);
                Point3D point = FilletChamferCommonCalculator.GetPointOnArcToTargetPoint(arc4, arc3.RadiusPoint);
                if (targetPoint4.IsDuplicate2D(point))
                {
                    targetPoint = targetPoint4;
                }
            }
            else if (intersections.Count == 1)
            {
                targetPoint = intersections[0].Point;
            }
            else if (allowEntireLine || arc1.Radius >= arc2.Radius)
            {
                if (intersections[0].Point.Distance2D(clickPoint) < intersections[1].Point.Distance2D(clickPoint))
                {
                    targetPoint = intersections[0].Point;
                }
                else
                {
                    targetPoint = intersections[1].Point;
                }
            }
            else if (intersections[0].Point.Distance2D(clickPoint) < intersections[1].Point.Distance2D(clickPoint))
            {
                targetPoint = intersections[1].Point;
            }
            else
            {
                targetPoint = intersections[0].Point;
            }
            // The vector runs from the larger center to the chosen point; callers reset its length
            // to each radius.
            return FilletChamferCommonCalculator.ToVector(targetPoint3, targetPoint);
        }
        #endregion
    }
}
