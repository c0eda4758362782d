using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Arc = Brimeto.Vce.Geometry.PolySeg.Segment.Arc;
using Line = Brimeto.Vce.Geometry.PolySeg.Segment.Line;

namespace Brimeto.Sdk.UI.Commands.Calculators
{
    public static partial class FilletCalculator
    {

        #region Private Methods

        /// <summary>
        /// This method computes the beginning and ending distances of the theoretical
        /// control line based on two arcs that do not overlap and the intended corner
        /// is exterior.
        /// </summary>
        /// <param name="firstArc">First selected arc</param>
        /// <param name="secondArc">Second selected arc</param>
        /// <param name="firstArcPnt">Point on first selected arc</param>
        /// <param name="secondArcPnt">Point on second selected arc</param>
        /// <param name="altArcPointAtFirst">Whether to move the first endpoint to the alternate arc point</param>
        /// <param name="altArcPointAtSecond">Whether to move the second endpoint to the alternate arc point</param>
        /// <param name="arcIntersections">Intersections of the two arcs</param>
        /// <returns>A tuple that consists of beginning distance and ending distance</returns>
        private static (double start, double end) ComputeFilletFromExteriorIndependentArcs(
            Arc firstArc,
            Arc secondArc,
            Point3D firstArcPnt,
            Point3D secondArcPnt,
            bool altArcPointAtFirst,
            bool altArcPointAtSecond,
            Intersections arcIntersections)
        {
            // Helpful intermediary variables

            List<Intersection> intersections = arcIntersections;
            Point3D firstRadiusPoint = firstArc.RadiusPoint;
            Point3D secondRadiusPoint = secondArc.RadiusPoint;
            Point3D nearestIntersection;
            Point3D firstArcBegin, secondArcBegin, midPoint;
            Vector3D transverseVector;
            double firstDistance, secondDistance;
            double startDistance, endDistance;

            // We are now moving the endpoints to their alternative
            // arc points

            Point3D firstArcPoint = FilletChamferCommonCalculator.GetPointOnArcToTargetPoint(firstArc, secondRadiusPoint);
            Arc movedFirstArc = moveEndpoint(firstArc, firstArcPoint, firstArcPnt, altArcPointAtFirst);

            Point3D secondArcPoint = FilletChamferCommonCalculator.GetPointOnArcToTargetPoint(secondArc, firstRadiusPoint);
            Arc movedSecondArc = moveEndpoint(secondArc, secondArcPoint, secondArcPnt, altArcPointAtSecond);

            startDistance = 0.0d;

            transverseVector = firstArcPnt - secondRadiusPoint;
            bool firstPntInsideSecondArc = transverseVector.Length2D < secondArc.Radius;

            // A first pick inside the second arc's circle counts as same side without testing the
            // center line.
            bool sameSide = firstPntInsideSecondArc ||
                Line2D.SideOfPoint(ref firstRadiusPoint, ref secondRadiusPoint, ref firstArcPnt) ==
                Line2D.SideOfPoint(ref firstRadiusPoint, ref secondRadiusPoint, ref secondArcPnt);

            transverseVector = secondArcPnt - firstRadiusPoint;
            // This flag is true only when the second pick lies inside the first arc's circle.
            bool secondPntInsideFirstArc = transverseVector.Length2D < firstArc.Radius;

            // Non-short-circuit & and | evaluate both flags on purpose; both are plain bools, so
            // the result matches && and ||.
            if (firstPntInsideSecondArc & secondPntInsideFirstArc)
            {
                endDistance = ComputeFilletFromInteriorOverlappingArcs(firstArc, secondArc, firstArcPnt, secondArcPnt,
                    altArcPointAtFirst, altArcPointAtSecond);
                return (startDistance, endDistance);
            }

            if (firstPntInsideSecondArc | secondPntInsideFirstArc)
            {
                // Indexing [1] and [0] requires at least two intersections; a single or missing
                // intersection throws here.
                nearestIntersection = (intersections[1].Point - firstArcPnt).Length2D < (intersections[0].Point - firstArcPnt).Length2D
                    ? intersections[1].Point
                    : intersections[0].Point;

                //  Arcs to the right are reversed so they run to the left

                if (movedFirstArc.Side == Side.Right)
                    movedFirstArc = new Arc(movedFirstArc.EndPoint, movedFirstArc.RadiusPoint, movedFirstArc.BeginPoint, Side.Left);
                movedFirstArc = moveEndpoint(movedFirstArc, nearestIntersection, firstArcPnt, true);

                if (altArcPointAtFirst == false)
                {
                    // Without the alternate point, whichever of the moved arc or the original arc
                    // trimmed to the intersection is shorter is kept.
                    Arc arcFromOriginalFirst = moveEndpoint(firstArc, nearestIntersection, firstArcPnt, true);
                    if (movedFirstArc.Length2D > arcFromOriginalFirst.Length2D)
                        movedFirstArc = arcFromOriginalFirst;
                }

                // When the second pick already lies on the moved second arc, that arc simply runs
                // from its point toward the first center up to the intersection.
                if (sameSide && IsPointWithinArc(movedSecondArc, secondArcPnt))
                {
                    movedSecondArc = new Arc(secondArcPoint, movedSecondArc.RadiusPoint, nearestIntersection, movedSecondArc.Side);
                }
                else
                {
                    if (movedSecondArc.Side == Side.Right)
                        movedSecondArc = new Arc(movedSecondArc.EndPoint, movedSecondArc.RadiusPoint, movedSecondArc.BeginPoint, Side.Left);
                    movedSecondArc = moveEndpoint(movedSecondArc, nearestIntersection, secondArcPnt, true);

                    if (altArcPointAtSecond == false)
                    {
                        Arc arcFromOriginalSecond = moveEndpoint(secondArc, nearestIntersection, secondArcPnt, true);
                        if (movedSecondArc.Length2D > arcFromOriginalSecond.Length2D)
                            movedSecondArc = arcFromOriginalSecond;
                    }
                }

                // Swapping makes the arc whose pick sits inside the other circle become the second
                // arc, so the parametric lookup below runs against the right curve.
                if (firstPntInsideSecondArc)
                {
                    Arc temp = movedSecondArc;
                    movedSecondArc = movedFirstArc;
                    movedFirstArc = temp;
                }

                movedSecondArc.ComputePoint(0, out secondArcBegin);

                // The begin point of the second arc is located on the first arc, and the parameter
                // is clamped to the 0..1 range so the point stays on the arc.
                double parametricLocationOfArc = FilletChamferCommonCalculator.GetParametricLocationOfArc(movedFirstArc, secondArcBegin);
                FilletChamferCommonCalculator.RoundToZeroOne(ref parametricLocationOfArc);
                movedFirstArc.ComputePoint(parametricLocationOfArc, out firstArcBegin);

                //  Take the midpoint of the two associate arc points 
                //  and find the distance going both ways

                midPoint = Point3D.MidPoint(firstArcBegin, secondArcBegin);
                firstDistance = ComputeDistanceToPoint(movedFirstArc, 0.0, midPoint, movedSecondArc);
                secondDistance = ComputeDistanceToPoint(movedSecondArc, 0.0, midPoint, movedFirstArc);

                // A NaN distance means that direction gives no answer; the other is used, and if
                // both exist the smaller wins.
                if (double.IsNaN(firstDistance))
                {
                    endDistance = secondDistance;
                }
                else if (double.IsNaN(secondDistance))
                {
                    endDistance = firstDistance;
                }
                else
                {
                    endDistance = Math.Min(firstDistance, secondDistance);
                }

                return (startDistance, endDistance);
            }

            // Reached only when neither pick lies inside the other arc's circle, so the arcs are
            // treated as fully apart.
            bool firstTangentValid = IsFirstTangentValid(firstArc, secondArc, firstArcPnt, secondArcPnt,
                altArcPointAtFirst, altArcPointAtSecond);
            bool secondTangentValid = IsSecondTangentValid(firstArc, secondArc, firstArcPnt, secondArcPnt,
                altArcPointAtFirst, altArcPointAtSecond);

            // A start distance is computed only when both tangents are valid; otherwise it stays
            // at zero.
            if (firstTangentValid & secondTangentValid)
            {
                startDistance = ComputeFilletFromInteriorIndependentArcs(firstArc, secondArc, firstArcPnt, secondArcPnt,
                    altArcPointAtFirst, altArcPointAtSecond);
            }

            // A valid second tangent means no trim is needed at the end, whatever the first
            // tangent gives.
            if (secondTangentValid)
            {
                endDistance = 0.0d;
                return (startDistance, endDistance);
            }

            // Again [0] and [1] must both exist, so this path assumes the arcs' circles meet at
            // two points.
            nearestIntersection = (intersections[1].Point - firstArcPnt).Length2D < (intersections[0].Point - firstArcPnt).Length2D
                ? intersections[1].Point
                : intersections[0].Point;

            //  Both arcs end at the intersection nearest to the picked point

            movedFirstArc = new Arc(movedFirstArc.BeginPoint, movedFirstArc.RadiusPoint, nearestIntersection, movedFirstArc.Side);
            // Both arcs keep their begin points and side and now end at the same intersection, so
            // their begin points bound the span for the midpoint.
            movedSecondArc = new Arc(movedSecondArc.BeginPoint, movedSecondArc.RadiusPoint, nearestIntersection, movedSecondArc.Side);

            movedFirstArc.ComputePoint(0, out firstArcBegin);
            movedSecondArc.ComputePoint(0, out secondArcBegin);

            midPoint = Point3D.MidPoint(firstArcBegin, secondArcBegin);
            firstDistance = ComputeDistanceToPoint(movedFirstArc, 0.0, midPoint, movedSecondArc);
            secondDistance = ComputeDistanceToPoint(movedSecondArc, 0.0, midPoint, movedFirstArc);

            if (double.IsNaN(firstDistance))
            {
                endDistance = secondDistance;
            }
            else if (double.IsNaN(secondDistance))
            {
                endDistance = firstDistance;
            }
            else
            {
                endDistance = Math.Min(firstDistance, secondDistance);
            }

            return (startDistance, endDistance);
        }

        /// <summary>
        /// This method computes the beginning and ending distances of the theoretical
        /// control line based on two arcs that do overlap and the intended corner
        /// is exterior.
        /// </summary>
        /// <param name="firstArc">First selected arc</param>
        /// <param name="secondArc">Second selected arc</param>
        /// <param name="firstArcPnt">Point on first selected arc</param>
        /// <param name="secondArcPnt">Point on second selected arc</param>
        /// <param name="altArcPointAtFirst">Whether to move the first endpoint to the alternate arc point</param>
        /// <param name="altArcPointAtSecond">Whether to move the second endpoint to the alternate arc point</param>
        /// <returns>A tuple that consists of beginning distance and ending distance</returns>
        private static (double start, double end) ComputeFilletFromExteriorOverlappingArcs(Arc firstArc,
            Arc secondArc,
            Point3D firstArcPnt,
            Point3D secondArcPnt,
            bool altArcPointAtFirst, bool altArcPointAtSecond)
        {
            // Helpful intermediary variables

            Arc tangentArc, otherArc;
            Arc leadingArc, trailingArc;
            double startDistance, endDistance;

            // Each endpoint is first moved toward the other arc's center, or to the alternate
            // point when asked, before tangent points are found.
            Point3D firstArcPoint = FilletChamferCommonCalculator.GetPointOnArcToTargetPoint(firstArc, secondArc.RadiusPoint);
            Point3D secondArcPoint = FilletChamferCommonCalculator.GetPointOnArcToTargetPoint(secondArc, firstArc.RadiusPoint);

            firstArc = moveEndpoint(firstArc, firstArcPoint, firstArcPnt, altArcPointAtFirst);
            secondArc = moveEndpoint(secondArc, secondArcPoint, secondArcPnt, altArcPointAtSecond);

            (Point3D firstTangentPoint, Point3D secondTangentPoint) = ComputeTangentPoints(firstArc, secondArc, firstArcPnt);
            bool firstTangentOnArc = IsPointWithinArc(firstArc, firstTangentPoint);
            bool secondTangentOnArc = IsPointWithinArc(secondArc, secondTangentPoint);

            // When both tangent points fall on the trimmed arcs, the tangent line joins them
            // directly and no end trim is needed.
            if (firstTangentOnArc & secondTangentOnArc)
            {
                endDistance = 0.0d;
            }
            else
            {
                // If neither tangent point is on its arc, the second arc is taken as the tangent
                // arc.
                if (firstTangentOnArc)
                {
                    tangentArc = firstArc;
                    otherArc = secondArc;
                }
                else
                {
                    tangentArc = secondArc;
                    otherArc = firstArc;
                }

                //  Project the center of the tangent arc onto the line
                //  perpendicular to the other arc at its beginning

                Point3D otherRadiusPoint = otherArc.RadiusPoint;
                Point3D otherBegin = otherArc.BeginPoint;
                Point3D otherEnd = otherArc.EndPoint;
                Vector3D perpendicular = otherBegin - otherRadiusPoint;
                // The side of the end point from the center-to-begin line sets the rotation, so
                // the perpendicular points along the arc's travel.
                Side perpendicularSide = Line2D.SideOfPoint(ref otherRadiusPoint, ref otherBegin, ref otherEnd);
                perpendicular.Rotate90(perpendicularSide);
                new Line(otherBegin, otherBegin + perpendicular).ProjectPoint(tangentArc.RadiusPoint, out _, out var projectedCenter, out _);

                // The end distance is measured from the projected center to the other arc's begin
                // point along the tangent arc's circle.
                endDistance = ComputeArcDistance(tangentArc.RadiusPoint, tangentArc.Radius, projectedCenter, otherBegin, out _);
            }

            bool firstArcLeads = true;

            // The first arc leads by default; it only trails when its tangent is on-arc and the
            // second is not, or when its pick lies beyond its tangent point.
            if (firstTangentOnArc)
            {
                if (secondTangentOnArc == false)
                {
                    firstArcLeads = false;
                }
                else
                {
                    firstArc.ProjectPoint(firstArcPnt, out double pickDistance, out _, out _);
                    firstArc.ProjectPoint(firstTangentPoint, out double tangentDistance, out _, out _);
                    firstArcLeads = pickDistance < tangentDistance;
                }
            }

            if (firstArcLeads)
            {
                leadingArc = firstArc;
                trailingArc = secondArc;
            }
            else
            {
                leadingArc = secondArc;
                trailingArc = firstArc;
            }

            // The factor is 0.2, so a leading arc at least one fifth of its radius long uses the
            // center-distance estimate; for example centers 10 apart with radii 4 and 6 give (10 -
            // 4 + 6) / 12 = 1.
            if (leadingArc.Length2D >= leadingArc.Radius * (0.5d - 0.3d))
            {
                Vector3D centerVector = leadingArc.RadiusPoint - trailingArc.RadiusPoint;
                // The result is divided by 12 in the same way as the other estimates in this file.
                startDistance = ((centerVector.Length2D - trailingArc.Radius + leadingArc.Radius) / 12);
                return (startDistance, endDistance);
            }

            //  Use the tangent line at the beginning of the leading arc

            Point3D leadingRadiusPoint = leadingArc.RadiusPoint;
            Point3D leadingBegin = leadingArc.BeginPoint;
            Point3D leadingEnd = leadingArc.EndPoint;
            Vector3D tangentVector = leadingBegin - leadingRadiusPoint;
            Side tangentSide = Line2D.SideOfPoint(ref leadingRadiusPoint, ref leadingBegin, ref leadingEnd);
            tangentVector.Rotate90(tangentSide);

            // Short leading arcs instead measure from the tangent at their begin point to the
            // trailing arc.
            startDistance = ComputeDistanceToPoint(new Line(leadingBegin, leadingBegin + tangentVector), 0.0,
                leadingArc.RadiusPoint, trailingArc);

            return (startDistance, endDistance);
        }

        /// <summary>
        /// This method computes the beginning distance of the theoretical
        /// control line based on two arcs that do NOT overlap and the intended corner
        /// is interior.
        /// </summary>
        /// <param name="firstArc">First selected arc</param>
        /// <param name="secondArc">Second selected arc</param>
        /// <param name="firstArcPnt">Point on first selected arc</param>
        /// <param name="secondArcPnt">Point on second selected arc</param>
        /// <param name="altArcPointAtFirst">Whether to move the first endpoint to the alternate arc point</param>
        /// <param name="altArcPointAtSecond">Whether to move the second endpoint to the alternate arc point</param>
        /// <returns>The beginning distance</returns>
        private static double ComputeFilletFromInteriorIndependentArcs(Arc firstArc,
            Arc secondArc,
            Point3D firstArcPnt,
            Point3D secondArcPnt,
            bool altArcPointAtFirst,
            bool altArcPointAtSecond)
        {
            // Helpful intermediary variables
            double startDistance;
            double endDistance;

            //  Compute the points on each arc toward the center of the other arc

            Point3D firstArcRadiusPoint = FilletChamferCommonCalculator.GetPointOnArcToTargetPoint(firstArc, secondArc.RadiusPoint);
            Point3D secondArcRadiusPoint = FilletChamferCommonCalculator.GetPointOnArcToTargetPoint(secondArc, firstArc.RadiusPoint);

            firstArc = moveEndpoint(firstArc, firstArcRadiusPoint, firstArcPnt, altArcPointAtFirst);
            secondArc = moveEndpoint(secondArc, secondArcRadiusPoint, secondArcPnt, altArcPointAtSecond);

            //  Project the center of the second arc onto the tangent
            //  at the beginning of the first arc

            Vector3D firstArcBeginning = firstArc.BeginPoint - firstArc.RadiusPoint;
            // Rotating by the arc's own side gives the tangent direction at the begin point.
            firstArcBeginning.Rotate90(firstArc.Side);

            new Line(firstArc.BeginPoint, firstArc.BeginPoint + firstArcBeginning).ProjectPoint(
                secondArc.RadiusPoint, out _, out var firstIntersectPointProjectedAssociate, out _);

            // A projection that lands on the begin point would give a zero-length measure, so the
            // start distance is zero there.
            if (!firstIntersectPointProjectedAssociate.IsDuplicate2D(firstArc.BeginPoint))
                startDistance = ComputeArcDistance(secondArc.RadiusPoint, secondArc.Radius,
                    firstIntersectPointProjectedAssociate, firstArc.BeginPoint, out _);
            else
                startDistance = 0.0d;

            //  Project the center of the first arc onto the tangent
            //  at the beginning of the second arc

            Vector3D secondArcBeginning = secondArc.BeginPoint - secondArc.RadiusPoint;
            secondArcBeginning.Rotate90(secondArc.Side);

            new Line(secondArc.BeginPoint, secondArc.BeginPoint + secondArcBeginning).ProjectPoint(
                firstArc.RadiusPoint, out _, out var endSecondArc, out _);

            // If the projection lands on the second begin point, the fallback is one twelfth of
            // the gap between the two projected points.
            if (!endSecondArc.IsDuplicate2D(secondArc.BeginPoint))
                endDistance = ComputeArcDistance(firstArc.RadiusPoint, firstArc.Radius, endSecondArc,
                    secondArc.BeginPoint, out _);
            else
                endDistance = (firstIntersectPointProjectedAssociate - endSecondArc).Length2D / 12;

            // The larger of the two distances is returned, so the fillet clears both arcs.
            return Math.Max(startDistance, endDistance);
        }

        /// <summary>
        /// This method computes the ending distance of the theoretical
        /// control line based on two arcs that overlap and the intended corner
        /// is interior.
        /// </summary>
        /// <param name="firstArc">First selected arc</param>
        /// <param name="secondArc">Second selected arc</param>
        /// <param name="firstArcPnt">Point on first selected arc</param>
        /// <param name="secondArcPnt">Point on second selected arc</param>
        /// <param name="altArcPointAtFirst">Whether to move the first endpoint to the alternate arc point</param>
        /// <param name="altArcPointAtSecond">Whether to move the second endpoint to the alternate arc point</param>
        /// <returns>The ending distance</returns>
        private static double ComputeFilletFromInteriorOverlappingArcs(Arc firstArc,
            Arc secondArc,
            Point3D firstArcPnt, Point3D secondArcPnt, bool altArcPointAtFirst, bool altArcPointAtSecond)
        {
            // Helpful intermediary variables

            Intersections arcIntersections = new Intersections();
            // The list view of the intersections is indexed directly below, so the arcs must meet
            // at two points or the indexing throws.
            List<Intersection> intersections = arcIntersections;

            firstArc.Intersect(secondArc, false, arcIntersections);

            //  Use the intersection closest to the point on the first arc

            Point3D nearestIntersection = (intersections[1].Point - firstArcPnt).Length2D < (intersections[0].Point - firstArcPnt).Length2D
                ? intersections[1].Point
                : intersections[0].Point;

            // The midpoint of the two crossings is the target that both arcs are measured toward.
            Point3D midPoint = Point3D.MidPoint(intersections[1].Point, intersections[0].Point);

            // The endpoints move to the crossing nearest the first pick before the points facing
            // the other center are found, so those points are tested on the trimmed arcs.
            firstArc = moveEndpoint(firstArc, nearestIntersection, firstArcPnt, altArcPointAtFirst);
            secondArc = moveEndpoint(secondArc, nearestIntersection, secondArcPnt, altArcPointAtSecond);

            Point3D firstArcRadiusPoint = FilletChamferCommonCalculator.GetPointOnArcToTargetPoint(firstArc, secondArc.RadiusPoint);
            Point3D secondArcRadiusPoint = FilletChamferCommonCalculator.GetPointOnArcToTargetPoint(secondArc, firstArc.RadiusPoint);

            bool firstOnArc = IsPointWithinArc(firstArc, firstArcRadiusPoint);
            bool secondOnArc = IsPointWithinArc(secondArc, secondArcRadiusPoint);

            // When both facing points lie on their arcs, the distance is one twelfth of the gap
            // between them.
            if (firstOnArc & secondOnArc)
            {
                return (firstArcRadiusPoint - secondArcRadiusPoint).Length2D / 12;
            }

            // If only one facing point lies on its arc, the distance is measured along the other
            // arc toward the midpoint.
            if (firstOnArc)
            {
                return ComputeDistanceToPoint(secondArc, 0.0, midPoint, firstArc);
            }

            if (secondOnArc)
            {
                return ComputeDistanceToPoint(firstArc, 0.0, midPoint, secondArc);
            }

            double secondDistance = ComputeDistanceToPoint(secondArc, 0.0, midPoint, firstArc);
            double firstDistance = ComputeDistanceToPoint(firstArc, 0.0, midPoint, secondArc);

            // A NaN from one direction falls back to the other; otherwise the smaller distance is
            // used.
            if (double.IsNaN(secondDistance))
            {
                return firstDistance;
            }

            if (double.IsNaN(firstDistance))
            {
                return secondDistance;
            }

            return Math.Min(secondDistance, firstDistance);
        }

        #endregion

    }
}
