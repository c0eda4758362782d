/*
 * Computes a fillet arc of a given radius between two horizontal polyseg entities picked at two
 * points. Clones of both polysegs are trimmed when they cross, each gets the side on which the
 * other pick point lies, and each is offset by the radius to that side; the offsets' crossings are
 * the candidate arc centres. For each crossing, GetTangentPointForIntersection projects back onto
 * the snapshot copies to find tangent points, with EqualsToLines matching segments on the same
 * line or circle. Candidates that pass the radius check and ComputeFilletingArc are collected, and
 * the one nearest the first pick point is returned. Null is returned whenever a stage fails.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Interfaces.Common;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Client;
using Arc = Brimeto.Vce.Geometry.PolySeg.Segment.Arc;
using Line = Brimeto.Vce.Geometry.PolySeg.Segment.Line;

#endregion Imports

namespace Brimeto.Sdk.UI.Commands.Calculators
{
    /// <summary>
    /// Class that contains calculations for the Fillet command.
    /// </summary>
    public static partial class FilletCalculator
    {
        #region Methods

        #region Private Methods - Core Filleting

        /// <summary>
        /// Computes filleting arc.
        /// </summary>
        private static FilletingArcData FindFilletingArc(FilletingArcData arcData)
        {
            // Get snap-in data and coordinate data from entity.
            var entity1 = arcData.Entity1;
            var entity2 = arcData.Entity2;
            var point1 = arcData.PickedPoint1;
            var point2 = arcData.PickedPoint2;
            var radiusValue = arcData.Radius;

            // Get polyseg data from snap-in data.
            var polysegEntity1 = ((IHorizontalPolyseg)entity1).ComputePolySeg();
            var polysegEntity2 = ((IHorizontalPolyseg)entity2).ComputePolySeg();

            // Circle flags come from the untrimmed polysegs, so later trimming into partial arcs
            // does not change how GetSideFromPolyseg treats a full circle.
            bool isCirclePolysegTarg = FilletChamferCommonCalculator.IsCirclePolyseg(polysegEntity1);
            bool isCirclePolysegPick = FilletChamferCommonCalculator.IsCirclePolyseg(polysegEntity2);

            var polysegEntity1Clone = (PolySeg)polysegEntity1.Clone();

            var polysegEntity2Clone = (PolySeg)polysegEntity2.Clone();

            // The Prev copies are snapshots that the tangent-point search uses later, after the
            // working clones have been trimmed again.
            var polysegEntity1ClonePrev = (PolySeg)polysegEntity1Clone.Clone();

            var polysegEntity2ClonePrev = (PolySeg)polysegEntity2Clone.Clone();


            // This collection is also passed to the Intersect calls after the entire-line trim; it
            // is replaced only before the offsets are intersected.
            Intersections intersections = new Intersections();

            // When the entities cross, each clone is cut with GetTargetPolyseg against its own
            // pick point and the other, uncut entity.
            if (polysegEntity1Clone.Intersect(polysegEntity2Clone, true, intersections))
            { 
                polysegEntity1Clone = FilletChamferCommonCalculator.GetTargetPolyseg(polysegEntity1Clone, point1, polysegEntity2);
                if (!isCirclePolysegTarg)
                {
                    // When the cut result has more than one segment and its first and last
                    // segments are both arcs, they are merged into one Arc. The new arc runs from
                    // the first arc's begin point to the last arc's end point and keeps the first
                    // arc's radius point and side.
                    if (polysegEntity1Clone.Next(polysegEntity1Clone.FirstSegment) != null)
                    {
                        var arc = polysegEntity1Clone.FirstSegment as Arc;
                        var lastArc = polysegEntity1Clone.LastSegment as Arc;
                        if (arc != null && lastArc != null)
                        {

                            var arcSeg = new Arc(arc.BeginPoint, arc.RadiusPoint, lastArc.EndPoint, arc.Side);
                            polysegEntity1Clone = new PolySeg();
                            polysegEntity1Clone.Add(arcSeg);
                        }
                    }
                }
                
                polysegEntity2Clone = FilletChamferCommonCalculator.GetTargetPolyseg(polysegEntity2Clone, point2, polysegEntity1);
                if (!isCirclePolysegPick)
                {
                    if (polysegEntity2Clone.Next(polysegEntity2Clone.FirstSegment) != null)
                    {
                        var arc = polysegEntity2Clone.FirstSegment as Arc;
                        var lastArc = polysegEntity2Clone.LastSegment as Arc;
                        if (arc != null && lastArc != null)
                        {

                            var arcSeg = new Arc(arc.BeginPoint, arc.RadiusPoint, lastArc.EndPoint, arc.Side);
                            polysegEntity2Clone = new PolySeg();
                            polysegEntity2Clone.Add(arcSeg);
                        }
                    }
                }

                // Stationing is recomputed after each reshaping, before the clone is projected
                // onto, measured or offset.
                polysegEntity1Clone.ComputeStationing();
                polysegEntity2Clone.ComputeStationing();

                // The snapshots are refreshed to the cut shapes, so tangent points are later
                // searched on cut geometry; when the entities do not cross, the snapshots stay
                // copies of the whole polysegs.
                polysegEntity1ClonePrev = (PolySeg)polysegEntity1Clone.Clone();

                polysegEntity2ClonePrev = (PolySeg)polysegEntity2Clone.Clone();
            }

            // Get their "sides": this represents left or right from the direction of the line I am projecting onto them.
            var side1 = GetSideFromPolyseg(polysegEntity1Clone, point2, isCirclePolysegTarg);
            // Each entity's side is the side on which the other entity's pick point lies.
            // Side.None ends the computation with null.
            if (side1 == Side.None)
            {
                return null;
            }

            var side2 = GetSideFromPolyseg(polysegEntity2Clone, point1, isCirclePolysegPick);
            if (side2 == Side.None)
            {
                return null;
            }
            // point1 is projected onto the first clone; t is its position along the clone, and a
            // failed projection yields null.
            Point3D intersectionPointOfEntireLine;
            //Get intersection point.
            if (!polysegEntity1Clone.FindPointFromPoint(point1, out intersectionPointOfEntireLine, out var t))
            {
                return null;
            }

            // A fraction of the clone's length; for example, t = 25 on a length of 100 gives 0.25.
            var distFromStart = t / polysegEntity1Clone.Length();

            // Trim down to just the entity not clicked by user.
            (polysegEntity1Clone, polysegEntity2Clone) = GetTargetPolysegOfEntireLine(polysegEntity1Clone, polysegEntity2Clone, point1, point2);

            // GetTargetPolysegOfEntireLine has reshaped both clones, so their stationing is
            // rebuilt before the next intersections.
            polysegEntity1Clone.ComputeStationing();
            polysegEntity2Clone.ComputeStationing();

            // Each trimmed clone is checked against the other entity's snapshot and, where they
            // cross, is cut again relative to its own pick point.
            if (polysegEntity1Clone.Intersect(polysegEntity2ClonePrev, true, intersections))
            {
                polysegEntity1Clone = FilletChamferCommonCalculator.GetTargetPolyseg(polysegEntity1Clone, point1, polysegEntity2ClonePrev);
                polysegEntity1Clone.ComputeStationing();
            }

            if (polysegEntity2Clone.Intersect(polysegEntity1ClonePrev, true, intersections))
            {
                polysegEntity2Clone = FilletChamferCommonCalculator.GetTargetPolyseg(polysegEntity2Clone, point2, polysegEntity1ClonePrev);
                polysegEntity2Clone.ComputeStationing();
            }

            // Offsetting each entity by the radius toward the other pick gives curves lying one
            // radius away from it. Where the two offsets cross, a circle of that radius touches
            // both entities.
            polysegEntity1Clone.Offset(side1, radiusValue, out PolySeg polysegOffset1);
            polysegEntity2Clone.Offset(side2, radiusValue, out PolySeg polysegOffset2);

            polysegOffset1.ComputeStationing();
            polysegOffset2.ComputeStationing();

            // A fresh collection, so only crossings of the offsets become candidates.
            intersections = new Intersections();

            // Intersect. When the offset segments have no intersection point the first time,
            // trim again and retry.
            if (!polysegOffset1.Intersect(polysegOffset2, true, intersections))
            {
                (polysegEntity1Clone, polysegEntity2Clone) = GetTargetPolysegOfEntireLine(polysegEntity1Clone, polysegEntity2Clone, point1, point2);

                // Retry path: the clones are trimmed again, both sides are recomputed from the new
                // shapes, and the clones are re-offset. If the offsets still do not cross, null is
                // returned.
                Side newSide1 = GetSideFromPolyseg(polysegEntity1Clone, point2, isCirclePolysegTarg);

                if (newSide1 == Side.None)
                {
                    return null;
                }

                Side newSide2 = GetSideFromPolyseg(polysegEntity2Clone, point1, isCirclePolysegPick);

                if (newSide2 == Side.None)
                {
                    return null;
                }

                // The sides are overwritten so that the OtherSide calls in the candidate loop use
                // the retry sides.
                side1 = newSide1;
                polysegEntity1Clone.Offset(side1, radiusValue, out polysegOffset1);
                polysegOffset1.ComputeStationing();
                side2 = newSide2;
                polysegEntity2Clone.Offset(side2, radiusValue, out polysegOffset2);
                polysegOffset2.ComputeStationing();

                if (!polysegOffset1.Intersect(polysegOffset2, true, intersections))
                    return null;
            }

            // Create a list of arcData objects with all information gathered.
            List<FilletingArcData> arcDatas = new List<FilletingArcData>();
            // Each crossing of the offsets is a candidate centre. Crossings for which either
            // tangent point is undefined are skipped.
            foreach (var intersection in intersections)
            {
                Point3D tangentPoint2;

                // OtherSide offsets the offset segment back by the radius, returning it onto the
                // entity; the tangent point is then found near the foot of the perpendicular from
                // the crossing point.
                Point3D tangentPoint1 = GetTangentPointForIntersection(polysegEntity1ClonePrev, intersection.Segment1, FilletChamferCommonCalculator.OtherSide(side1), radiusValue,
                                                                       intersection.Point, intersection.T1);
                if (tangentPoint1.IsUndefined)
                    continue;

                tangentPoint2 = GetTangentPointForIntersection(polysegEntity2ClonePrev, intersection.Segment2, FilletChamferCommonCalculator.OtherSide(side2), radiusValue,
                                                               intersection.Point, intersection.T2);
                if (tangentPoint2.IsUndefined)
                    continue;

                // The candidate is dropped when ValidateMinMaxRadius returns true or when
                // ComputeFilletingArc returns null.
                FilletingArcData arcData1 = new FilletingArcData(entity1, entity2, tangentPoint1, tangentPoint2, radiusValue, false);

                // Check max and min radius
                if (ValidateMinMaxRadius(null, null, arcData1))
                    continue;

                // Create arc data
                arcData1 = ComputeFilletingArc(arcData1);

                if (arcData1 == null) continue;

                arcDatas.Add(arcData1);
            }

            // With no candidates the result is null, and a single candidate is returned without
            // comparison.
            if (!arcDatas.Any()) return null;
            if (arcDatas.Count == 1)
                return arcDatas[0];

            // This is to always return the minimal though the greatest distance of the stored point if we have multiple
            // valid radius.
            double minDist = double.MaxValue;
            // The loop keeps the candidate whose endpoint on entity1 lies closest to point1.
            FilletingArcData finalArcData = null;

            // Routine to use the points' distance to determine the appropriate filleting.
            foreach (var candidateArcData in arcDatas)
            {
                // The endpoint on entity1 is StartPoint when the candidate's Entity1 has entity1's
                // serial number, otherwise EndPoint. For example, 2D distances of 3 and 5 select
                // the candidate at 3.
                Vector3D vectorDir =
                    point1 - (candidateArcData.Entity1.SerialNumber == entity1.SerialNumber ? candidateArcData.StartPoint : candidateArcData.EndPoint);
                double dist = vectorDir.Length2D;
                // NaN distances are skipped, and because the comparison is strict, the first of
                // two equally distant candidates is kept. If every distance is NaN, the result is
                // null.
                if (double.IsNaN(dist) || !(dist < minDist))
                    continue;
                minDist = dist;
                finalArcData = candidateArcData;
            }

            return finalArcData;
        }

        /// <summary>
        /// Offsets a clone of the offset segment back by the radius and takes the perpendicular
        /// foot of the crossing point on it. When the foot falls beyond an end (parameter 1 or
        /// more, or 0 or less), the point is pulled just inside, to 0.99999999 or 0.00000001. When
        /// no perpendicular exists, the point at the crossing's parameter t1 is used.
        /// </summary>
        private static Point3D GetTangentPointForIntersection(PolySeg polySeg, Segment segment, Side side,
                                                              double radius, Point3D endPoint, double t1)
        {
            // Cloning keeps the intersection's own segment unchanged by the offset.
            segment = segment.Clone() as Segment;

            segment.Offset(side, radius);

            if (FilletChamferCommonCalculator.GetPerpendicularPoint(segment, endPoint, out var point,
                                                                    out var oft))
            {
                if (oft >= 1)
                {
                    segment.ComputePoint(0.99999999, out point);
                }
                else if (oft <= 0)
                {
                    segment.ComputePoint(0.00000001, out point);
                }
            }
            else
            {
                segment.ComputePoint(t1, out point);
            }

            // When the point projects onto a snapshot segment on the same line or circle as the
            // offset-back segment, the foot is recomputed on that snapshot segment and clamped the
            // same way.
            if (polySeg != null)
            {
                if (polySeg.FindPointFromPoint(point, out Segment perSegment, out var perDistFromStart,
                                                out var perpPoint, out double oft2, out var vector2, out double tangentPointLength,
                                                out Side side2))
                {
                    if (EqualsToLines(segment, perSegment))
                    {
                        FilletChamferCommonCalculator.GetPerpendicularPoint(perSegment, endPoint, out point,
                                                                            out oft);
                        if (oft >= 1)
                        {
                            perSegment.ComputePoint(0.99999999, out point);
                        }
                        else if (oft <= 0)
                        {
                            perSegment.ComputePoint(0.00000001, out point);
                        }

                        return point;
                    }
                }

                // Otherwise every snapshot segment on the same line or circle is gathered. With
                // none, Point3D.Undefined is returned, and the caller skips the candidate.
                List<Segment> segmentsWithSameSide = new List<Segment>();
                perSegment = polySeg.FirstSegment;

                while (perSegment != null)
                {
                    if (EqualsToLines(segment, perSegment))
                    {
                        segmentsWithSameSide.Add(perSegment);
                    }

                    perSegment = polySeg.Next(perSegment);
                }

                if (!segmentsWithSameSide.Any())
                {
                    return Point3D.Undefined;
                }

                Segment closestLineSegment = null;
                var closestLineT = double.MaxValue;
                var closestLineDist = double.MaxValue;
                // A segment whose parameter lies strictly between 0 and 1 returns the point at
                // once. Otherwise the segment with the smallest overshoot Max(-param, param - 1)
                // wins: a parameter of -0.2 scores 0.2 and one of 1.5 scores 0.5, so the first is
                // kept.
                foreach (var eligibleSegments in segmentsWithSameSide)
                {
                    var param = FilletChamferCommonCalculator.GetParametricLocation(eligibleSegments, point, point,
                                                                                    Point3D.Undefined);
                    if (param < 1 && param > 0)
                    {
                        return point;
                    }

                    if (Math.Max(-param, param - 1) < closestLineDist)
                    {
                        closestLineT = param;
                        closestLineDist = Math.Max(-param, param - 1);
                        closestLineSegment = eligibleSegments;
                    }
                }

                // The winning segment stays null only when no overshoot was below double.MaxValue,
                // for example when every parameter is NaN.
                if (closestLineSegment == null)
                    return point;

                // The point is clamped just inside the nearer end of the least-overshooting
                // segment.
                if (closestLineT >= 1)
                {
                    closestLineSegment.ComputePoint(0.99999999, out point);
                }
                else if (closestLineT <= 0)
                {
                    closestLineSegment.ComputePoint(0.00000001, out point);
                }
            }

            return point;
        }

        /// <summary>
        /// Lines match when IsOnSameLine holds for their endpoints. Arcs match when their radius
        /// points are 2D duplicates and their radii differ by less than 0.001. A line and an arc
        /// never match.
        /// </summary>
        private static bool EqualsToLines(Segment a, Segment b)
        {
            if (a is Line && b is Line)
            {
                return FilletChamferCommonCalculator.IsOnSameLine(
                    (a as Line).BeginPoint, (a as Line).EndPoint,
                    (b as Line).BeginPoint, (b as Line).EndPoint);
            }

            if (a is Arc && b is Arc)
            {
                if (!(a as Arc).RadiusPoint.IsDuplicate2D((b as Arc).RadiusPoint))
                    return false;

                if (Math.Abs((a as Arc).Radius - (b as Arc).Radius) >= 0.001)
                    return false;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Finds the polyseg segment closest to the pick point. If none is found, the search is
        /// repeated on a clone extended by 50 at both ends, and failure there gives Side.None. For
        /// the past-the-end case this branch tests, the neighbouring Line is taken instead when the
        /// pick lies farther from a unit step into that neighbour than from a unit step extending
        /// the current segment.
        /// </summary>
        private static Side GetSideFromPolyseg(PolySeg polyseg, Point3D pickPoint2, bool isCirclePoly)
        {
            Point3D point1;
            if (!FilletChamferCommonCalculator.GetClosestSegment(polyseg, pickPoint2, out var arc, out var oft,
                                                                 out point1))
            {
                var tempPolyseg = (PolySeg)polyseg.Clone();
                tempPolyseg.ExtendStart(true, false, 50, true);
                tempPolyseg.ExtendEnd(true, false, 50, true);
                if (!FilletChamferCommonCalculator.GetClosestSegment(tempPolyseg, pickPoint2, out arc))
                {
                    return Side.None;
                }
            }
            else if (arc is Line && oft <= 0 || oft >= 1)
            {
                var line = FilletChamferCommonCalculator.GetPrevOrNextSegment(polyseg, arc,
                                                                              oft <= 0 ? Side.Left : Side.Right) as
                               Line;
                if (line != null)
                {
                    var globalPoint = oft <= 0 ? arc.BeginPoint : arc.EndPoint;
                    var vector1 = oft <= 0
                                      ? (arc.BeginPoint - arc.EndPoint)
                                      : (arc.EndPoint - arc.BeginPoint);
                    var vector2 = oft <= 0 ? (line.EndPoint - line.BeginPoint) : (line.BeginPoint - line.EndPoint);
                    vector1.Normalize();
                    vector2.Normalize();
                    var point1Dest = globalPoint + vector1;
                    var point2Dest = globalPoint + vector2;

                    if (Line2D.Length(ref point2Dest, ref pickPoint2) > Line2D.Length(ref point1Dest, ref pickPoint2))
                    {
                        arc = line;
                    }
                }
            }

            point1 = arc.BeginPoint;

            Point3D point2 = arc.EndPoint;
            // The pick's side is measured against the chosen segment's begin-to-end chord, and for
            // a Line this is the answer.
            var side = Line2D.SideOfPoint(ref point1, ref point2, ref pickPoint2);

            if (arc is Line)
            {
                return side;
            }

            var circularArc = arc as Arc;
            if (circularArc != null)
            {
                // For a full circle, or when the chord side disagrees with the arc's side,
                // distance to the centre decides: within the radius gives the arc's Side, beyond
                // it gives the opposite side.
                if (isCirclePoly || circularArc.Side != side)
                {
                    Vector3D vector = circularArc.RadiusPoint - pickPoint2;
                    if (vector.Length2D <= circularArc.Radius)
                        return circularArc.Side;
                    return FilletChamferCommonCalculator.OtherSide(circularArc.Side);
                }

                return circularArc.Side;
            }

            // Segments that are neither Line nor Arc take the side reported by FindPointFromPoint,
            // or Side.None when it fails.
            if (polyseg.FindPointFromPoint(pickPoint2, out Segment returnSeg, out var dist, out var perpPoint, out var offset,
                                           out _, out var tangentPointLength, out var side2))
            {
                return side2;
            }

            return Side.None;
        }

        #endregion Private Methods - Core Filleting
        #endregion Methods
    }
}
