/*
 * Computes a fillet arc between two picked entities, the range of radii such an arc can take, and
 * the edit that splices the arc into linestrings. ComputeFilletingArc and ComputeMinMaxRadius
 * prepare their inputs the same way: they get polysegs from FilletChamferCommonCalculator, take
 * the segment nearest each picked point, project the points onto those segments, and may swap the
 * two sides before the geometry or radius routine runs. DoVerb may convert both entities to
 * linestrings, calls ComputeFilletingArc, and builds the arc as an alignment or a linestring
 * depending on its end elevations. It then inserts the arc into one linestring or appends it
 * across two. Validate runs the entity, pair and radius checks in order and stops at the first
 * failure.
 */
using System;
using System.Linq;
using Brimeto.Sdk.Alignment.Internal.StationEquations;
using Brimeto.Sdk.ForeignCad.SDK.Internal.DynamicTextZEnumeratorProvider;
using Brimeto.Sdk.UI.Commands.TextTools;
using Brimeto.Sdk.UI.Commands.TextTools.SharedModels;
using Brimeto.Sdk.UI.Commands.TextTools.StationFormatting;
using Brimeto.Sdk.UI.Commands.TextTools.Strings;
using Brimeto.Sdk.UI.Controls.Commands;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.IL;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Application;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.Exceptions;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Segment; 
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.SnapIn.ProcessSpace;
using Brimeto.Vce.SDK;
using Brimeto.Vce.Units;
using Arc = Brimeto.Vce.Geometry.PolySeg.Segment.Arc;

namespace Brimeto.Sdk.UI.Commands.Calculators
{
    public static partial class FilletCalculator
    {
        private const double coy = 100000;
        
        /// <summary>
        /// Returns a new FilletingArcData holding the arc geometry, with the entities and picked
        /// points possibly swapped. If ProcessEntireLine is set and FindFilletingArc yields null,
        /// the input object is returned untouched.
        /// </summary>
        public static FilletingArcData ComputeFilletingArc(FilletingArcData filletingData)
        {
            if (filletingData.ProcessEntireLine)
            {
                // When a result is found it replaces the input, so the entities, points and radius
                // used below come from it.
                var linefilletingData = FindFilletingArc(filletingData);
                if (linefilletingData != null)
                    filletingData = linefilletingData;
                else
                    return filletingData;
            }


            var entity1 = filletingData.Entity1;
            ISnapIn entity2;
            Point3D pickedPoint1 = default,
                pickedPoint2 = default;
            double radius;
            PolySeg polySeg1,
                polySeg2,
                auxPolySeg1,
                auxPolySeg2;
            Point3D normal;

            // The picked points are passed in as defaults and then overwritten from filletingData,
            // so any change the call makes to them is discarded. Entity2 is read inline into
            // entity2 here.
            FilletChamferCommonCalculator.ComputePolysegs(entity1, entity2 = filletingData.Entity2, ref pickedPoint1,
                ref pickedPoint2, out polySeg1, out polySeg2, out auxPolySeg1, out auxPolySeg2);
            pickedPoint1 = filletingData.PickedPoint1;
            pickedPoint2 = filletingData.PickedPoint2;

            // Reverse is called on these clones below, not on the polysegs the call returned.
            polySeg1 = polySeg1.Clone() as PolySeg;
            polySeg2 = polySeg2.Clone() as PolySeg;

            radius = filletingData.Radius;

            // The auxiliary polysegs may be null; the null-conditional keeps them null instead of
            // cloning.
            auxPolySeg1 = auxPolySeg1?.Clone() as PolySeg;
            auxPolySeg2 = auxPolySeg2?.Clone() as PolySeg;

            FilletChamferCommonCalculator.GetClosestSegment(polySeg1, pickedPoint1, out var closestSegment1);
            // An Inside arc causes the polyseg to be reversed and searched again. The auxiliary
            // polyseg is reversed with it so the two keep the same direction.
            if (closestSegment1 is Arc arc1 && arc1.Side == Side.Inside)
            {
                polySeg1.Reverse();
                auxPolySeg1?.Reverse();
                FilletChamferCommonCalculator.GetClosestSegment(polySeg1, pickedPoint1, out closestSegment1);
            }

            FilletChamferCommonCalculator.GetClosestSegment(polySeg2, pickedPoint2, out var closestSegment2);
            if (closestSegment2 is Arc arc2 && arc2.Side == Side.Inside)
            {
                polySeg2.Reverse();
                auxPolySeg2?.Reverse();
                FilletChamferCommonCalculator.GetClosestSegment(polySeg2, pickedPoint2, out closestSegment2);
            }

            // From here on, the points projected onto the chosen segments replace the raw picks,
            // and these projections are what the result stores.
            closestSegment1.ProjectPoint(pickedPoint1, out _, out var projectedPoint1, out _);
            pickedPoint1 = projectedPoint1;
            closestSegment2.ProjectPoint(pickedPoint2, out _, out var projectedPoint2, out _);
            pickedPoint2 = projectedPoint2;

            // When this returns true, every paired value is swapped together, including the
            // entities, so first and second trade roles consistently through to the returned
            // object.
            if (CheckMultipleIntersections(closestSegment1, closestSegment2, projectedPoint1, projectedPoint2))
            {
                (polySeg1, polySeg2) = (polySeg2, polySeg1);
                (auxPolySeg1, auxPolySeg2) = (auxPolySeg2, auxPolySeg1);
                (closestSegment1, closestSegment2) = (closestSegment2, closestSegment1);
                (entity1, entity2) = (entity2, entity1);
                (pickedPoint1, pickedPoint2) = (pickedPoint2, pickedPoint1);
            }

            // The circle flags tell the geometry routine whether each polyseg is a full circle.
            // They are evaluated after any swap, so they follow their segments.
            var (startPoint, endPoint, centerPoint, crossPoint, side, useMidPoint) = ComputeFilletingArc(
                closestSegment1, closestSegment2, pickedPoint1, pickedPoint2, radius,
                FilletChamferCommonCalculator.IsCirclePolyseg(polySeg1), FilletChamferCommonCalculator.IsCirclePolyseg(polySeg2));

            // A midpoint of the fillet arc is computed only when no cross point exists. Start and
            // end are passed in opposite order for Outside and Inside arcs.
            var alternativeCrossPoint = Point3D.Undefined;
            if (crossPoint.IsUndefined)
            {
                alternativeCrossPoint = side == Side.Outside
                    ? Brimeto.Vce.Geometry.Arc.CalculateArcMidPoint(ref startPoint, ref centerPoint, ref endPoint)
                    : Brimeto.Vce.Geometry.Arc.CalculateArcMidPoint(ref endPoint, ref centerPoint, ref startPoint);
            }

            // Each end takes its Z from its own side's polysegs. The cross points and the center
            // then take the mean of the two ends, e.g. start Z 10 and end Z 14 give 12.
            FilletChamferCommonCalculator.SetZValueWithHVPolysegs(polySeg1, auxPolySeg1, closestSegment1, ref startPoint);
            FilletChamferCommonCalculator.SetZValueWithHVPolysegs(polySeg2, auxPolySeg2, closestSegment2, ref endPoint);

            if (!crossPoint.IsUndefined)
                crossPoint.Z = (startPoint.Z + endPoint.Z) / 2;

            if (!alternativeCrossPoint.IsUndefined)
                alternativeCrossPoint.Z = (startPoint.Z + endPoint.Z) / 2;

            centerPoint.Z = (startPoint.Z + endPoint.Z) / 2;

            // The radius is echoed back from the input. The points are the projected, possibly
            // swapped ones.
            return
                new(entity1, entity2, pickedPoint1, pickedPoint2, radius, true)
                {
                    Side = side,
                    CenterPoint = centerPoint,
                    AlternativeCrossPoint = alternativeCrossPoint,
                    StartPoint = startPoint,
                    EndPoint = endPoint,
                    CrossPoint = crossPoint,
                    UseMidPoint = useMidPoint
                };
        }

        /// <summary>
        /// Uses the same preparation as ComputeFilletingArc, except the picked points are kept as
        /// ComputePolysegs leaves them and no auxiliary polysegs are used. The raw range from the
        /// segment-pair routine is then narrowed.
        /// </summary>
        public static (double minRadius, double maxRadius) ComputeMinMaxRadius(ISnapIn entity1, ISnapIn entity2, Point3D pickedPoint1, Point3D pickedPoint2)
        {
            double minRadius = 2,
                maxRadius;

            FilletChamferCommonCalculator.ComputePolysegs(entity1, entity2, ref pickedPoint1, ref pickedPoint2,
                out var polySeg1, out var polySeg2,
                out _, out _);

            // Clones so the Inside-arc reversal below acts on copies rather than on the polysegs
            // the call returned.
            polySeg1 = polySeg1.Clone() as PolySeg;
            polySeg2 = polySeg2.Clone() as PolySeg;

            FilletChamferCommonCalculator.GetClosestSegment(polySeg1, pickedPoint1, out var closestSegment1);

            //If first picked segment is a line and second one is an arc, fillet could be fail if arc enclose the intersection
            if (closestSegment1 is Arc arc1 && arc1.Side == Side.Inside)
            {
                polySeg1.Reverse();
                FilletChamferCommonCalculator.GetClosestSegment(polySeg1, pickedPoint1, out closestSegment1);
            }

            FilletChamferCommonCalculator.GetClosestSegment(polySeg2, pickedPoint2, out var closestSegment2);

            if (closestSegment2 is Arc arc2 && arc2.Side == Side.Inside)
            {
                polySeg2.Reverse();
                FilletChamferCommonCalculator.GetClosestSegment(polySeg2, pickedPoint2, out closestSegment2);
            }

            closestSegment1.ProjectPoint(pickedPoint1, out _, out var projectedPoint1, out _);
            pickedPoint1 = projectedPoint1;
            closestSegment2.ProjectPoint(pickedPoint2, out _, out var projectedPoint2, out _);
            pickedPoint2 = projectedPoint2;

            // This is the same swap as in ComputeFilletingArc, so the line-or-arc branch below
            // sees the sides in the same order the arc computation will.
            if (CheckMultipleIntersections(closestSegment1, closestSegment2, projectedPoint1, projectedPoint2))
            {
                (polySeg2, polySeg1) = (polySeg1, polySeg2);
                (closestSegment2, closestSegment1) = (closestSegment1, closestSegment2);
                (pickedPoint2, pickedPoint1) = (pickedPoint1, pickedPoint2);
            }

            //Limits for fillet arcs
            if (closestSegment1.Type == SegmentType.Line && closestSegment2.Type == SegmentType.Line)
            {
                (minRadius, maxRadius) = ComputeRadiiBetweenTwoLines(closestSegment1 as Line, closestSegment2 as Line, pickedPoint1, pickedPoint2);
            }
            else if (closestSegment2.Type == SegmentType.Line)
            {
                (minRadius, maxRadius) = ComputeRadiiBetweenOneLineAndOneArc(closestSegment2 as Line, closestSegment1 as Arc, pickedPoint2, pickedPoint1, FilletChamferCommonCalculator.IsCirclePolyseg(polySeg1));
            }
            else if (closestSegment1.Type == SegmentType.Line)
            {
                (minRadius, maxRadius) = ComputeRadiiBetweenOneLineAndOneArc(closestSegment1 as Line, closestSegment2 as Arc, pickedPoint1, pickedPoint2, FilletChamferCommonCalculator.IsCirclePolyseg(polySeg2));
            }
            else //if segment1 and 2 are arcs
            {
                (minRadius, maxRadius) = ComputeRadiiBetweenTwoArcs(closestSegment1 as Arc, closestSegment2 as Arc, pickedPoint1, pickedPoint2, FilletChamferCommonCalculator.IsCirclePolyseg(polySeg1), FilletChamferCommonCalculator.IsCirclePolyseg(polySeg2));
            }

            // NaN or zero minima are left as they are. A minimum below 0.3 becomes 0; otherwise, a
            // range wider than 3 has its minimum raised by 3, e.g. 5..20 becomes 8..20.
            if (!double.IsNaN(minRadius) && minRadius != 0)
            {
                if (minRadius < 0.3)
                    minRadius = 0;
                else if (maxRadius - minRadius > 3)
                    minRadius += 3;
            }

            // The maximum is lowered by 3 only if the range is still wider than 3 and the minimum
            // is not 0. For example, 8..20 becomes 8..17, while 0..10 stays 0..10.
            if (!double.IsNaN(maxRadius) && minRadius != 0 && maxRadius - minRadius > 3)
                maxRadius -= 3;

            // A range narrower than 3 collapses to the minimum. For example, 5..10 becomes 8..10
            // at the first step and then 8..8 here. A NaN difference fails the test and leaves
            // both values unchanged.
            if (Math.Abs(minRadius - maxRadius) < 3)
                maxRadius = minRadius;

            return (minRadius, maxRadius);

        }

        /// <summary>
        /// Returns null on any failure. When canChangeObject is false, it returns right after
        /// creating the arc, without converting or joining entities. The out serial starts at 1 and
        /// then follows the most recent entity produced.
        /// </summary>
        public static FilletingArcData DoVerb(IProject project, IMemberManagement container, FilletingArcData filletingData, bool canChangeObject, out uint generatedEntitySerail)
        {
            generatedEntitySerail = 1;

            //Get convertted entity if needed
            if (canChangeObject)
            {
                // Serials are read before conversion. This lets the check below detect a single
                // picked entity and convert it only once, so both references point to the same
                // converted linestring.
                var serialEntity1 = filletingData.Entity1.SerialNumber;
                var serialEntity2 = filletingData.Entity2.SerialNumber;

                filletingData.Entity1 =
                    FilletChamferCommonCalculator.ConvertToLinestring(project, container, filletingData.Entity1, true);

                if (serialEntity1 != serialEntity2)
                    filletingData.Entity2 =
                        FilletChamferCommonCalculator.ConvertToLinestring(project, container, filletingData.Entity2, true);
                else
                    filletingData.Entity2 = filletingData.Entity1;
            }

            //Compute the fillet arc
            filletingData = ComputeFilletingArc(filletingData);

            // Because && binds tighter than ||, this rejects a null result or an undefined center
            // combined with an undefined start or end.
            if (filletingData == null || filletingData.CenterPoint.IsUndefined &&
                (filletingData.StartPoint.IsUndefined || filletingData.EndPoint.IsUndefined))
                return null;

            var e1 = filletingData.Entity1;
            double elevation;
            IPolyseg polyseg = null;

            //Create the fillet arc
            if (filletingData.Radius > 0)
            {
                // An arc is built only for a positive radius; with zero radius polyseg stays null.
                // Ends with exactly equal Z give a linestring arc, and differing Z give an
                // alignment arc.
                elevation = filletingData.StartPoint.Z;

                if (!elevation.Equals(filletingData.EndPoint.Z))
                {
                    var alignmentArc = CreateFilletingAlignmentArc(container, e1, filletingData.CenterPoint,
                        filletingData.StartPoint, filletingData.EndPoint, filletingData.Side);

                    if (alignmentArc == null)
                        return null;

                    polyseg = alignmentArc;
                    generatedEntitySerail = alignmentArc.SerialNumber;
                }
                else
                {
                    var linestringArc = CreateFilletingLinestringArc(container, e1, filletingData.CenterPoint,
                        filletingData.StartPoint, filletingData.EndPoint, filletingData.Side);

                    if (linestringArc == null)
                        return null;

                    generatedEntitySerail = linestringArc.SerialNumber;
                    polyseg = linestringArc;
                }
            }

            if (!canChangeObject)
                return filletingData;

            // For the vertical midpoint, the point is taken at half the arc's computed length. It
            // is only computed when an arc was built and UseMidPoint is set.
            var verticalMidPoint = Point3D.Undefined;
            if (polyseg != null && filletingData.UseMidPoint)
            {
                var verticalPolySeg = polyseg.ComputePolySeg();

                verticalPolySeg.FindPointFromStation(verticalPolySeg.Length() / 2, out var median);
                
                verticalMidPoint = median;
            }

            // When both picks are on one entity, the arc is inserted between the two picked points
            // inside that linestring, which is passed by ref and may be replaced.
            if (e1.SerialNumber == filletingData.Entity2.SerialNumber)
            {
                var linestringToExtend = e1 as Linestring;
                generatedEntitySerail = linestringToExtend.SerialNumber;
                if (!FilletChamferCommonCalculator.InsertPolysegIntoLinestring(project, container,
                        ref linestringToExtend, filletingData.PickedPoint1, filletingData.PickedPoint2,
                        filletingData.CrossPoint, filletingData.AlternativeCrossPoint, filletingData.StartPoint,
                        filletingData.EndPoint, polyseg, verticalMidPoint))
                    return null;

                ISnapIn newEntity = linestringToExtend;
                // If the call leaves the linestring reference null, the created arc becomes the
                // entity reported back.
                newEntity ??= polyseg as ISnapIn;
                filletingData.Entity1 = filletingData.Entity2 = newEntity;

                generatedEntitySerail = newEntity.SerialNumber;

                return filletingData;
            }

            var linestring1 = e1 as Linestring;
            var linestring2 = filletingData.Entity2 as Linestring;

            // Flips the second linestring's element orientation when its coordinate system is
            // upside down relative to the first, before the two are joined.
            if(FilletChamferCommonCalculator.IsUcsUpsideDown(linestring1, linestring2))
                linestring2.InvertOCSOfElements();

            generatedEntitySerail = linestring1.SerialNumber;
            // Order matters. The arc is first appended to the second linestring at its end point.
            // That extended linestring is then appended to the first one at the start point, which
            // yields one joined entity.
            if (!FilletChamferCommonCalculator.AppendPolysegToLinestring(project, container, ref linestring2,
                    filletingData.PickedPoint2, filletingData.CrossPoint, filletingData.AlternativeCrossPoint,
                    filletingData.EndPoint, polyseg, verticalMidPoint))
                return null;

            if (!FilletChamferCommonCalculator.AppendPolysegToLinestring(project, container, ref linestring1,
                    filletingData.PickedPoint1, filletingData.CrossPoint, filletingData.AlternativeCrossPoint,
                    filletingData.StartPoint, linestring2, verticalMidPoint))
                return null;

            // Falls back from the first linestring to the second, then to the arc. When all are
            // null, the entities are kept and the serial becomes 1.
            ISnapIn finalEntity = linestring1;
            finalEntity ??= linestring2;
            finalEntity ??= polyseg as ISnapIn;

            filletingData.Entity1 = finalEntity ?? e1;
            filletingData.Entity2 = finalEntity ?? filletingData.Entity2;
            generatedEntitySerail = finalEntity?.SerialNumber ?? 1;

            return filletingData;
        }

        /// <summary>
        /// Checks each entity with its picked point, then the pair, then the radius value, and
        /// finally the allowed radius range unless validateMinMaxRadius is false. Each failure is
        /// reported through errorAction and returns false.
        /// </summary>
        public static bool Validate(IProject project, Action<FilletChamferCommonCalculator.ValidationArgs> errorAction,
            FilletingArcData filletingData, bool validateMinMaxRadius = true)
        {
            if (!FilletChamferCommonCalculator.ValidateEntity(project, filletingData.Entity1,
                    filletingData.PickedPoint1, FilletChamferCommonCalculator.CauseOfError.FirstItem, errorAction, true,
                    filletingData.ProcessEntireLine))
                return false;

            if (!FilletChamferCommonCalculator.ValidateEntity(project, filletingData.Entity2,
                    filletingData.PickedPoint2, FilletChamferCommonCalculator.CauseOfError.SecondItem, errorAction, true,
                    filletingData.ProcessEntireLine))
                return false;

            if (!FilletChamferCommonCalculator.ValidateEntities(errorAction, filletingData.Entity1, filletingData.Entity2, filletingData.PickedPoint1, filletingData.PickedPoint2, filletingData.ProcessEntireLine))
                return false;

            if (!ValidateRadius(errorAction, filletingData.Radius))
                return false;

            if (validateMinMaxRadius)
            {
                if (!ValidateMinMaxRadius(project, errorAction, filletingData))
                    return false;
            }

            return true;

        }

        /// <summary>
        /// A NaN radius is reported as an Error and a negative one as Information, with 0 shown as
        /// the limit. Zero and positive values pass. With a null errorAction it still returns false
        /// for bad values but reports nothing.
        /// </summary>
        public static bool ValidateRadius(Action<FilletChamferCommonCalculator.ValidationArgs> errorAction, double radius)
        {
            if (double.IsNaN(radius))
            {
                if (errorAction is not null)
                    errorAction(new(FilletChamferCommonCalculator.ErrorType.Error,
                        FilletChamferCommonCalculator.CauseOfError.General,
                        StringTable.FilletChamfer_Error_InvalidRadius));

                return false;
            }
            else if (radius < 0)
            {
                if (errorAction is not null)
                    errorAction(new(FilletChamferCommonCalculator.ErrorType.Information,
                        FilletChamferCommonCalculator.CauseOfError.General,
                        string.Format(StringTable.FilletChamfer_Error_TooSmallRadius,
                            0.ToString())));

                return false;
            }

            return true;
        }
    }
}
