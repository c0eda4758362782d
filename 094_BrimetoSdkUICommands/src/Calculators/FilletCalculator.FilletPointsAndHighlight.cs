/*
 * Works out where a fillet arc between two picked line or arc segments would sit, checks that a
 * requested radius can be built, and draws preview highlights. ComputeFilletPoints is the core: it
 * finds the nearest extended intersection, then sends line/line, line/arc and arc/arc pairs to
 * separate solvers, some of which fall back on ComputeCenterPoint and its offset-intersection
 * logic. ValidateMinMaxRadius turns radius limits into warning or error callbacks. Highlight first
 * draws the picked geometry, then the computed fillet in orange or red depending on validation.
 */
namespace Brimeto.Sdk.UI.Commands.Calculators
{
	using System;
	using System.Drawing;
	using System.Linq;
	using Brimeto.Sdk.Geometry;
	using Brimeto.Sdk.Interfaces;
	using Brimeto.Sdk.UI.Commands.LinestringHelpers;
	using Brimeto.Vce.Geometry;
	using Brimeto.Vce.Geometry.PolySeg;
	using Brimeto.Vce.Geometry.PolySeg.Profile;
	using Brimeto.Vce.Geometry.PolySeg.Segment;
	using Brimeto.Vce.Interfaces.Client;
	using Brimeto.Vce.Interfaces.Core;
	using Brimeto.Vce.Interfaces.Geometry;
	using Brimeto.Vce.Interfaces.SnapIn;
	using Arc = Brimeto.Vce.Geometry.PolySeg.Segment.Arc;
	using Line = Brimeto.Vce.Geometry.PolySeg.Segment.Line;

	public static partial class FilletCalculator
	{
		/// <summary>
		/// Fails unless both segments are arcs. When the centres are farther apart than the radius
		/// difference plus a.d(26), the pair passes only if picked point 1 lies inside arc2's
		/// circle and picked point 2 lies outside arc1's circle. For example, with arc1 r=5 at
		/// (0,0) and arc2 r=3 at (10,0), the centre gap 10 exceeds 2, so the picked-point test
		/// applies. Closer centre pairs skip the test and pass.
		/// </summary>
		private static Boolean IsArcPairValid(Segment first, Segment second, Point3D pickedPoint1, Point3D pickedPoint2)
		{
			if (!(first is Arc arc1))
				return false;
			if (!(second is Arc arc2))
				return false;
			if ((arc1.RadiusPoint - arc2.RadiusPoint).Length2D > Math.Abs(arc1.Radius - arc2.Radius) + global::a.d(26))
			{
				Boolean circlePoint1InsideCircle2 = (pickedPoint1 - arc2.RadiusPoint).Length2D < arc2.Radius;
				Boolean circlePoint2InsideCircle1 = (pickedPoint2 - arc1.RadiusPoint).Length2D < arc1.Radius;
				if (!circlePoint1InsideCircle2 || circlePoint2InsideCircle1)
					return false;
			}
			return true;
		}

		/// <returns>centerOrIntersectPoint, radiusPoint, radiusPoint, intersectPoint, jointSide, bool : if intersection jagged</returns>
		private static (Point3D, Point3D, Point3D, Point3D, Side, Boolean) ComputeFilletPoints(Segment first, Segment second, Point3D pickedPoint1, Point3D pickedPoint2, Double radius, Boolean alternate, Boolean positiveDirection)
		{
			// Copied to a local so the OrderBy lambdas below capture a plain local rather than the
			// parameter.
			Point3D picked1 = pickedPoint1;
			Intersections intersections = new Intersections();
			Point3D extendIntersect = Point3D.Undefined;
			Point3D centerPoint;
			Point3D tangentPoint1;
			Point3D tangentPoint2;
			Side side;

			// When there are several intersections, the one nearest the first picked point wins.
			// It stays Undefined if Intersect reports none.
			if (first.Intersect(second, false, intersections))
				extendIntersect = intersections.OrderBy(i => i.Point.Distance2D(picked1)).FirstOrDefault().Point;

			// A zero radius turns the fillet into a sharp corner, so all four returned points
			// collapse onto one location.
			if (radius == 0) // no radius case
			{
				if (!extendIntersect.IsUndefined)
					return (extendIntersect, extendIntersect, extendIntersect, extendIntersect, Side.SideOn, true);
				// Arcs with a shared centre and equal radii (within a.d(3)) lie on the same circle
				// and have no crossing. The first arc's end nearest the pick is chosen by station,
				// then the second arc's end nearest that end is used.
				if (first is Arc arc1 && second is Arc arc2 && arc1.RadiusPoint.IsDuplicate2D(arc2.RadiusPoint) && Math.Abs(arc1.Radius - arc2.Radius) < global::a.d(3))
				{
					arc1.ProjectPoint(picked1, out Double station, out _, out _);
					Point3D nearestEnd = station <= global::a.d(19) ? arc1.BeginPoint : arc1.EndPoint;
					extendIntersect = arc2.BeginPoint.Distance2D(nearestEnd) <= arc2.EndPoint.Distance2D(nearestEnd) ? arc2.BeginPoint : arc2.EndPoint;
					return (extendIntersect, extendIntersect, extendIntersect, extendIntersect, Side.SideOn, true);
				}
				// With no intersection, the zero-offset centre search supplies the corner point,
				// which may itself be Undefined.
				Point3D center = FilletCalculator.ComputeCenterPoint(first, second, picked1, pickedPoint2, 0);
				return (center, center, center, center, Side.SideOn, true);
			}

			// Only the line/arc branch forces this to false. The arc/arc solver supplies its own
			// value, and the line-second branch keeps true.
			Boolean intersectJagged = true;
			// A line as the second segment covers both line/line and arc/line pairs, because
			// centre and tangency points come from generic offsets and projections.
			if (second.Type == SegmentType.Line)
			{
				(centerPoint, tangentPoint1, tangentPoint2) = FilletCalculator.ComputeCenterAndTangentPoints(first, second, picked1, pickedPoint2, radius);
				side = FilletCalculator.GetSide(tangentPoint1, centerPoint, tangentPoint2, extendIntersect, picked1, out _);
			}
			else if (first.Type == SegmentType.Line)
			{
				intersectJagged = false;
				(centerPoint, tangentPoint1, tangentPoint2) = FilletCalculator.GetLineArcFillet(first as Line, second as Arc, picked1, pickedPoint2, radius, positiveDirection);
				side = FilletCalculator.GetSide(tangentPoint1, centerPoint, tangentPoint2, extendIntersect, picked1, out Boolean sideResolved);
				// If GetSide reports a resolved side but the segments never intersect, the side is
				// taken instead from where picked point 1 falls relative to the chord between the
				// two tangency points.
				if (sideResolved && intersections.Count == 0)
					side = Line2D.SideOfPoint(ref tangentPoint1, ref tangentPoint2, ref picked1);
			}
			else
				(centerPoint, tangentPoint1, tangentPoint2, side, intersectJagged) = FilletCalculator.GetArcArcFillet(first as Arc, second as Arc, picked1, pickedPoint2, radius, alternate, positiveDirection);

			return (centerPoint, tangentPoint1, tangentPoint2, extendIntersect, side, intersectJagged);
		}

		/// <returns>centerOrIntersectPoint</returns>
		private static Point3D ComputeCenterPoint(Segment first, Segment second, Point3D pickedPoint1, Point3D pickedPoint2, Double radius)
		{
			// Each segment is offset by the radius, with the other segment's picked point passed
			// to GetOffsetSegment. The fillet centre is where the two offsets cross, and with
			// radius 0 that is the plain corner.
			Point3D pointOnA;
			Segment offsetA;
			Segment offsetB;
			Point3D picked1 = pickedPoint1;
			FilletChamferCommonCalculator.GetOffsetSegment(first, radius, pickedPoint2, out offsetA);
			FilletChamferCommonCalculator.GetOffsetSegment(second, radius, picked1, out offsetB);
			Intersections intersections = new Intersections();
			offsetA.Intersect(offsetB, false, intersections);
			if (intersections.Count != 0)
				return intersections.OrderBy(i => i.Point.Distance2D(picked1)).FirstOrDefault().Point;
			Double station;
			Side side;
			// If the offsets do not meet and offsetB is a line, the centre becomes the midpoint
			// between the end of the first segment nearest the pick and that end's projection onto
			// the second segment. For example, an end at (0,0) projecting to (0,4) gives (0,2).
			if (offsetB.Type == SegmentType.Line)
			{
				pointOnA = first.BeginPoint.Distance2D(picked1) < first.EndPoint.Distance2D(picked1) ? first.BeginPoint : first.EndPoint;
				second.ProjectPoint(pointOnA, out station, out Point3D projectPointOnB, out side);
				return Point3D.MidPoint(pointOnA, projectPointOnB);
			}
			else if (offsetA.Type == SegmentType.Line)
			{
				// offsetB is an arc here, so the foot of the perpendicular from its centre onto
				// line offsetA is used, but only if that foot lies on the arc.
				offsetA.ProjectPoint(((Arc)offsetB).RadiusPoint, out station, out Point3D projectPointOnA, out side);
				return FilletCalculator.IsPointOnArc(offsetB as Arc, projectPointOnA) ? projectPointOnA : Point3D.Undefined;
			}
			// trying to find positions where arcs will be parallel, simplified approach
			Point3D centerPoint1 = FilletChamferCommonCalculator.GetPointOnArcToTargetPoint(offsetA as Arc, ((Arc)offsetB).RadiusPoint);
			// Each offset arc is aimed at the other's centre, and the result is kept only when
			// both points coincide. Otherwise the result is Undefined.
			Point3D centerPoint2 = FilletChamferCommonCalculator.GetPointOnArcToTargetPoint(offsetB as Arc, ((Arc)offsetA).RadiusPoint);
			return centerPoint1.IsDuplicate2D(centerPoint2) ? centerPoint1 : Point3D.Undefined;
		}

		private static (Point3D, Point3D, Point3D) ComputeCenterAndTangentPoints(Segment first, Segment second, Point3D pickedPoint1, Point3D pickedPoint2, Double radius)
		{
			// The tangency points are the projections of the centre back onto the original,
			// unoffset segments.
			var centerPoint = FilletCalculator.ComputeCenterPoint(first, second, pickedPoint1, pickedPoint2, radius);

			first.ProjectPoint(centerPoint, out _, out Point3D PointA, out _);
			second.ProjectPoint(centerPoint, out _, out Point3D PointB, out _);

			return (centerPoint, PointA, PointB);
		}

		public static Boolean ValidateMinMaxRadius(IProject project, Action<FilletChamferCommonCalculator.ValidationArgs> errorAction, FilletingArcData data)
		{
			// In whole-line mode only the existence of a fitting arc is checked, and the radius
			// range is not tested.
			if (data.ProcessEntireLine)
			{
				if (FilletCalculator.FindFilletingArc(data) == null)
				{
					errorAction?.Invoke(new FilletChamferCommonCalculator.ValidationArgs(FilletChamferCommonCalculator.ErrorType.Warning, FilletChamferCommonCalculator.CauseOfError.MinMax, StringTable.FilletChamfer_Error_CanNotComputeByEntireLine));
					return false;
				}
			}
			else
			{
				(Double minArc, Double maxArc) = FilletCalculator.ComputeMinMaxRadius(data.Entity1, data.Entity2, data.PickedPoint1, data.PickedPoint2);
				// A NaN bound, or a minimum above a.d(13), means no fillet arc can be built for
				// this pair, so a warning is raised rather than an error.
				if (Double.IsNaN(minArc) || Double.IsNaN(maxArc) || minArc > global::a.d(13))
				{
					errorAction?.Invoke(new FilletChamferCommonCalculator.ValidationArgs(FilletChamferCommonCalculator.ErrorType.Warning, FilletChamferCommonCalculator.CauseOfError.MinMax, StringTable.FilletChamfer_Error_CanNotCreateFilletArc));
					return false;
				}
				// A radius equal to either bound passes. Bounds are converted to project display
				// units only for the message text.
				if (data.Radius < minArc)
				{
					minArc = FilletChamferCommonCalculator.LinearToDisplayValue(project, minArc);
					errorAction?.Invoke(new FilletChamferCommonCalculator.ValidationArgs(FilletChamferCommonCalculator.ErrorType.Error, FilletChamferCommonCalculator.CauseOfError.MinMax, String.Format(StringTable.FilletChamfer_Error_TooSmallRadius, minArc)));
					return false;
				}
				else if (data.Radius > maxArc)
				{
					maxArc = FilletChamferCommonCalculator.LinearToDisplayValue(project, maxArc);
					errorAction?.Invoke(new FilletChamferCommonCalculator.ValidationArgs(FilletChamferCommonCalculator.ErrorType.Error, FilletChamferCommonCalculator.CauseOfError.MinMax, String.Format(StringTable.FilletChamfer_Error_TooLargeRadius, maxArc)));
					return false;
				}
			}
			return true;
		}

		public static void Highlight(IProject project, IHighlightBag bag, Color uncalcColor, Color calcedColor, FilletingArcData filletingData, Boolean showEntityHighlight, Boolean isValidData = false)
		{
			Matrix4D matrix4D = null;
			ISnapIn snapIn1 = filletingData.Entity1;
			ISnapIn snapIn2 = filletingData.Entity2;
			Point3D pickedPoint2 = filletingData.PickedPoint2;
			Segment closestSegment1;
			Segment closestSegment2;
			PolySeg polySeg1;
			PolySeg polySeg2;
			// The mode from a.cpo(3) is used for the segment pass, and the arc pass below switches
			// to a.cpo(4).
			Int32 highlightMode = global::a.cpo(3);

			if (snapIn1 != null)
				matrix4D = FilletChamferCommonCalculator.GetEntityUCSTransform(snapIn1);

			// The picked geometry is drawn when asked for, or when no fillet arc exists yet
			// because the radius is zero or no start point has been computed.
			if (showEntityHighlight || filletingData.Radius == 0 || filletingData.StartPoint.IsUndefined)
			{
				Point3D pickedPoint1 = filletingData.PickedPoint1;
				FilletChamferCommonCalculator.ComputePolysegs(snapIn1, snapIn2, ref pickedPoint1, ref pickedPoint2, out polySeg1, out polySeg2, out _, out _);
				if (filletingData.ProcessEntireLine)
				{
					if (polySeg1 != null)
					{
						Segment firstSegment = polySeg1.FirstSegment;
						while (firstSegment != null)
						{
							// In whole-line mode every segment of both polysegs is drawn, using
							// the uncalculated colour until a start point exists.
							FilletChamferCommonCalculator.HighlightSegment(bag, firstSegment, (filletingData.StartPoint.IsUndefined ? uncalcColor : calcedColor).ToArgb(), highlightMode, matrix4D);
							firstSegment = polySeg1.Next(firstSegment);
						}
					}
					if (polySeg2 != null)
					{
						Segment firstSegment = polySeg2.FirstSegment;
						while (firstSegment != null)
						{
							FilletChamferCommonCalculator.HighlightSegment(bag, firstSegment, (filletingData.StartPoint.IsUndefined ? uncalcColor : calcedColor).ToArgb(), highlightMode, matrix4D);
							firstSegment = polySeg2.Next(firstSegment);
						}
					}
				}
				else
				{
					FilletChamferCommonCalculator.GetClosestSegment(polySeg1, pickedPoint1, out closestSegment1);
					FilletChamferCommonCalculator.GetClosestSegment(polySeg2, pickedPoint2, out closestSegment2);
					// A missing entity or an existing start point selects the calculated colour
					// for that segment.
					if (closestSegment1 != null)
						FilletChamferCommonCalculator.HighlightSegment(bag, closestSegment1, ((filletingData.Entity1 == null || filletingData.StartPoint.IsUndefined == false) ? calcedColor : uncalcColor).ToArgb(), highlightMode, matrix4D);
					if (closestSegment2 != null)
						FilletChamferCommonCalculator.HighlightSegment(bag, closestSegment2, ((filletingData.Entity2 == null || filletingData.StartPoint.IsUndefined == false) ? calcedColor : uncalcColor).ToArgb(), highlightMode, matrix4D);
					// Entity-only highlighting stops here, but whole-line mode falls through to
					// the arc pass.
					if (showEntityHighlight)
						return;
				}
			}
			// Nothing more is drawn when there is no cross point and the arc data is incomplete,
			// which includes a NaN, zero or negative radius.
			if (filletingData.CrossPoint.IsUndefined && (double.IsNaN(filletingData.Radius) || filletingData.Radius <= 0 || filletingData.CenterPoint.IsUndefined || filletingData.StartPoint.IsUndefined || filletingData.EndPoint.IsUndefined))
				return;

			// The caller's calculated colour is replaced. The preview turns orange when valid and
			// red otherwise, and Validate runs without an error callback unless the caller already
			// vouched for the data.
			calcedColor = isValidData || Validate(project, null, filletingData, false) ? Color.Orange : Color.Red;
			highlightMode = global::a.cpo(4);
			if (!filletingData.CrossPoint.IsUndefined)
				FilletChamferCommonCalculator.HighlightMarker(bag, filletingData.CrossPoint, calcedColor.ToArgb(), matrix4D);
			if (filletingData.Radius > 0.0)
			{
				if (!filletingData.CenterPoint.IsUndefined)
					FilletChamferCommonCalculator.HighlightMarker(bag, filletingData.CenterPoint, calcedColor.ToArgb(), matrix4D);
				if (!filletingData.CenterPoint.IsUndefined && !filletingData.StartPoint.IsUndefined && !filletingData.EndPoint.IsUndefined)
				{
					// Start and end at the same height allow a true planar arc. Otherwise the arc
					// is drawn as a polyline so it can follow the height change.
					if (filletingData.StartPoint.Z.Equals(filletingData.EndPoint.Z))
						FilletChamferCommonCalculator.HighlightArc(bag, filletingData.CenterPoint, filletingData.Radius, filletingData.Side, filletingData.StartPoint, filletingData.EndPoint, calcedColor.ToArgb(), highlightMode, matrix4D);
					else
						FilletChamferCommonCalculator.HighlightArcPolyline(bag, filletingData.CenterPoint, filletingData.Radius, filletingData.Side, filletingData.StartPoint, filletingData.EndPoint, calcedColor.ToArgb(), highlightMode, matrix4D);
				}
			}
		}
	}
}
