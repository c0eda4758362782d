/*
 * Computes fillet geometry for line–arc and arc–arc pairs. Each method returns a fillet center
 * plus the points where a fillet of radius fRadius meets the two curves, or Point3D.Undefined when
 * no solution is found. The main technique offsets cloned curves by the fillet radius, intersects
 * the offsets, and keeps the intersection nearest to (or, in GetOffsetArcFillet, farthest from) a
 * picked point. From that center it steps fRadius toward each curve to get the contact points.
 * GetArcArcFillet classifies the arc pair, dispatches to GetInnerArcFillet, GetOffsetArcFillet or
 * helpers elsewhere in the partial class, and then settles the offset side it reports.
 */
using System.Linq;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Interfaces.Client;
using Arc = Brimeto.Vce.Geometry.PolySeg.Segment.Arc;
using Line = Brimeto.Vce.Geometry.PolySeg.Segment.Line;

namespace Brimeto.Sdk.UI.Commands.Calculators
{
    public static partial class FilletCalculator
    {
        /// <summary>
        /// Gets fillet arc specified by the radius from Arc arc2 segment by Line segment.
        /// </summary>
        private static (Point3D point, Point3D pointOnLine, Point3D tempPoint) GetLineArcFillet(Line line, Arc arc2, Point3D pickedPoint, Point3D pickedPoint2, double fRadius, bool isGlued)
        {
            // The segment from the arc center to its projection on the line is the reference
            // against which the two picks are compared.
            var radiusPoint = arc2.RadiusPoint;
            ((Segment)line).ProjectPoint(radiusPoint, out _, out var projectedRadiusPoint, out _);

            var intersections = new Intersections();
            var intersects = ((Segment)line).Intersect(arc2, false, intersections);

            // When the line crosses the arc, or both picks fall on the same side of that
            // reference, ComputeCenterPoint supplies the center; otherwise the offset-intersection
            // path below is used.
            if (intersects || Line2D.SideOfPoint(radiusPoint, projectedRadiusPoint, pickedPoint) == Line2D.SideOfPoint(radiusPoint, projectedRadiusPoint, pickedPoint2))
            {
                var pointOnLine = ComputeCenterPoint(line, arc2, pickedPoint, pickedPoint2, fRadius);

                ((Segment)line).ProjectPoint(pointOnLine, out var position, out var point, out var lineSide);
                var lineToArcVector = FilletChamferCommonCalculator.ToVector(radiusPoint, pointOnLine);
                // A 2D length above arc2.Radius means the fillet center lies outside the arc's
                // circle, so the direction is reversed before being scaled to fRadius.
                if (lineToArcVector.Length2D > arc2.Radius)
                {
                    lineToArcVector.Rotate180();
                }
                lineToArcVector.Length = fRadius;

                var tempPoint = pointOnLine + lineToArcVector;

                // Returns the fillet center, its foot on the line, and the point fRadius away
                // along the adjusted vector.
                return (pointOnLine, point, tempPoint);
            }

            // The sign of this value picks the offset side and its magnitude the distance; for
            // example, fRadius 2 with arc2.Radius * B.A equal to 5 gives -3, so if -3 is below B.G
            // the clone is offset Right by 3.
            var arc2InwardOffsetSize = fRadius - arc2.Radius * B.A;
            var arc2offsetSide = arc2InwardOffsetSize < B.G ? Side.Right : Side.Left;

            // Offsetting a clone leaves the caller's arc2 unchanged.
            var offsetArc = ((Segment)arc2).Clone() as Arc;
            ((Segment)offsetArc).Offset(arc2offsetSide, System.Math.Abs(arc2InwardOffsetSize));

            FilletChamferCommonCalculator.GetOffsetSegment(line, fRadius, radiusPoint, out Segment offsetLine);

            intersections = new Intersections();
            offsetLine.Intersect(offsetArc, false, intersections);
            // No crossing between the offset curves means no fillet of this radius fits; callers
            // get three undefined points.
            if (!intersections.Any())
            {
                return (Point3D.Undefined, Point3D.Undefined, Point3D.Undefined);
            }

            // Among several crossings, the one closest to the first pick is taken as the fillet
            // center.
            var newPoint = intersections.OrderBy(i => i.Point.DistanceToSquared(pickedPoint)).FirstOrDefault().Point;
            ((Segment)line).ProjectPoint(newPoint, out var pos, out var prjPt, out var side);
            // The arc contact point is fRadius from the center in the direction of arc2's center.
            var vector = FilletChamferCommonCalculator.ToVector(newPoint, radiusPoint);
            vector.Length = fRadius;
            var newPoint2 = newPoint + vector;

            return (newPoint, prjPt, newPoint2);
        }

        /// <summary>
        /// Gets fillet for two-arcs specified by the radius.
        /// </summary>
        private static (Point3D point, Point3D point1, Point3D point2, Side offSide, bool changeSide) GetArcArcFillet(Arc arc1, Arc arc2, Point3D pickedPoint, Point3D pickedPoint2, double fRadius, bool isGlued, bool isFilletPointGlued)
        {
            Point3D filletPoint;
            Point3D startPoint;
            Point3D endPoint;

            var radiusPoint = arc1.RadiusPoint;
            var radiusPoint2 = arc2.RadiusPoint;

            // True when both picks lie on the same side of the line through the two arc centers.
            var sameSide = Line2D.SideOfPoint(radiusPoint, radiusPoint2, pickedPoint) == Line2D.SideOfPoint(radiusPoint, radiusPoint2, pickedPoint2);
            var offsetSide = Side.On;

            var intersection = new Intersections();
            ((Segment)arc1).Intersect(arc2, false, intersection);

            // The two overlap flags come from different helpers; note that isArc1Intersects is the
            // result of AreArcPathsOverlap.
            var isArc2Intersects = AreArcPathsDirectOverlap(arc1, arc2, pickedPoint, pickedPoint2, isGlued, isFilletPointGlued);
            var isArc1Intersects = AreArcPathsOverlap(arc1, arc2, pickedPoint, pickedPoint2, isGlued, isFilletPointGlued);
            var changeSide = true;

            (filletPoint, startPoint, endPoint) = GetArcToArcMidPoints(arc1, arc2, pickedPoint);
            // Initial side from the preliminary mid-points; some branches below replace it, and a
            // None result triggers the fallback at the end.
            offsetSide = Line2D.SideOfPoint(startPoint, endPoint, pickedPoint2);

            var centerVector = radiusPoint - radiusPoint2;
            var centerDistance = centerVector.Length2D;

            // Concentric arcs (center distance below B.Tolerance) get no fillet.
            if (centerDistance < B.Tolerance)
            {
                filletPoint = endPoint = startPoint = Point3D.Undefined;
            }
            else if (centerDistance <= System.Math.Abs(arc1.Radius - arc2.Radius) + B.Tolerance)
            {
                // This is the only branch that reports changeSide as false.
                changeSide = false;
                // The pick belonging to the larger-radius arc selects among inner intersections.
                var checkPoint = arc1.Radius > arc2.Radius ? pickedPoint : pickedPoint2;

                (filletPoint, startPoint, endPoint) = GetInnerArcFillet(arc1, arc2, fRadius, checkPoint, isArc1Intersects);

                // With overlapping paths the side is the one giving the shorter arc through start,
                // fillet and end points.
                if (isArc1Intersects)
                {
                    var leftLength = Brimeto.Vce.Geometry.Arc.Length(Side.Left, startPoint, filletPoint, endPoint);
                    var rightLength = Brimeto.Vce.Geometry.Arc.Length(Side.Right, startPoint, filletPoint, endPoint);
                    offsetSide = leftLength < rightLength ? Side.Left : Side.Right;
                }
            }
            else if (sameSide && intersection.Count <= 0)
            {
                (filletPoint, startPoint, endPoint) = GetOffsetArcFillet(arc1, arc2, pickedPoint, pickedPoint2, fRadius, isGlued, isFilletPointGlued);
            }
            else if (isArc1Intersects & isArc2Intersects)
            {
                (filletPoint, startPoint, endPoint) = ComputePointsBetOffsetLine(arc1, arc2, pickedPoint, pickedPoint2, fRadius);
            }
            else
            {
                // Tests whether the first pick lies inside arc2's full circle.
                var pickedVector = pickedPoint - radiusPoint2;
                var isInsideArc2 = pickedVector.Length2D < arc2.Radius;

                if (sameSide && !isInsideArc2)
                {
                    // For same-side picks outside arc2, the second pick is replaced by the point
                    // GetPointOnArcToTargetPoint gives on arc2 toward arc1's center.
                    pickedPoint2 = FilletChamferCommonCalculator.GetPointOnArcToTargetPoint(arc2, arc1.RadiusPoint);
                }

                (filletPoint, startPoint, endPoint) = ComputePointsBetLineandArc(arc1, arc2, pickedPoint, pickedPoint2, fRadius);
            }

            // Fallback when no side could be determined from the points alone.
            if (offsetSide == Side.None)
            {
                // Uses the plain arc-arc crossing nearest the first pick, or Undefined when the
                // arcs do not cross.
                var fp = intersection.OrderBy(i => i.Point.DistanceToSquared(pickedPoint)).FirstOrDefault();
                var fpPoint = fp == null ? Point3D.Undefined : fp.Point;
                offsetSide = GetSide(startPoint, filletPoint, endPoint, fpPoint, pickedPoint, out var isTrue);

                // When GetSide reports isTrue and there is no crossing, or the chord midpoint
                // coincides with it, the side is taken from the first pick instead.
                if (isTrue && (fpPoint.IsUndefined || Point3D.MidPoint(startPoint, endPoint).IsDuplicate2D(fpPoint)))
                {
                    offsetSide = Line2D.SideOfPoint(startPoint, endPoint, pickedPoint);
                    // Both overlap flags set flips that side.
                    if (isArc1Intersects & isArc2Intersects)
                    {
                        offsetSide = FilletChamferCommonCalculator.OtherSide(offsetSide);
                    }
                }
            }

            // The fillet points may be undefined if a sub-calculation found no intersection.
            return (filletPoint, startPoint, endPoint, offsetSide, changeSide);
        }

        /// <summary>
        /// Projects the pick onto the first arc, places a point on the second arc's circle along
        /// the vector between its center and that projection, and returns their midpoint with both
        /// points.
        /// </summary>
        private static (Point3D point, Point3D pointOnLine, Point3D tempPoint) GetArcToArcMidPoints(Arc twoArc, Arc twoArc2, Point3D twoArcPickedPoint)
        {
            twoArc.ProjectPoint(twoArcPickedPoint, out _, out var midPoint, out _);
            var arcToTwoArcVector = FilletChamferCommonCalculator.ToVector(twoArc2.RadiusPoint, midPoint);
            arcToTwoArcVector.Length = twoArc2.Radius;
            var tempPoint = twoArc2.RadiusPoint + arcToTwoArcVector;
            return (Point3D.MidPoint(midPoint, tempPoint), midPoint, tempPoint);
        }

        /// <summary>
        /// Works on clones sorted so Cloned_arc1 is the smaller arc; on equal radii arc2 becomes
        /// Cloned_arc1.
        /// </summary>
        private static (Point3D point, Point3D pointOnArc1, Point3D tempPoint) GetInnerArcFillet(Arc arc1, Arc arc2, double fRadius, Point3D point, bool isArc1Intersects)
        {
            Arc Cloned_arc1;
            Arc Cloned_arc2;

            if (arc2.Radius > arc1.Radius)
            {
                Cloned_arc1 = arc1.Clone() as Arc;
                Cloned_arc2 = arc2.Clone() as Arc;
            }
            else
            {
                Cloned_arc1 = arc2.Clone() as Arc;
                Cloned_arc2 = arc1.Clone() as Arc;
            }

            // With overlap and a nonzero radius, the smaller clone is offset by the gap between
            // Radius * B.A and fRadius, on the side set by its sign; an exact match leaves it in
            // place.
            if (isArc1Intersects && fRadius != 0.0)
            {
                if (Cloned_arc1.Radius * B.A > fRadius)
                {
                    Cloned_arc1.Offset(Side.Right, Cloned_arc1.Radius * B.A - fRadius);
                }
                else if (Cloned_arc1.Radius * B.A < fRadius)
                {
                    Cloned_arc1.Offset(Side.Left, fRadius - Cloned_arc1.Radius * B.A);
                }
            }
            else
            {
                Cloned_arc1.Offset(Side.Left, fRadius);
            }
            // The larger clone is offset Right by fRadius in every case.
            Cloned_arc2.Offset(Side.Right, fRadius);
            var intersections = new Intersections();
            Cloned_arc1.Intersect(Cloned_arc2, false, intersections);
            // The offset crossing nearest the given point becomes the fillet center, Undefined if
            // none.
            var intersection = intersections.OrderBy(i => i.Point.DistanceToSquared(point)).FirstOrDefault();
            var newPoint = intersection == null ? Point3D.Undefined : intersection.Point;
            // Contact points lie fRadius from the center along the directions given by the vectors
            // to or from each clone's center.
            var vec1 = FilletChamferCommonCalculator.ToVector(Cloned_arc2.RadiusPoint, newPoint);
            var vec2 = FilletChamferCommonCalculator.ToVector(newPoint, Cloned_arc1.RadiusPoint);
            vec1.Length = fRadius;
            vec2.Length = fRadius;
            // Reorders the results so the second value belongs to arc1 and the third to arc2,
            // whichever arc was smaller.
            if (arc2.Radius > arc1.Radius)
            {
                return (newPoint, newPoint + vec2, newPoint + vec1);
            }
            else
            {
                return (newPoint, newPoint + vec1, newPoint + vec2);
            }
        }

        private static (Point3D point, Point3D pointOnArc1, Point3D pointOnArc2) GetOffsetArcFillet(Arc arc1, Arc arc2, Point3D pickedPoint, Point3D pickedPoint2, double fRadius, bool isGlued, bool isFilletPointGlued)
        {
            // Reference points on each arc toward the other arc's center bound the trimmed arcs
            // used below.
            var pointOnArc1 = FilletChamferCommonCalculator.GetPointOnArcToTargetPoint(arc1, arc2.RadiusPoint);
            var pointOnArc2 = FilletChamferCommonCalculator.GetPointOnArcToTargetPoint(arc2, arc1.RadiusPoint);

            var (nearPoint1, nearPoint2) = GetConnectionPointsOfOuterCircles(arc1, arc2, pickedPoint);
            var trimmedArc1 = TrimArc(arc1, pointOnArc1, pickedPoint, isGlued);
            var trimmedArc2 = TrimArc(arc2, pointOnArc2, pickedPoint2, isFilletPointGlued);

            // Decides which arc the pick is closer to: if nearPoint1 lies on trimmed arc1 but
            // nearPoint2 is off trimmed arc2, roles swap; if both lie on their arcs, their
            // positions along trimmed arc1 decide; otherwise arc1 keeps the first role.
            var isOnArc1 = IsPointOnArc(trimmedArc1, nearPoint1);
            var isOnArc2 = IsPointOnArc(trimmedArc2, nearPoint2);
            var isArc1ClosestToP = true;

            if (isOnArc1)
            {
                if (!isOnArc2)
                {
                    isArc1ClosestToP = false;
                }
                else
                {
                    ((Segment)trimmedArc1).ProjectPoint(pickedPoint, out var pickedPosition, out _, out _);
                    ((Segment)trimmedArc1).ProjectPoint(nearPoint1, out var nearPosition, out _, out _);
                    isArc1ClosestToP = pickedPosition < nearPosition;
                }
            }

            Arc testArc1;
            Arc testArc2;

            Point3D checkPoint;

            // The chosen arc gets the radius-dependent offset, the other a Left offset by fRadius,
            // and its pick becomes the reference point.
            if (isArc1ClosestToP)
            {
                testArc1 = arc1.Clone() as Arc;
                testArc2 = arc2.Clone() as Arc;
                checkPoint = pickedPoint;
            }
            else
            {
                testArc1 = arc2.Clone() as Arc;
                testArc2 = arc1.Clone() as Arc;
                checkPoint = pickedPoint2;
            }

            // Same sign rule as in GetLineArcFillet: the sign chooses the side, the absolute value
            // the distance.
            var offset = fRadius - testArc1.Radius * B.A;
            var offsetSide = offset < B.G ? Side.Right : Side.Left;
            ((Segment)testArc1).Offset(offsetSide, System.Math.Abs(offset));
            ((Segment)testArc2).Offset(Side.Left, fRadius);

            var intersections = new Intersections();
            testArc1.Intersect(testArc2, false, intersections);
            // Unlike the other methods, LastOrDefault keeps the crossing farthest from checkPoint.
            var intersection = intersections.OrderBy(i => i.Point.DistanceToSquared(checkPoint)).LastOrDefault();
            var point = intersection == null ? Point3D.Undefined : intersection.Point;

            // Contact points are measured toward the original arc1 and arc2 centers, so their
            // order does not depend on the role swap.
            var vector1 = FilletChamferCommonCalculator.ToVector(point, arc1.RadiusPoint);
            vector1.Length = fRadius;
            var pointOnCurve1 = point + vector1;
            var vector2 = FilletChamferCommonCalculator.ToVector(point, arc2.RadiusPoint);
            vector2.Length = fRadius;
            var pointOnCurve2 = point + vector2;
            return (point, pointOnCurve1, pointOnCurve2);
        }
    }
}
