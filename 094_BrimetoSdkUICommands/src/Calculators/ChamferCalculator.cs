/*
 * Computes and applies chamfers between two picked curve entities. It finds where the picked
 * segments, or the whole polysegs, cross, then places the chamfer's start and end points by one
 * distance, two distances, or a distance plus an angle, and can trim the entities into one
 * linestring that takes in a new line. DoVerb drives the work: it may convert the entities to
 * linestrings, then calls ComputeChamferingLine, which reaches the picked-segment or entire-line
 * intersection search through GetChamferingSegments and GetInterSections. Validate and its helpers
 * reuse that search, together with CalcMaxChamferDistance and CalcMaxChamferAngle, to report
 * out-of-range input through a callback, and Highlight uses Validate to choose its preview colour.
 * Lengths along curves are measured as station differences on extended clones of the polysegs
 * (GetStationDiff), and ChamferAtDistance and ChamferAtAngle turn those lengths into points.
 */
namespace Brimeto.Sdk.UI.Commands.Calculators
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;

	using Brimeto.Vce.Construction;
	using Brimeto.Vce.Geometry;
	using Brimeto.Vce.Geometry.PolySeg;
	using Brimeto.Vce.Geometry.PolySeg.Node;
	using Brimeto.Vce.Geometry.PolySeg.Segment;
	using Brimeto.Vce.Interfaces.Client;
	using Brimeto.Vce.Interfaces.SnapIn;
	using Brimeto.Vce.Interfaces.Units;
	using Brimeto.Vce.Units;
	using Brimeto.Sdk.Interfaces;

	using CadLine = Brimeto.Vce.ForeignCad.Line;
	using Line = Brimeto.Vce.Geometry.PolySeg.Segment.Line;
	using Arc = Brimeto.Vce.Geometry.PolySeg.Segment.Arc;
	using Linestring = Brimeto.Vce.Alignment.Linestring.Linestring;

	/// <summary>
	/// Holds no static fields; every method works only on its arguments, so results depend entirely
	/// on the ChamferLineData and entities passed in.
	/// </summary>
	public static class ChamferCalculator
	{
		/// <summary>
		/// Chooses how the chamfer ends are placed. OneDistance uses Distance1 on both sides,
		/// TwoDistances uses Distance1 on the first side and Distance2 on the second, and
		/// DistanceAndAngle uses Distance1 on the first side and then Angle to find the second end.
		/// </summary>
		public enum ChamferMode
		{
			OneDistance,
			TwoDistances,
			DistanceAndAngle
		}

		/// <summary>
		/// Carries the inputs of one chamfer (distances, angle, mode) and, after
		/// ComputeChamferingLine, the computed cross, start and end points held in the base class.
		/// Distances and angle are fixed at construction, so changing them means building a new
		/// instance.
		/// </summary>
		public class ChamferLineData : FilletChamferDataBase
		{
			private readonly double _distance1;
			private readonly double _distance2;
			private readonly double _angle;
			/// <summary>
			/// ComputeChamferingLine sets this to the XY midpoint of the chamfer ends, with an
			/// averaged Z, when no cross point was found; otherwise it stays Undefined.
			/// </summary>
			public Point3D AlternativeCrossPoint = Point3D.Undefined;
			private ChamferMode _mode;
			private Side _side = Side.Unspecified;
			private bool _useMidPoint;

			/// <summary>
			/// This constructor leaves Mode at its default, which is OneDistance because that is
			/// the enum's first member.
			/// </summary>
			public ChamferLineData(ISnapIn entity1, ISnapIn entity2, Point3D pickedPoint1, Point3D pickedPoint2,
				double distance1, double distance2, double angle, bool isEntireLineMode)
				: base(entity1, entity2, pickedPoint1, pickedPoint2, isEntireLineMode)
			{
				_distance1 = distance1;
				_distance2 = distance2;
				_angle = angle;
			}

			/// <summary>
			/// Same as the other constructor, but it also sets the mode; CalcMaxChamferDistance
			/// uses this form so that limitDistance can switch on the requested mode.
			/// </summary>
			public ChamferLineData(ISnapIn entity1, ISnapIn entity2, Point3D pickedPoint1, Point3D pickedPoint2,
				ChamferMode mode, double distance1, double distance2, double angle, bool isEntireLineMode)
				: base(entity1, entity2, pickedPoint1, pickedPoint2, isEntireLineMode)
			{
				_distance1 = distance1;
				_distance2 = distance2;
				_angle = angle;
				Mode = mode;
			}

			public ChamferMode Mode
			{
				get
				{
					return _mode;
				}
				set
				{
					_mode = value;
				}
			}

			public double Distance1
			{
				get { return _distance1; }
			}

			public double Distance2
			{
				get
				{
					return _distance2;
				}
			}

			public double Angle
			{
				get
				{
					return _angle;
				}
			}

			/// <summary>
			/// Starts as Side.Unspecified and is not carried over when ComputeChamferingLine
			/// rebuilds the data.
			/// </summary>
			public Side Side
			{
				get
				{
					return _side;
				}
				set
				{
					_side = value;
				}
			}

			public bool UseMidPoint
			{
				get
				{
					return _useMidPoint;
				}
				set
				{
					_useMidPoint = value;
				}
			}
		}

		/// <summary>
		/// Runs the chamfer. It returns the recomputed data with entities replaced by the trimmed
		/// result, or null when no chamfer points could be found or a trim step failed.
		/// generatedEntitySerial is 0 unless a line was created or a linestring produced; without
		/// doTrim only the chamfer line is created and the picked entities are left alone.
		/// </summary>
		public static ChamferLineData DoVerb(IProject project, IMemberManagement container,
			ChamferLineData chamferLineData, bool doTrim, out uint generatedEntitySerial)
		{
			generatedEntitySerial = 0;
			ISnapIn entity1 = chamferLineData.Entity1;
			ISnapIn entity2 = chamferLineData.Entity2;
			uint entityId1 = entity1.SerialNumber;
			uint entityId2 = entity2.SerialNumber;
			// Trimming edits the geometry in place, so the entities are first turned into
			// linestrings, and the serial numbers are refreshed because conversion can yield new
			// entities.
			if (doTrim)
			{
				// convert non linestring entities to linestring
				entity1 = FilletChamferCommonCalculator.ConvertToLinestring(project, container, entity1, false);
				// When both picks are on one entity it is converted only once, and the same object
				// is used for both sides, so the same-entity branch below still sees equal serial
				// numbers.
				ISnapIn tmpEntity2 = (entityId1 == entityId2)
					? entity1
					: FilletChamferCommonCalculator.ConvertToLinestring(project, container, entity2, false);
				entity2 = tmpEntity2;
				entityId1 = entity1.SerialNumber;
				entityId2 = entity2.SerialNumber;
			}

			// Recomputes with the possibly converted entities. The returned object replaces the
			// argument, so the caller's instance does not get the computed points.
			chamferLineData = ComputeChamferingLine(chamferLineData);
			if (chamferLineData == null ||
				chamferLineData.StartPoint.IsUndefined || chamferLineData.EndPoint.IsUndefined)
			{
				return null;
			}

			Point3D crossPoint = chamferLineData.PickedPoint1;
			Point3D crossPoint1 = chamferLineData.PickedPoint2;
			IPolyseg polysegAlongLineClosingGap = null;

			// A line is created only for a positive distance. With both distances zero the gap
			// polyseg stays null and the trim joins the entities directly at the cross point.
			if (chamferLineData.Distance1 > 0 || chamferLineData.Distance2 > 0)
			{
				CadLine newLineEnt = CreateCadLine(container, entity1, chamferLineData.StartPoint, chamferLineData.EndPoint);
				generatedEntitySerial = newLineEnt.SerialNumber;
				polysegAlongLineClosingGap = newLineEnt;
			}

			if (doTrim)
			{
				// One entity picked twice: the chamfer line is spliced into that single linestring
				// between the two picks.
				if (entity1.SerialNumber == entity2.SerialNumber)
				{
					Linestring linestring = entity1 as Linestring;
					if (FilletChamferCommonCalculator.InsertPolysegIntoLinestring(project, container,
						ref linestring,
						crossPoint, crossPoint1, chamferLineData.CrossPoint, Point3D.Undefined, // cp, p1, p2, p3
						chamferLineData.StartPoint, chamferLineData.EndPoint, // d1, d2
						polysegAlongLineClosingGap, Point3D.Undefined // ps, p4
					))
					{
						// If the insert left no linestring, the new line stands in for it, so both
						// entity slots and the reported serial refer to whatever object remains.
						ISnapIn gapEnt = linestring ?? polysegAlongLineClosingGap as ISnapIn;
						generatedEntitySerial = gapEnt.SerialNumber;
						chamferLineData.Entity1 = gapEnt;
						chamferLineData.Entity2 = gapEnt;
					}
					else
					{
						return null;
					}
				}
				else // the picks are not on same entity
				{
					var linestring1 = entity1 as Linestring;
					var linestring2 = entity2 as Linestring;
					// The second linestring's OCS is inverted when the two coordinate systems face
					// opposite ways, so the append calls below join geometry in one orientation.
					if (FilletChamferCommonCalculator.IsUcsUpsideDown(linestring1, linestring2))
					{
						linestring2.InvertOCSOfElements();
					}

					chamferLineData.Entity1 = linestring1;
					chamferLineData.Entity2 = linestring2;
					// In entire-line mode the linestrings are cut at the chamfer ends themselves;
					// otherwise the picked points tell the append which part to keep.
					if (chamferLineData.ProcessEntireLine)
					{
						// Order matters: linestring2 first receives the chamfer line, and then
						// linestring2 is appended to linestring1. Because of ||, the second append
						// is skipped once the first fails.
						if (!FilletChamferCommonCalculator.AppendPolysegToLinestring(project, container, ref linestring2,
							chamferLineData.EndPoint, chamferLineData.CrossPoint, Point3D.Undefined, chamferLineData.EndPoint, polysegAlongLineClosingGap, Point3D.Undefined) || !FilletChamferCommonCalculator.AppendPolysegToLinestring(project, container, ref linestring1,
								chamferLineData.StartPoint, chamferLineData.CrossPoint, Point3D.Undefined,
								chamferLineData.StartPoint, linestring2, Point3D.Undefined))
						{
							return null;
						}
					}
					else if (!FilletChamferCommonCalculator.AppendPolysegToLinestring(project, container, ref linestring2,
						crossPoint1, chamferLineData.CrossPoint, Point3D.Undefined, // cp, p1, p2
						chamferLineData.EndPoint, // d1
						polysegAlongLineClosingGap, Point3D.Undefined // ps, p3
					) || !FilletChamferCommonCalculator.AppendPolysegToLinestring(project, container, ref linestring1,
							crossPoint, chamferLineData.CrossPoint, Point3D.Undefined, // cp, p1, p2
							chamferLineData.StartPoint, // d1
							linestring2, Point3D.Undefined)) // ps, p3
					{
						return null;
					}

					// joined-linestring as entity1 is placed at entity1 location
					ISnapIn joinedLinestringEnt = linestring1 ?? linestring2 ?? polysegAlongLineClosingGap as ISnapIn;
					chamferLineData.Entity1 = joinedLinestringEnt;
					chamferLineData.Entity2 = joinedLinestringEnt;
					generatedEntitySerial = joinedLinestringEnt.SerialNumber;
				}
			}

			return chamferLineData;
		}


		/// <summary>
		/// Finds the cross point and picked-side polysegs, then places the start point on side 1
		/// and the end point on side 2 according to Mode. With no intersection, or with both
		/// distances zero, both ends are copies of the cross point. Z values come from the vertical
		/// polysegs, and a new ChamferLineData holding the results is returned.
		/// </summary>
		public static ChamferLineData ComputeChamferingLine(ChamferLineData chamferLineData)
		{
			Point3D crossPoint;
			Segment hOrVpoly1Segment;
			PolySeg pickedSide1LineSegments, vOghpoly1;
			Point3D pickedPoint1;
			Segment hpoly2Segment;
			PolySeg pickedSide2LineSegments, vOghpoly2;
			Point3D pickedPoint2;
			bool isFound = GetChamferingSegments(chamferLineData, out crossPoint, out hOrVpoly1Segment, out pickedSide1LineSegments, out vOghpoly1,
				out pickedPoint1, out hpoly2Segment, out pickedSide2LineSegments, out vOghpoly2, out pickedPoint2);

			// calc chamfering line
			Point3D tmpStartPoint = new Point3D(crossPoint);
			Point3D tmpEndPoint = new Point3D(crossPoint);
			ChamferMode mode = chamferLineData.Mode;
			// When isFound is false, start and end remain copies of crossPoint, which is Undefined
			// in that case, and DoVerb then returns null.
			if (isFound)
			{
				if (chamferLineData.Distance1 > 0 || chamferLineData.Distance2 > 0)
				{
					switch (mode)
					{
						case ChamferMode.OneDistance:
							// OneDistance measures Distance1 along both sides. For example, a
							// distance of 2 on two perpendicular lines puts each end 2 units from
							// the corner.
							tmpStartPoint = ChamferAtDistance(pickedSide1LineSegments, crossPoint, pickedPoint1, chamferLineData.Distance1);
							tmpEndPoint = ChamferAtDistance(pickedSide2LineSegments, crossPoint, pickedPoint2, chamferLineData.Distance1);
							break;
						case ChamferMode.TwoDistances:
							tmpStartPoint = ChamferAtDistance(pickedSide1LineSegments, crossPoint, pickedPoint1, chamferLineData.Distance1);
							tmpEndPoint = ChamferAtDistance(pickedSide2LineSegments, crossPoint, pickedPoint2, chamferLineData.Distance2);
							break;
						case ChamferMode.DistanceAndAngle:
							tmpStartPoint = ChamferAtDistance(pickedSide1LineSegments, crossPoint, pickedPoint1, chamferLineData.Distance1);
							// In entire-line mode the angle is applied against the side-1 segment
							// that holds the new start point and is searched over all of hpoly2;
							// in picked mode only the picked second segment, extended at both ends
							// (mode 3), is used.
							if (chamferLineData.ProcessEntireLine)
							{
								Segment closestSegment;
								FilletChamferCommonCalculator.GetClosestSegment(pickedSide1LineSegments, tmpStartPoint, out closestSegment);
								ChamferAtAngle(chamferLineData.Angle, tmpStartPoint, crossPoint, closestSegment, pickedSide1LineSegments, pickedSide2LineSegments,
									pickedPoint2, out tmpEndPoint);
							}
							else
							{
								ChamferAtAngle(chamferLineData.Angle, tmpStartPoint, crossPoint, hpoly2Segment, pickedPoint2, out tmpEndPoint, 3);
							}

							break;
						default:
							tmpStartPoint = crossPoint;
							tmpEndPoint = crossPoint;
							break;
					}
				}
				else
				{
					tmpStartPoint = crossPoint;
					tmpEndPoint = crossPoint;
				}
			}

			Point3D alternativeCrossPoint = Point3D.Undefined;
			// Without a cross point, for instance with parallel segments, the XY midpoint of the
			// chamfer ends serves as a substitute marker.
			if (crossPoint.IsUndefined)
			{
				alternativeCrossPoint = new Point3D((tmpStartPoint.X + tmpEndPoint.X) / 2, (tmpStartPoint.Y + tmpEndPoint.Y) / 2);
			}

			// set Z values
			FilletChamferCommonCalculator.SetZValueWithHVPolysegs(pickedSide1LineSegments, vOghpoly1, hOrVpoly1Segment, ref tmpStartPoint);
			FilletChamferCommonCalculator.SetZValueWithHVPolysegs(pickedSide2LineSegments, vOghpoly2, hpoly2Segment, ref tmpEndPoint);
			// replace invalid Z values with sensible values
			if (!crossPoint.IsUndefined)
			{
				crossPoint.Z = (tmpStartPoint.Z + tmpEndPoint.Z) / 2;
			}

			if (!alternativeCrossPoint.IsUndefined)
			{
				alternativeCrossPoint.Z = (tmpStartPoint.Z + tmpEndPoint.Z) / 2;
			}

			// set data
			chamferLineData = new ChamferLineData(chamferLineData.Entity1, chamferLineData.Entity2, pickedPoint1, pickedPoint2,
				chamferLineData.Distance1, chamferLineData.Distance2, chamferLineData.Angle, chamferLineData.ProcessEntireLine);
			// Mode is set explicitly because the constructor used above leaves it at OneDistance;
			// Side and UseMidPoint are not copied and keep their defaults.
			chamferLineData.Mode = mode;
			chamferLineData.CrossPoint = crossPoint;
			chamferLineData.AlternativeCrossPoint = alternativeCrossPoint;
			chamferLineData.StartPoint = tmpStartPoint;
			chamferLineData.EndPoint = tmpEndPoint;
			return chamferLineData;
		}

		/// <summary>
		/// Reports only whether the two entities have a usable intersection near the picks,
		/// discarding the segment and point outputs.
		/// </summary>
		public static bool GetInterSections(ISnapIn entity1, ISnapIn entity2, Point3D pick1, Point3D pick2,
			bool isProcessEntireLine)
		{
			Point3D crossPoint;
			Segment selectedSegment1;
			PolySeg pickedSide1LineSegments, hpoly1;
			Point3D pickedPoint1;
			Segment selectedSegment2;
			PolySeg hpolySeg2, pickedSide2LineSegments;
			Point3D pickedPoint2;

			return GetInterSections(entity1, entity2, pick1, pick2, isProcessEntireLine, out crossPoint,
				out selectedSegment1, out pickedSide1LineSegments, out hpoly1,
				out pickedPoint1, out selectedSegment2, out pickedSide2LineSegments, out hpolySeg2, out pickedPoint2);
		}

		/// <summary>
		/// Unpacks the entities, picks and entire-line flag from the data for GetInterSections.
		/// </summary>
		private static bool GetChamferingSegments(ChamferLineData chamferLineData, out Point3D crossPoint,
			out Segment hOrVpoly1Segment, out PolySeg pickedSide1LineSegments, out PolySeg vOghpoly1,
			out Point3D pickedPoint1, out Segment hpoly2Segment, out PolySeg pickedSide2LineSegments,
			out PolySeg vOghpoly2, out Point3D pickedPoint2)
		{
			ISnapIn entity1 = chamferLineData.Entity1;
			ISnapIn entity2 = chamferLineData.Entity2;
			Point3D pick1 = chamferLineData.PickedPoint1;
			Point3D pick2 = chamferLineData.PickedPoint2;
			return GetInterSections(entity1, entity2, pick1, pick2, chamferLineData.ProcessEntireLine, out crossPoint,
				out hOrVpoly1Segment, out pickedSide1LineSegments, out vOghpoly1,
				out pickedPoint1, out hpoly2Segment, out pickedSide2LineSegments,
				out vOghpoly2, out pickedPoint2);
		}

		/// <summary>
		/// Entire-line mode searches all segments of both polysegs, including prolongations of
		/// their end segments; otherwise only the two segments nearest the picks are intersected.
		/// </summary>
		private static bool GetInterSections(ISnapIn entity1, ISnapIn entity2, Point3D pick1, Point3D pick2,
			bool isProcessEntireLine, out Point3D crossPoint, out Segment selectedSegment1, out PolySeg hpoly1,
			out PolySeg vpoly1, out Point3D pickedPoint1, out Segment selectedSegment2, out PolySeg hpoly2,
			out PolySeg vpoly2, out Point3D pickedPoint2)
		{
			if (isProcessEntireLine)
			{
				return GetEntireLinesInterSections(entity1, entity2, pick1, pick2, out crossPoint, out selectedSegment1,
					out hpoly1, out vpoly1, out pickedPoint1, out selectedSegment2, out hpoly2, out vpoly2, out pickedPoint2);
			}

			return GetPickedSegmentsInterSections(entity1, entity2, pick1, pick2, out crossPoint, out selectedSegment1,
				out hpoly1, out vpoly1, out pickedPoint1, out selectedSegment2, out hpoly2, out vpoly2, out pickedPoint2);
		}

		/// <summary>
		/// Picks, among all intersections, the one nearest to a pick measured along the curves. It
		/// returns Undefined and null segments when the list is empty.
		/// </summary>
		private static Point3D GetCrossPoint(Intersections intersections, Point3D pickedPoint1, Point3D pickedPoint2,
			PolySeg pickedSide1LineSegments, PolySeg pickedSide2LineSegments, out Segment selectedSegment1,
			out Segment selectedSegment2)
		{
			if (intersections.Count <= 0)
			{
				selectedSegment1 = null;
				selectedSegment2 = null;
				return Point3D.Undefined;
			}

			// Each intersection is scored twice, once as the station distance from pick 1 along
			// side 1 and once from pick 2 along side 2, so whichever pick is closest decides.
			var distanceFromPick = new List<(Point3D, double, Segment, Segment)>();
			foreach (Intersection tt in intersections)
			{
				distanceFromPick.Add((tt.Point,
					Math.Abs(GetStationDiff(pickedSide1LineSegments, tt.Point, pickedPoint1, true,
						FilletChamferCommonCalculator.CrossLinesDetectToleranceDeg)),
					tt.Segment1, tt.Segment2));
				distanceFromPick.Add((tt.Point,
					Math.Abs(GetStationDiff(pickedSide2LineSegments, tt.Point, pickedPoint2, true,
						FilletChamferCommonCalculator.CrossLinesDetectToleranceDeg)),
					tt.Segment1, tt.Segment2));
			}

			// The lowest score wins; OrderBy is stable, so on a tie the earlier intersection is
			// kept.
			var selectedCrossPoint = distanceFromPick.OrderBy(tt => tt.Item2).First();

			selectedSegment2 = selectedCrossPoint.Item4;
			selectedSegment1 = selectedCrossPoint.Item3;
			return selectedCrossPoint.Item1;
		}

		/// <summary>
		/// For a full-circle polyseg crossed at a and b, rebuilds it as arcs split at those points
		/// so that stationing starts at a crossing rather than at the circle's own start node.
		/// Non-circle input, or a case where no split piece survives, returns the plain clone.
		/// </summary>
		private static PolySeg OffsetPolySegBelongsLine(PolySeg poly, Point3D a, Point3D b)
		{
			PolySeg clonePoly = poly.Clone() as PolySeg;
			if (!FilletChamferCommonCalculator.IsCirclePolyseg(poly))
			{
				return clonePoly;
			}

			List<Point3D> pts = new List<Point3D> { a, b };
			Point3D startPoint = clonePoly.FirstNode.Point;
			// For each point, Break yields a remainder segment; pieces touching the circle's
			// original start point are dropped, so the result is made only of arcs bounded by the
			// crossing points.
			Func<PolySeg, PolySeg> collectSegments = source =>
			{
				PolySeg result = new PolySeg();
				foreach (Point3D pt in pts)
				{
					Segment remainder;
					source.Break(pt, true, out remainder, out _);
					if (!remainder.BeginPoint.Equals(startPoint) && !remainder.EndPoint.Equals(startPoint))
					{
						result.Add(remainder);
					}
				}

				return result;
			};

			PolySeg arcPoly = collectSegments(clonePoly);
			// When nothing survives in the current direction, the clone is reversed and the split
			// is tried again.
			if (arcPoly.FirstNode == null)
			{
				clonePoly.Reverse();
				arcPoly = collectSegments(clonePoly);
			}

			if (arcPoly.FirstNode == null)
			{
				return clonePoly;
			}

			// An arc built from the last arc's end point, centre and begin point, on the same
			// side, is appended so the rebuilt polyseg goes all the way round.
			Arc lastArc = arcPoly.LastSegment as Arc;
			arcPoly.Add(new Arc(lastArc.EndPoint, lastArc.RadiusPoint, lastArc.BeginPoint, lastArc.Side));
			arcPoly.ComputeStationing();
			return arcPoly;
		}

		/// <summary>
		/// Picked-segment search. It finds the segment nearest each pick, projects the picks onto
		/// them, and intersects just those two segments. Outputs are the cloned horizontal and
		/// vertical polysegs, the projected picks and the cross point; it returns false, leaving
		/// crossPoint Undefined, when the segments do not meet.
		/// </summary>
		private static bool GetPickedSegmentsInterSections(ISnapIn entity1, ISnapIn entity2, Point3D pick1, Point3D pick2,
			out Point3D crossPoint, out Segment selectedSegment1, out PolySeg hpoly1, out PolySeg vpoly1,
			out Point3D pickedPoint1, out Segment selectedSegment2, out PolySeg hpoly2, out PolySeg vpoly2,
			out Point3D pickedPoint2)
		{
			Intersections intersections = new Intersections();
			crossPoint = Point3D.Undefined;
			pickedPoint1 = pick1;
			pickedPoint2 = pick2;
			FilletChamferCommonCalculator.ComputePolysegs(entity1, entity2, ref pickedPoint1, ref pickedPoint2,
				out hpoly1, out hpoly2, out vpoly1, out vpoly2);
			hpoly1 = hpoly1.Clone() as PolySeg;
			hpoly2 = hpoly2.Clone() as PolySeg;
			vpoly1 = vpoly1?.Clone() as PolySeg;
			vpoly2 = vpoly2?.Clone() as PolySeg;

			PolySeg poly1 = hpoly1.Clone() as PolySeg;
			PolySeg poly2 = hpoly2.Clone() as PolySeg;
			// A full circle has no meaningful ends, so when it meets the other curve in exactly
			// two points it is rebuilt to start at those points before stationing.
			if (FilletChamferCommonCalculator.IsCirclePolyseg(poly1) || FilletChamferCommonCalculator.IsCirclePolyseg(poly2))
			{
				Intersections circleIntersections = new Intersections();
				poly1.Intersect(poly2, circleIntersections);
				if (circleIntersections.Count == 2)
				{
					if (FilletChamferCommonCalculator.IsCirclePolyseg(poly1))
					{
						hpoly1 = OffsetPolySegBelongsLine(poly1, circleIntersections[0].Point, circleIntersections[1].Point);
					}

					if (FilletChamferCommonCalculator.IsCirclePolyseg(poly2))
					{
						hpoly2 = OffsetPolySegBelongsLine(poly2, circleIntersections[0].Point, circleIntersections[1].Point);
					}
				}
			}

			FilletChamferCommonCalculator.GetClosestSegment(hpoly1, pickedPoint1, out selectedSegment1);
			Arc arc1 = selectedSegment1 as Arc;
			// An arc on the right side is handled by reversing the polyseg, with its vertical
			// partner kept in step, and picking the nearest segment again from the reversed copy.
			if (arc1 != null && arc1.Side == Side.Right)
			{
				hpoly1.Reverse();
				vpoly1?.Reverse();
				FilletChamferCommonCalculator.GetClosestSegment(hpoly1, pickedPoint1, out selectedSegment1);
			}

			FilletChamferCommonCalculator.GetClosestSegment(hpoly2, pickedPoint2, out selectedSegment2);
			Arc arc2 = selectedSegment2 as Arc;
			if (arc2 != null && arc2.Side == Side.Right)
			{
				hpoly2.Reverse();
				vpoly2?.Reverse();
				FilletChamferCommonCalculator.GetClosestSegment(hpoly2, pickedPoint2, out selectedSegment2);
			}

			// Later station and angle calculations rely on the picks lying exactly on the selected
			// segments.
			selectedSegment1.ProjectPoint(pickedPoint1, out _, out Point3D projectedPoint1, out _);
			selectedSegment2.ProjectPoint(pickedPoint2, out _, out Point3D projectedPoint2, out _);
			pickedPoint1 = projectedPoint1;
			pickedPoint2 = projectedPoint2;
			selectedSegment1.Intersect(selectedSegment2, true, intersections);
			if (intersections.Count == 0)
			{
				return false;
			}

			// The segment outputs of GetCrossPoint are discarded here because the selected
			// segments are already known.
			crossPoint = GetCrossPoint(intersections, pickedPoint1, pickedPoint2, new PolySeg(selectedSegment1),
				new PolySeg(selectedSegment2), out _, out _);
			return true;
		}

		/// <summary>
		/// Entire-line search. It collects intersections between the whole polysegs, plus filtered
		/// intersections of each polyseg's end segments with the other's end and inner segments, so
		/// that prolonging an end can reach the other curve. The crossing nearest the picks is
		/// chosen, and segments and projected picks are filled in from it; it returns false with
		/// null segments when nothing is found.
		/// </summary>
		private static bool GetEntireLinesInterSections(ISnapIn entity1, ISnapIn entity2, Point3D pick1, Point3D pick2,
			out Point3D crossPoint, out Segment selectedSegment1, out PolySeg hpoly1, out PolySeg vpoly1,
			out Point3D pickedPoint1, out Segment selectedSegment2, out PolySeg hpoly2, out PolySeg vpoly2,
			out Point3D pickedPoint2)
		{
			pickedPoint1 = pick1;
			pickedPoint2 = pick2;
			crossPoint = Point3D.Undefined;
			FilletChamferCommonCalculator.ComputePolysegs(entity1, entity2, ref pickedPoint1, ref pickedPoint2,
				out hpoly1, out hpoly2, out vpoly1, out vpoly2);
			hpoly1 = hpoly1.Clone() as PolySeg;
			hpoly2 = hpoly2.Clone() as PolySeg;
			vpoly1 = vpoly1?.Clone() as PolySeg;
			vpoly2 = vpoly2?.Clone() as PolySeg;

			Intersections intersections = new Intersections();
			// These polyseg-wide intersections get no Segment1/Segment2 set by this lambda. When the
			// nearest-pick choice returns one of them, the segments are looked up from the cross point.
			hpoly1.Intersect(hpoly2, true, intersections);

			// Adds at most one intersection per segment pair. Only hits that pass isValid on the
			// two segment parameters count, and among several the one with the smallest T1 is
			// kept. The segments are stored on the intersection so GetCrossPoint can return them.
			Action<Segment, Segment, Func<double, double, bool>> selectedIntersects = (seg1, seg2, isValid) =>
			{
				Intersections found = new Intersections();
				seg1.Intersect(seg2, true, found);
				if (found.Count == 0)
				{
					return;
				}

				foreach (Intersection intersection in found)
				{
					intersection.Segment1 = seg1;
					intersection.Segment2 = seg2;
				}

				Intersections validIntersections = new Intersections();
				foreach (Intersection intersection in found)
				{
					if (isValid(intersection.T1, intersection.T2))
					{
						validIntersections.Add(intersection);
					}
				}

				if (validIntersections.Count == 1)
				{
					intersections.Add(validIntersections[0]);
					return;
				}

				if (validIntersections.Count >= 2)
				{
					intersections.Add(validIntersections.OrderBy(x => x.T1).First());
				}
			};

			// reversedPoly.LastSegment is the first segment of the original, run backwards, so
			// both ends of each polyseg are tested with their own outward direction.
			PolySeg reversedPoly1 = hpoly1.Clone() as PolySeg;
			PolySeg reversedPoly2 = hpoly2.Clone() as PolySeg;
			reversedPoly1.Reverse();
			reversedPoly2.Reverse();
			Segment reversedFirstSegment1 = reversedPoly1.LastSegment;
			Segment lastSegment1 = hpoly1.LastSegment;
			Segment reversedFirstSegment2 = reversedPoly2.LastSegment;
			Segment lastSegment2 = hpoly2.LastSegment;

			// End-to-end pairs accept any non-negative parameters, which allows intersections on
			// the prolongation past the end of either segment.
			selectedIntersects(reversedFirstSegment1, reversedFirstSegment2, (n, m) => n >= 0 && m >= 0);
			selectedIntersects(reversedFirstSegment1, lastSegment2, (n, m) => n >= 0 && m >= 0);
			selectedIntersects(lastSegment1, reversedFirstSegment2, (n, m) => n >= 0 && m >= 0);
			selectedIntersects(lastSegment1, lastSegment2, (n, m) => n >= 0 && m >= 0);

			// Walks the nodes between the first and last node, building each segment and skipping
			// the first and last segments already tested above.
			Action<Segment, PolySeg, Func<double, double, bool>> intersectInnerSegments = (segment, poly, isValid) =>
			{
				Node node = poly.FirstNode;
				while (node != poly.LastNode)
				{
					Segment innerSegment = PolySeg.CreateSegment(node);
					if (!innerSegment.Equals(poly.FirstSegment) && !innerSegment.Equals(poly.LastSegment))
					{
						selectedIntersects(segment, innerSegment, isValid);
					}

					node = node.Next;
				}
			};

			// Against inner segments the hit must lie within the inner segment (0 to 1) and
			// strictly ahead on the end segment (T1 > 0).
			intersectInnerSegments(reversedFirstSegment1, hpoly2, (n, m) => n > 0 && m >= 0 && m <= 1);
			intersectInnerSegments(lastSegment1, hpoly2, (n, m) => n > 0 && m >= 0 && m <= 1);
			intersectInnerSegments(reversedFirstSegment2, hpoly1, (n, m) => n > 0 && m >= 0 && m <= 1);
			intersectInnerSegments(lastSegment2, hpoly1, (n, m) => n > 0 && m >= 0 && m <= 1);

			if (intersections.Count > 0)
			{
				crossPoint = GetCrossPoint(intersections, pickedPoint1, pickedPoint2, hpoly1, hpoly2,
					out selectedSegment1, out selectedSegment2);
				// A winning intersection from the polyseg-wide pass carries no segments, so the
				// segment closest to the cross point is used instead.
				if (selectedSegment1 == null)
				{
					FilletChamferCommonCalculator.GetClosestSegment(hpoly1, crossPoint, out selectedSegment1);
				}

				if (selectedSegment2 == null)
				{
					FilletChamferCommonCalculator.GetClosestSegment(hpoly2, crossPoint, out selectedSegment2);
				}

				ProjectPickedPoints(selectedSegment1, selectedSegment2, ref pickedPoint1, ref pickedPoint2);
				return true;
			}

			selectedSegment1 = null;
			selectedSegment2 = null;
			return false;
		}

		/// <summary>
		/// Replaces each pick by its projection onto the given segment.
		/// </summary>
		private static void ProjectPickedPoints(Segment segment1, Segment segment2, ref Point3D pickedPoint1,
			ref Point3D pickedPoint2)
		{
			Point3D projectedPoint1;
			Point3D projectedPoint2;
			segment1.ProjectPoint(pickedPoint1, out _, out projectedPoint1, out _);
			segment2.ProjectPoint(pickedPoint2, out _, out projectedPoint2, out _);
			pickedPoint1 = projectedPoint1;
			pickedPoint2 = projectedPoint2;
		}

		/// <summary>
		/// Adds angleOnRight when point lies right of the directed line linePoint1→linePoint2,
		/// otherwise adds angleOtherwise.
		/// </summary>
		private static void AddAngleBySide(ref double angle, double angleOnRight, double angleOtherwise,
			Point3D linePoint1, Point3D linePoint2, Point3D point)
		{
			if (Line2D.SideOfPoint(ref linePoint1, ref linePoint2, ref point) == Side.Right)
			{
				angle = angle + angleOnRight;
				return;
			}

			angle = angle + angleOtherwise;
		}

		/// <summary>
		/// Builds a ray from lineStartPoint, turned by angle from the direction toward crossPoint,
		/// and intersects it with targetSegment. It returns the hit nearest crossPoint and true.
		/// extendMode controls which ends of the target are prolonged: 1 the start, 2 the end, 3
		/// both, anything else neither.
		/// </summary>
		private static bool ChamferAtAngle(double angle, Point3D lineStartPoint, Point3D crossPoint, Segment targetSegment,
			Point3D pick, out Point3D endPoint, int extendMode = 3)
		{
			endPoint = Point3D.Undefined;
			Vector3D direction = crossPoint - lineStartPoint;
			double lineAngle = direction.Angle;
			// The turn goes toward the pick's side: +angle when the pick is right of start→cross,
			// -angle otherwise. For example, a direction of 0 rad and angle 0.5 becomes 0.5 when
			// the pick is on the right.
			AddAngleBySide(ref lineAngle, angle, -angle, lineStartPoint, crossPoint, pick);
			direction.Angle = lineAngle;
			PolySeg chamferLine = new PolySeg(new Line(lineStartPoint, direction));
			// The chamfer line is a single segment, so it is prolonged past its end to make sure
			// it can reach the target.
			chamferLine.ExtendEnd(true, false, FilletChamferCommonCalculator.CrossLinesDetectToleranceDeg, false);
			chamferLine.ComputeStationing();
			Intersections intersections = new Intersections();
			PolySeg targetPoly = new PolySeg(targetSegment);
			if (extendMode == 1)
			{
				targetPoly.ExtendStart(true, false, FilletChamferCommonCalculator.CrossLinesDetectToleranceDeg, true);
			}
			else if (extendMode == 2)
			{
				targetPoly.ExtendEnd(true, false, FilletChamferCommonCalculator.CrossLinesDetectToleranceDeg, true);
			}
			else if (extendMode == 3)
			{
				targetPoly.Extend(FilletChamferCommonCalculator.CrossLinesDetectToleranceDeg, true);
			}

			if (chamferLine.Intersect(targetPoly, true, intersections))
			{
				endPoint = intersections.OrderBy(t => crossPoint.Distance2D(t.Point)).FirstOrDefault().Point;
				return true;
			}

			// Without a hit, endPoint is still set to the point at the target segment's 2D length
			// along the ray, but false is returned, so callers that check the result ignore that
			// point.
			chamferLine.FindPointFromStation(targetSegment.Length2D, out endPoint);
			return false;
		}

		/// <summary>
		/// Entire-line form of the angle chamfer: tries the ray against every segment of hpoly2 on
		/// the pick's side of the cross point and keeps the candidate closest to the cross point
		/// along hpoly2. It returns false with Undefined when no segment is hit.
		/// </summary>
		private static bool ChamferAtAngle(double angle, Point3D lineStartPoint, Point3D crossPoint, Segment segment,
			PolySeg pickedSide1LineSegments, PolySeg hpoly2, Point3D pick, out Point3D endPoint)
		{
			Point3D newCrossPoint = crossPoint;
			Vector3D chamferVector = lineStartPoint - crossPoint;
			// If the straight distance from the start point to the cross point differs from the
			// station distance along side 1, the start segment is prolonged to hpoly2, and the
			// crossing nearest the old cross point along hpoly2 is used as the ray's reference.
			if (segment is Line && chamferVector.Length != Math.Abs(GetStationDiff(pickedSide1LineSegments, crossPoint,
				lineStartPoint, false, FilletChamferCommonCalculator.CrossLinesDetectToleranceDeg)))
			{
				Intersections intersections = new Intersections();
				PolySeg extendedPoly = new PolySeg(segment);
				extendedPoly.Extend(FilletChamferCommonCalculator.CrossLinesDetectToleranceDeg, true);
				extendedPoly.Intersect(hpoly2, true, intersections);
				if (intersections.Count > 0)
				{
					newCrossPoint = intersections.OrderBy(t => Math.Abs(GetStationDiff(hpoly2, crossPoint, t.Point, false,
						FilletChamferCommonCalculator.CrossLinesDetectToleranceDeg))).First().Point;
				}
			}

			List<Point3D> endPoints = new List<Point3D>();
			for (Node node = hpoly2.FirstNode; node != hpoly2.LastNode; node = node.Next)
			{
				Segment seg2 = PolySeg.CreateSegment(node);
				// A segment is skipped only when both its ends lie on the opposite side of the
				// cross point from the pick, judged by the signs of their station differences.
				if (GetStationDiff(hpoly2, crossPoint, pick, false, FilletChamferCommonCalculator.CrossLinesDetectToleranceDeg) *
					GetStationDiff(hpoly2, crossPoint, seg2.BeginPoint, false, FilletChamferCommonCalculator.CrossLinesDetectToleranceDeg) < 0 &&
					GetStationDiff(hpoly2, crossPoint, pick, false, FilletChamferCommonCalculator.CrossLinesDetectToleranceDeg) *
					GetStationDiff(hpoly2, crossPoint, seg2.EndPoint, false, FilletChamferCommonCalculator.CrossLinesDetectToleranceDeg) < 0)
				{
					continue;
				}

				int extendMode;
				// Only outer ends are prolonged: the first segment at its start, the last at its
				// end, and a lone segment at both; inner segments are not extended.
				if (node == hpoly2.FirstNode)
				{
					extendMode = node.Next == hpoly2.LastNode ? 3 : 1;
				}
				else if (node.Next == hpoly2.LastNode)
				{
					extendMode = 2;
				}
				else
				{
					extendMode = 0;
				}

				if (ChamferAtAngle(angle, lineStartPoint, newCrossPoint, seg2, pick, out Point3D segmentEndPoint, extendMode))
				{
					endPoints.Add(segmentEndPoint);
				}
			}

			if (endPoints.Count > 0)
			{
				// Reverses a copy of hpoly2 before the final station comparison.
				PolySeg reversedHpoly2 = hpoly2.Clone() as PolySeg;
				reversedHpoly2.Reverse();
				// The candidates are ranked by absolute station distance from the cross point,
				// measured on a reversed copy of hpoly2.
				endPoint = endPoints.OrderBy(p => Math.Abs(GetStationDiff(reversedHpoly2, crossPoint, p, false,
					FilletChamferCommonCalculator.CrossLinesDetectToleranceDeg))).First();
				return true;
			}

			endPoint = Point3D.Undefined;
			return false;
		}

		/// <summary>
		/// Returns the tangent point on the arc's circle as seen from fromPoint, choosing the one
		/// on the same side of fromPoint→crossPoint as the pick. It returns Undefined when
		/// fromPoint is on or inside the circle.
		/// </summary>
		private static Point3D GetTangentPoint(Point3D fromPoint, Arc arc, Point3D crossPoint, Point3D pick)
		{
			Point3D tangentPoint = Point3D.Undefined;
			Intersections tangents = GetTangentIntersections(fromPoint, arc);
			if (tangents.Count == 2)
			{
				tangentPoint = Line2D.SideOfPoint(ref fromPoint, ref crossPoint, ref pick) ==
					Line2D.SideOfPoint(ref fromPoint, ref crossPoint, ref tangents[0].Point)
					? tangents[0].Point
					: tangents[1].Point;
			}
			else if (tangents.Count == 1)
			{
				tangentPoint = tangents[0].Point;
			}

			return tangentPoint;
		}

		/// <summary>
		/// The tangent points lie tangentLength = sqrt(d² − r²) from fromPoint, so they are found
		/// by intersecting the arc with an arc built from the points tangentLength away from
		/// fromPoint along the centre line. For example, d 5 and r 3 give a tangent length of 4.
		/// </summary>
		private static Intersections GetTangentIntersections(Point3D fromPoint, Arc arc)
		{
			Intersections result = new Intersections();
			// A point on or inside the circle has no tangent, and an empty result is returned.
			if (fromPoint.Distance2D(arc.RadiusPoint) <= arc.Radius)
			{
				return result;
			}

			double tangentLength = Math.Sqrt(fromPoint.Distance2D(arc.RadiusPoint) * fromPoint.Distance2D(arc.RadiusPoint) -
				arc.Radius * arc.Radius);
			Point3D tangentStart = ChamferAtDistance(new PolySeg(new Line(arc.RadiusPoint, fromPoint)), fromPoint,
				arc.RadiusPoint, tangentLength);
			Point3D tangentEnd = ChamferAtDistance(new PolySeg(new Line(arc.RadiusPoint, fromPoint)), fromPoint,
				arc.RadiusPoint, -tangentLength);
			Arc tangentCircle = new Arc(tangentStart, tangentEnd, tangentLength);
			arc.Intersect(tangentCircle, true, result);
			return result;
		}

		/// <summary>
		/// Returns true when it finds a problem and false when all checks pass, stopping at the
		/// first failure. Errors go to errorAction if it is not null; the entity checks report
		/// through their own calls. The order is entities, the pair, the intersection, the plain
		/// distance checks, and then the checks against geometry limits, which are skipped when
		/// validateWithEntity is false.
		/// </summary>
		public static bool Validate(IProject project, Action<FilletChamferCommonCalculator.ValidationArgs> errorAction,
			ChamferLineData chamferLineData, bool validateWithEntity = true)
		{
			if (!FilletChamferCommonCalculator.ValidateEntity(project, chamferLineData.Entity1, chamferLineData.PickedPoint1,
				FilletChamferCommonCalculator.CauseOfError.Entity1, errorAction, false, chamferLineData.ProcessEntireLine))
			{
				return true;
			}

			if (!FilletChamferCommonCalculator.ValidateEntity(project, chamferLineData.Entity2, chamferLineData.PickedPoint2,
				FilletChamferCommonCalculator.CauseOfError.Entity2, errorAction, false, chamferLineData.ProcessEntireLine))
			{
				return true;
			}

			if (!FilletChamferCommonCalculator.ValidateEntities(errorAction, chamferLineData.Entity1, chamferLineData.Entity2,
				chamferLineData.PickedPoint1, chamferLineData.PickedPoint2, chamferLineData.ProcessEntireLine))
			{
				return true;
			}

			if (!GetChamferingSegments(chamferLineData, out _, out _, out _, out _, out _, out _, out _, out _, out _))
			{
				errorAction?.Invoke(new FilletChamferCommonCalculator.ValidationArgs(
					FilletChamferCommonCalculator.ErrorType.TargetLinesDoNotIntersect,
					FilletChamferCommonCalculator.CauseOfError.Entity2,
					StringTable.FilletChamfer_Error_TargetLinesDoNotIntersect));
				return true;
			}

			switch (chamferLineData.Mode)
			{
				case ChamferMode.OneDistance:
					if (ValidateDistance(chamferLineData.Distance1, FilletChamferCommonCalculator.CauseOfError.Distance1, errorAction))
					{
						return true;
					}

					if (validateWithEntity && ValidateDistanceWithEntity(project, chamferLineData,
						FilletChamferCommonCalculator.CauseOfError.Distance1, errorAction))
					{
						return true;
					}

					break;
				case ChamferMode.TwoDistances:
					if (ValidateDistance(chamferLineData.Distance1, FilletChamferCommonCalculator.CauseOfError.Distance1, errorAction) ||
						ValidateDistance(chamferLineData.Distance2, FilletChamferCommonCalculator.CauseOfError.Distance2, errorAction))
					{
						return true;
					}

					if (validateWithEntity &&
						(ValidateDistanceWithEntity(project, chamferLineData, FilletChamferCommonCalculator.CauseOfError.Distance1, errorAction) ||
						 ValidateDistanceWithEntity(project, chamferLineData, FilletChamferCommonCalculator.CauseOfError.Distance2, errorAction)))
					{
						return true;
					}

					break;
				case ChamferMode.DistanceAndAngle:
					if (ValidateDistance(chamferLineData.Distance1, FilletChamferCommonCalculator.CauseOfError.Distance1, errorAction))
					{
						return true;
					}

					if (validateWithEntity &&
						(ValidateDistanceWithEntity(project, chamferLineData, FilletChamferCommonCalculator.CauseOfError.Distance1, errorAction) ||
						 ValidateAngleWithEntity(project, chamferLineData, errorAction)))
					{
						return true;
					}

					break;
			}

			return false;
		}

		/// <summary>
		/// Returns true and reports when the distance is NaN or negative. Zero passes, and it then
		/// means the entities meet at the cross point.
		/// </summary>
		public static bool ValidateDistance(double distance, FilletChamferCommonCalculator.CauseOfError causeOfError,
			Action<FilletChamferCommonCalculator.ValidationArgs> errorAction)
		{
			if (double.IsNaN(distance))
			{
				errorAction?.Invoke(new FilletChamferCommonCalculator.ValidationArgs(
					FilletChamferCommonCalculator.ErrorType.InvalidDistance, causeOfError,
					StringTable.FilletChamfer_Error_InvalidDistance));
				return true;
			}

			if (distance < 0)
			{
				errorAction?.Invoke(new FilletChamferCommonCalculator.ValidationArgs(
					FilletChamferCommonCalculator.ErrorType.TooSmallDistance, causeOfError,
					string.Format(StringTable.FilletChamfer_Error_TooSmallDistance, 0)));
				return true;
			}

			return false;
		}

		/// <summary>
		/// Returns true when the distance named by causeOfError exceeds the geometric maximum,
		/// reporting the limit in display units. A NaN limit, meaning no intersection, skips the
		/// check, as does any cause other than Distance1 or Distance2.
		/// </summary>
		public static bool ValidateDistanceWithEntity(IProject project, ChamferLineData chamferLineData,
			FilletChamferCommonCalculator.CauseOfError causeOfError,
			Action<FilletChamferCommonCalculator.ValidationArgs> errorAction)
		{
			double maxDistance = CalcMaxChamferDistance(chamferLineData, causeOfError, out _);
			if (!double.IsNaN(maxDistance))
			{
				if ((causeOfError == FilletChamferCommonCalculator.CauseOfError.Distance1 && chamferLineData.Distance1 > maxDistance) ||
					(causeOfError == FilletChamferCommonCalculator.CauseOfError.Distance2 && chamferLineData.Distance2 > maxDistance))
				{
					maxDistance = FilletChamferCommonCalculator.LinearToDisplayValue(project, maxDistance);
					errorAction?.Invoke(new FilletChamferCommonCalculator.ValidationArgs(
						FilletChamferCommonCalculator.ErrorType.TooLongDistance, causeOfError,
						string.Format(StringTable.FilletChamfer_Error_TooLongDistance, maxDistance)));
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Checks the angle against CalcMaxChamferAngle's maximum and then its minimum, formatting
		/// the limit with a copy of the project's angular format. The public CalcMaxChamferAngle
		/// returns a minimum of 0, so the narrow-angle error fires for negative angles.
		/// </summary>
		public static bool ValidateAngleWithEntity(IProject project, ChamferLineData chamferLineData,
			Action<FilletChamferCommonCalculator.ValidationArgs> errorAction)
		{
			double minAngle;
			double maxAngle = CalcMaxChamferAngle(chamferLineData, out minAngle);
			if (!double.IsNaN(maxAngle) && chamferLineData.Angle > maxAngle)
			{
				IUnits units = project.Units;
				AngularFormatProperties formatProperties = ((AngularFormatProperties)units.Angular.Properties).Copy();
				string maxAngleText = units.Angular.Format(maxAngle, formatProperties);
				errorAction?.Invoke(new FilletChamferCommonCalculator.ValidationArgs(
					FilletChamferCommonCalculator.ErrorType.TooWideAngle, FilletChamferCommonCalculator.CauseOfError.Angle,
					string.Format(StringTable.FilletChamfer_Error_TooWideAngle, maxAngleText)));
				return true;
			}

			if (!double.IsNaN(minAngle) && chamferLineData.Angle < minAngle)
			{
				IUnits units = project.Units;
				AngularFormatProperties formatProperties = ((AngularFormatProperties)units.Angular.Properties).Copy();
				string minAngleText = units.Angular.Format(minAngle, formatProperties);
				errorAction?.Invoke(new FilletChamferCommonCalculator.ValidationArgs(
					FilletChamferCommonCalculator.ErrorType.TooNarrowAngle, FilletChamferCommonCalculator.CauseOfError.Angle,
					string.Format(StringTable.FilletChamfer_Error_TooNarrowAngle, minAngleText)));
				return true;
			}

			return false;
		}

		/// <summary>
		/// Draws the preview. The picked segments, or all segments in entire-line mode, are drawn
		/// when entity highlighting is requested, when both distances are zero, or when the chamfer
		/// was not computed, in uncalcColor until a start point exists. Then the cross marker and
		/// the chamfer line are drawn in red if Validate finds a problem, or orange otherwise. The
		/// calcedColor argument is only used for the segment pass.
		/// </summary>
		public static void Highlight(IProject project, IHighlightBag bag, Color uncalcColor, Color calcedColor,
			ChamferLineData chamferData, bool showEntityHighlight, bool isValidData = false)
		{
			int lineWeight = 2;
			ISnapIn entity1 = chamferData.Entity1;
			ISnapIn entity2 = chamferData.Entity2;
			Matrix4D transform = entity1 != null ? FilletChamferCommonCalculator.GetEntityUCSTransform(entity1) : null;
			if (showEntityHighlight || (chamferData.Distance1 == 0 && chamferData.Distance2 == 0) ||
				chamferData.StartPoint.IsUndefined)
			{
				Point3D pickedPoint1 = chamferData.PickedPoint1;
				Point3D pickedPoint2 = chamferData.PickedPoint2;
				PolySeg hpoly1, hpoly2, vpoly1, vpoly2;
				FilletChamferCommonCalculator.ComputePolysegs(entity1, entity2, ref pickedPoint1, ref pickedPoint2,
					out hpoly1, out hpoly2, out vpoly1, out vpoly2);
				if (chamferData.ProcessEntireLine)
				{
					if (hpoly1 != null)
					{
						for (Segment segment = hpoly1.FirstSegment; segment != null; segment = hpoly1.Next(segment))
						{
							FilletChamferCommonCalculator.HighlightSegment(bag, segment,
								chamferData.StartPoint.IsUndefined ? uncalcColor.ToArgb() : calcedColor.ToArgb(), lineWeight, transform);
						}
					}

					if (hpoly2 != null)
					{
						for (Segment segment = hpoly2.FirstSegment; segment != null; segment = hpoly2.Next(segment))
						{
							FilletChamferCommonCalculator.HighlightSegment(bag, segment,
								chamferData.StartPoint.IsUndefined ? uncalcColor.ToArgb() : calcedColor.ToArgb(), lineWeight, transform);
						}
					}
				}
				else
				{
					Segment segment1;
					Segment segment2;
					FilletChamferCommonCalculator.GetClosestSegment(hpoly1, pickedPoint1, out segment1);
					FilletChamferCommonCalculator.GetClosestSegment(hpoly2, pickedPoint2, out segment2);
					if (segment1 != null)
					{
						FilletChamferCommonCalculator.HighlightSegment(bag, segment1,
							entity1 != null && chamferData.StartPoint.IsUndefined ? uncalcColor.ToArgb() : calcedColor.ToArgb(),
							lineWeight, transform);
					}

					if (segment2 != null)
					{
						FilletChamferCommonCalculator.HighlightSegment(bag, segment2,
							entity2 != null && chamferData.StartPoint.IsUndefined ? uncalcColor.ToArgb() : calcedColor.ToArgb(),
							lineWeight, transform);
					}

					// In picked mode, entity highlighting stops after the segments; in entire-line
					// mode the chamfer preview is still drawn.
					if (showEntityHighlight)
					{
						return;
					}
				}
			}

			// isValidData lets a caller that has already validated skip the repeat check; Validate
			// gets no callback here, so nothing is reported.
			calcedColor = !isValidData && Validate(project, null, chamferData, true) ? Color.Red : Color.Orange;
			Point3D crossPoint = chamferData.CrossPoint;
			Point3D startPoint = chamferData.StartPoint;
			Point3D endPoint = chamferData.EndPoint;
			lineWeight = 3;
			if (!crossPoint.IsUndefined)
			{
				FilletChamferCommonCalculator.HighlightMarker(bag, crossPoint, calcedColor.ToArgb(), transform);
			}

			// The line is drawn only for a positive distance and defined ends; with zero distances
			// only the cross marker shows.
			if ((chamferData.Distance1 > 0 || chamferData.Distance2 > 0) && !startPoint.IsUndefined && !endPoint.IsUndefined)
			{
				FilletChamferCommonCalculator.HighlightLine(bag, startPoint, endPoint, calcedColor.ToArgb(), lineWeight, transform);
			}
		}

		/// <summary>
		/// Returns the polyseg end that lies on the pick's side of the cross point. If the pick is
		/// nearer the polyseg's start than the cross point is (e.g. stations 3 and 8), that is the
		/// first begin point; otherwise it is the last end point.
		/// </summary>
		private static Point3D GetEndPointOnPickedSide(PolySeg poly, Point3D pick, Point3D crossPoint)
		{
			if (Math.Abs(GetStationDiff(poly, poly.FirstSegment.BeginPoint, pick, false, FilletChamferCommonCalculator.CrossLinesDetectToleranceDeg)) <
				Math.Abs(GetStationDiff(poly, poly.FirstSegment.BeginPoint, crossPoint, false, FilletChamferCommonCalculator.CrossLinesDetectToleranceDeg)))
			{
				return poly.FirstSegment.BeginPoint;
			}

			return poly.LastSegment.EndPoint;
		}

		/// <summary>
		/// Computes the widest angle that still reaches side 2, measured at pt0 (the chamfer start
		/// at distance1) from the zero-angle ray, which points at the cross point, to each
		/// candidate far point on side 2. It returns NaN when there is no intersection or no
		/// candidate. minAngle comes back as 0.
		/// </summary>
		public static double CalcMaxChamferAngle(ISnapIn entity1, ISnapIn entity2, Point3D pick1, Point3D pick2,
			double distance1, bool isProcessEntireLine, out double minAngle)
		{
			minAngle = 0;
			Point3D crossPoint;
			Segment selectedSegment1;
			PolySeg hpoly1;
			Point3D pickedPoint1;
			Segment selectedSegment2;
			PolySeg hpolyseg2;
			Point3D pickedPoint2;
			if (!GetInterSections(entity1, entity2, pick1, pick2, isProcessEntireLine, out crossPoint, out selectedSegment1,
				out hpoly1, out _, out pickedPoint1, out selectedSegment2, out hpolyseg2, out _, out pickedPoint2))
			{
				return double.NaN;
			}

			Point3D pt0 = ChamferAtDistance(hpoly1, crossPoint, pickedPoint1, distance1);
			Point3D zeroAnglePoint = Point3D.Undefined;
			List<Point3D> endPoints = new List<Point3D>();
			// Finds the farthest useful point on seg2. If seg2 is an arc and pick 1 is outside its
			// circle, the tangent point is used when it is nearer the cross point than the
			// segment's far end. Otherwise the far end on the picked side is used, shortened to
			// the second crossing of the two segments when a pick is inside an arc and that
			// crossing lies on the same side.
			Func<Segment, Segment, Point3D> getEndPoint = (seg1, seg2) =>
			{
				PolySeg seg2Poly = new PolySeg(seg2);
				Arc arc2 = seg2 as Arc;
				if (arc2 != null && GetPointSideOfArc(arc2, pickedPoint1) == Side.Outside)
				{
					Point3D tangentPoint = GetTangentPoint(pt0, seg2 as Arc, crossPoint, pickedPoint2);
					bool isClosed = hpolyseg2.IsClosed;
					Point3D farPoint = GetEndPointOnPickedSide(seg2Poly, pickedPoint2, crossPoint);
					return Math.Abs(GetStationDiff(hpolyseg2, crossPoint, tangentPoint, isClosed, FilletChamferCommonCalculator.CrossLinesDetectToleranceDeg)) <
						Math.Abs(GetStationDiff(hpolyseg2, crossPoint, farPoint, isClosed, FilletChamferCommonCalculator.CrossLinesDetectToleranceDeg))
						? tangentPoint
						: farPoint;
				}

				Point3D result = GetEndPointOnPickedSide(seg2Poly, pickedPoint2, crossPoint);
				bool isInsideArc = false;
				if (!(seg1 is Line) || !(seg2 is Line))
				{
					isInsideArc = IsPickInsideArc(seg1, seg2, pickedPoint1, pickedPoint2);
				}

				if (!isInsideArc)
				{
					return result;
				}

				Intersections intersections = new Intersections();
				// In picked mode the segments are intersected with the true flag and in
				// entire-line mode with false; exactly two crossings are needed to find the second
				// one.
				if (!isProcessEntireLine)
				{
					seg1.Intersect(seg2, true, intersections);
				}

				if (isProcessEntireLine)
				{
					seg1.Intersect(seg2, false, intersections);
				}

				if (intersections.Count != 2)
				{
					return result;
				}

				Point3D otherPoint = intersections[0].Point.Equals(crossPoint) ? intersections[1].Point : intersections[0].Point;
				double resultStation = GetStationDiff(new PolySeg(selectedSegment2), crossPoint, result, false,
					FilletChamferCommonCalculator.CrossLinesDetectToleranceDeg);
				double otherStation = GetStationDiff(new PolySeg(selectedSegment2), crossPoint, otherPoint, false,
					FilletChamferCommonCalculator.CrossLinesDetectToleranceDeg);
				// A positive product means both points lie on the same side of the cross point
				// along selectedSegment2, so the nearer of the two bounds the angle.
				if (resultStation * otherStation > 0)
				{
					result = Math.Abs(resultStation) < Math.Abs(otherStation) ? result : otherPoint;
				}

				return result;
			};

			if (isProcessEntireLine)
			{
				Segment closestSegment;
				FilletChamferCommonCalculator.GetClosestSegment(hpoly1, pt0, out closestSegment);
				for (Node node = hpolyseg2.FirstNode; node != hpolyseg2.LastNode; node = node.Next)
				{
					// Segments that start on the other side of the cross point from pick 2 cannot
					// hold the chamfer's second end and are skipped.
					if (GetStationDiff(hpolyseg2, crossPoint, pickedPoint2, false, FilletChamferCommonCalculator.CrossLinesDetectToleranceDeg) *
						GetStationDiff(hpolyseg2, crossPoint, node.Point, false, FilletChamferCommonCalculator.CrossLinesDetectToleranceDeg) < 0)
					{
						continue;
					}

					Segment segment = PolySeg.CreateSegment(node);
					// The zero-angle point is computed once, from the first segment kept, and
					// serves as the reference direction for every candidate.
					if (zeroAnglePoint.IsUndefined)
					{
						ChamferAtAngle(0, pt0, crossPoint, segment, pickedPoint2, out zeroAnglePoint, 3);
					}

					endPoints.Add(getEndPoint(closestSegment, segment));
				}
			}
			else
			{
				ChamferAtAngle(0, pt0, crossPoint, selectedSegment2, pickedPoint2, out zeroAnglePoint, 3);
				endPoints.Add(getEndPoint(selectedSegment1, selectedSegment2));
			}

			if (endPoints.Count == 0)
			{
				return double.NaN;
			}

			// Normalises both direction angles, takes their difference and wraps it by 2π
			// according to the pick's side. For example, a difference of 0.3 with the pick on the
			// right stays 0.3; otherwise it becomes |0.3 − 2π| ≈ 5.98.
			Func<double, double, double> angleBetween = (startAngle, endAngle) =>
			{
				double diff = ToDegree(endAngle) - ToDegree(startAngle);
				if (diff < 0)
				{
					AddAngleBySide(ref diff, 2.0 * Math.PI, 0, pt0, crossPoint, pickedPoint2);
				}
				else
				{
					AddAngleBySide(ref diff, 0, -2.0 * Math.PI, pt0, crossPoint, pickedPoint2);
				}

				return Math.Abs(diff);
			};

			Arc arc1 = selectedSegment1 as Arc;
			if (arc1 != null && selectedSegment2 is Line && GetPointSideOfArc(arc1, pickedPoint2) == Side.Inside)
			{
				minAngle = 0;
			}

			// The maximum starts at 0, so if every candidate is Undefined the result is 0 rather
			// than NaN.
			double maxAngle = 0;
			foreach (Point3D endPoint in endPoints)
			{
				if (endPoint.IsUndefined)
				{
					continue;
				}

				double angle = angleBetween(new Vector3D(zeroAnglePoint - pt0).Angle, new Vector3D(endPoint - pt0).Angle);
				maxAngle = maxAngle > angle ? maxAngle : angle;
			}

			return maxAngle;
		}

		/// <summary>
		/// Convenience overload that reads the entities, picks, Distance1 and mode flag from the
		/// data.
		/// </summary>
		private static double CalcMaxChamferAngle(ChamferLineData chamferLineData, out double minAngle)
		{
			return CalcMaxChamferAngle(chamferLineData.Entity1, chamferLineData.Entity2, chamferLineData.PickedPoint1,
				chamferLineData.PickedPoint2, chamferLineData.Distance1, chamferLineData.ProcessEntireLine, out minAngle);
		}

		/// <summary>
		/// Wraps the arguments in a ChamferLineData, with angle 0 and the given mode, and returns
		/// the maximum for the distance named by err.
		/// </summary>
		public static double CalcMaxChamferDistance(ISnapIn entity1, ISnapIn entity2, Point3D pickedPoint1,
			Point3D pickedPoint2, double distance1, double distance2, ChamferMode mode, bool isEntireLineMode,
			FilletChamferCommonCalculator.CauseOfError err)
		{
			double minDistance;
			return CalcMaxChamferDistance(new ChamferLineData(entity1, entity2, pickedPoint1, pickedPoint2, mode, distance1,
				distance2, 0, isEntireLineMode), err, out minDistance);
		}

		/// <summary>
		/// Returns the longest chamfer distance the geometry allows for the distance named by
		/// causeOfError. The limit comes from the distance from the cross point to the polyseg ends
		/// on the picked sides, or to the second crossing when a pick is inside an arc. It returns
		/// double.MaxValue when two lines are picked or a Length cause is given, and NaN when there
		/// is no intersection.
		/// </summary>
		private static double CalcMaxChamferDistance(ChamferLineData chamferLineData,
			FilletChamferCommonCalculator.CauseOfError causeOfError, out double minDistance)
		{
			minDistance = double.NaN;
			Point3D crossPoint;
			Segment selectedSegment1;
			PolySeg hpoly1;
			Point3D pickedPoint1;
			Segment selectedSegment2;
			PolySeg hpoly2;
			Point3D pickedPoint2;
			if (!GetChamferingSegments(chamferLineData, out crossPoint, out selectedSegment1, out hpoly1, out _,
				out pickedPoint1, out selectedSegment2, out hpoly2, out _, out pickedPoint2))
			{
				return double.NaN;
			}

			// A closed polyseg whose cross point coincides in 2D with the end point yields its
			// full length, since the station difference there would be 0.
			Func<PolySeg, Point3D, double> distanceFromCrossPoint = (poly, point) =>
			{
				if (poly.IsClosed && Point3D.IsDuplicate2D(ref crossPoint, ref point))
				{
					return poly.ComputeStationing();
				}

				return Math.Abs(GetStationDiff(poly, crossPoint, point, false, FilletChamferCommonCalculator.CrossLinesDetectToleranceDeg));
			};

			// Picks which side's length limits the request: OneDistance takes the shorter side
			// (e.g. 4 and 7 give 4), TwoDistances the side named by the cause, and
			// DistanceAndAngle side 1. The result is capped by limit.
			Func<double, double, double, double> limitDistance = (length1, length2, limit) =>
			{
				double result = 0;
				switch (chamferLineData.Mode)
				{
					case ChamferMode.OneDistance:
						result = length1 <= length2 ? length1 : length2;
						break;
					case ChamferMode.TwoDistances:
						if (causeOfError == FilletChamferCommonCalculator.CauseOfError.Distance1 ||
							causeOfError == FilletChamferCommonCalculator.CauseOfError.Length1)
						{
							result = length1;
						}
						else if (causeOfError == FilletChamferCommonCalculator.CauseOfError.Distance2 ||
							causeOfError == FilletChamferCommonCalculator.CauseOfError.Length2)
						{
							result = length2;
						}
						else
						{
							result = double.MaxValue;
						}

						break;
					case ChamferMode.DistanceAndAngle:
						result = length1;
						break;
					default:
						result = double.MaxValue;
						break;
				}

				return limit < result ? limit : result;
			};

			Point3D endPoint1 = GetEndPointOnPickedSide(hpoly1, pickedPoint1, crossPoint);
			Point3D endPoint2 = GetEndPointOnPickedSide(hpoly2, pickedPoint2, crossPoint);
			double distance1 = distanceFromCrossPoint(hpoly1, endPoint1);
			double distance2 = distanceFromCrossPoint(hpoly2, endPoint2);
			double maxDistance = double.MaxValue;
			if (chamferLineData.ProcessEntireLine)
			{
				maxDistance = limitDistance(distance1, distance2, double.MaxValue);
				return maxDistance;
			}

			// Two straight lines, or a Length cause, get no limit in picked mode, because the
			// picked segments can be prolonged as far as needed.
			if ((selectedSegment1 is Line && selectedSegment2 is Line) ||
				causeOfError == FilletChamferCommonCalculator.CauseOfError.Length1 ||
				causeOfError == FilletChamferCommonCalculator.CauseOfError.Length2)
			{
				return maxDistance;
			}

			// With a pick inside an arc the segments can cross twice, and the chamfer must not
			// pass the second crossing. If that crossing lies off a segment (T outside 0..1), the
			// segment's end on the other side limits it instead.
			if (IsPickInsideArc(selectedSegment1, selectedSegment2, pickedPoint1, pickedPoint2))
			{
				Intersections intersections = new Intersections();
				selectedSegment1.Intersect(selectedSegment2, true, intersections);
				if (intersections.Count == 2)
				{
					Point3D farPoint;
					if (intersections[0].Point.Equals(crossPoint))
					{
						if (intersections[0].T1 < 0)
						{
							farPoint = selectedSegment1.EndPoint;
						}
						else if (intersections[0].T1 > 1)
						{
							farPoint = selectedSegment1.BeginPoint;
						}
						else
						{
							farPoint = intersections[1].Point;
						}
					}
					else if (intersections[1].T1 < 0)
					{
						farPoint = selectedSegment1.EndPoint;
					}
					else if (intersections[1].T1 > 1)
					{
						farPoint = selectedSegment1.BeginPoint;
					}
					else
					{
						farPoint = intersections[0].Point;
					}

					distance1 = distanceFromCrossPoint(new PolySeg(selectedSegment1), farPoint);
					if (intersections[0].Point.Equals(crossPoint))
					{
						if (intersections[0].T2 < 0)
						{
							farPoint = selectedSegment2.EndPoint;
						}
						else if (intersections[0].T2 > 1)
						{
							farPoint = selectedSegment2.BeginPoint;
						}
						else
						{
							farPoint = intersections[1].Point;
						}
					}
					else if (intersections[1].T2 < 0)
					{
						farPoint = selectedSegment2.EndPoint;
					}
					else if (intersections[1].T2 > 1)
					{
						farPoint = selectedSegment2.BeginPoint;
					}
					else
					{
						farPoint = intersections[0].Point;
					}

					distance2 = distanceFromCrossPoint(new PolySeg(selectedSegment2), farPoint);
				}
				else if (intersections.Count == 1)
				{
					Arc arc1 = selectedSegment1 as Arc;
					distance1 = arc1 != null
						? arc1.Radius * 2 * Math.PI
						: distanceFromCrossPoint(new PolySeg(selectedSegment1),
							GetEndPointOnPickedSide(new PolySeg(selectedSegment1), pickedPoint1, crossPoint));
					Arc arc2 = selectedSegment2 as Arc;
					distance2 = arc2 != null
						? arc2.Radius * 2 * Math.PI
						: distanceFromCrossPoint(new PolySeg(selectedSegment2),
							GetEndPointOnPickedSide(new PolySeg(selectedSegment2), pickedPoint2, crossPoint));
				}
			}

			return limitDistance(distance1, distance2, maxDistance);
		}

		/// <summary>
		/// Two arcs: true if either pick is inside the other arc's circle. One arc: true if the
		/// pick on the other segment is inside it. Two lines: false.
		/// </summary>
		private static bool IsPickInsideArc(Segment segment1, Segment segment2, Point3D pickedPoint1, Point3D pickedPoint2)
		{
			bool result = false;
			if (!(segment1 is Line) && !(segment2 is Line))
			{
				result = GetPointSideOfArc(segment1 as Arc, pickedPoint2) == Side.Inside ||
					GetPointSideOfArc(segment2 as Arc, pickedPoint1) == Side.Inside;
			}
			else if (segment1 is Arc)
			{
				result = GetPointSideOfArc(segment1 as Arc, pickedPoint2) == Side.Inside;
			}
			else if (segment2 is Arc)
			{
				result = GetPointSideOfArc(segment2 as Arc, pickedPoint1) == Side.Inside;
			}

			return result;
		}

		/// <summary>
		/// Compares the 2D distance from the centre with the radius; a point exactly on the circle
		/// counts as Inside.
		/// </summary>
		private static Side GetPointSideOfArc(Arc arc, Point3D point)
		{
			Point3D center = arc.RadiusPoint;
			if (arc.Radius < Line2D.Length(ref center, ref point))
			{
				return Side.Outside;
			}

			return Side.Inside;
		}

		/// <summary>
		/// Creates a line entity in the container between the two points, copying layer, colour,
		/// style, scale and weight from entity. It returns null when the line data is not defined.
		/// </summary>
		internal static CadLine CreateCadLine(IMemberManagement container, ISnapIn entity, Point3D startPoint, Point3D endPoint)
		{
			uint layer;
			Color color;
			uint lineStyle;
			double lineTypeScale;
			int weight;
			FilletChamferCommonCalculator.GetLineAttributes(entity, out layer, out color, out lineStyle, out lineTypeScale, out weight);
			CadLine.LineData lineData = new CadLine.LineData();
			Vector3D normal = FilletChamferCommonCalculator.GetEntityNormal(entity);
			// The points are transformed with a matrix built from the entity's normal, so the line
			// is stored in the source entity's plane.
			Matrix4D transform = Plane3D.GetTransformMatrix(normal);
			startPoint = transform.TransformPoint(startPoint);
			endPoint = transform.TransformPoint(endPoint);
			lineData.m_V1 = startPoint;
			lineData.m_V2 = endPoint;
			lineData.m_Normal = normal;
			lineData.m_EntityThickness = 0;
			lineData.m_Layer = layer;
			lineData.m_Color = color;
			lineData.m_LineStyle = lineStyle;
			lineData.m_LineTypeScale = lineTypeScale;
			lineData.m_Weight = weight;
			lineData.m_Name = string.Empty;
			lineData.m_Visible = true;
			if (!lineData.IsDefined())
			{
				return null;
			}

			return lineData.CreateEntity(container) as CadLine;
		}

		/// <summary>
		/// Prolongs both ends of poly by length so that points slightly past either end still get a
		/// station. A polyseg lying on one circle is instead prolonged by half the missing arc at
		/// each end; for example radius 1 and length π give (2π − π)/2 = π/2 per end, closing the
		/// circle.
		/// </summary>
		private static void CrossLinesDetectingTargetLineToleranceExtend(PolySeg poly, double length, bool extendWithArc)
		{
			if (FilletChamferCommonCalculator.AreAllSegmentsOnSameCircle(poly))
			{
				double gapLength = ((poly.FirstSegment as Arc).Radius * 2 * Math.PI - poly.ComputeStationing()) * 0.5;
				poly.ExtendEnd(true, extendWithArc, gapLength, false);
				poly.ExtendStart(true, extendWithArc, gapLength, false);
				return;
			}

			poly.ExtendEnd(true, extendWithArc, length, false);
			poly.ExtendStart(true, extendWithArc, length, false);
		}

		/// <summary>
		/// Returns the signed station of pick2 minus that of pick1, on a clone of hpoly prolonged
		/// by tolerance (skipped when tolerance is 0 or less). With closed, the clone is also
		/// measured reversed, and the difference with the smaller magnitude wins; on a tie the
		/// forward value is kept.
		/// </summary>
		private static double GetStationDiff(PolySeg hpoly, Point3D pick1, Point3D pick2, bool closed = false,
			double tolerance = 10000 /*large enough*/)
		{
			PolySeg clonePoly = hpoly.Clone() as PolySeg;
			if (tolerance > 0) {
				CrossLinesDetectingTargetLineToleranceExtend(clonePoly, tolerance, false);
			}

			clonePoly.ComputeStationing();
			clonePoly.FindPointFromPoint(pick1, out _, out double sta1);
			clonePoly.FindPointFromPoint(pick2, out _, out double sta2);
			if (closed)
			{
				clonePoly.Reverse();
				clonePoly.ComputeStationing();
				clonePoly.FindPointFromPoint(pick1, out _, out double sta1o);
				clonePoly.FindPointFromPoint(pick2, out _, out double sta2o);
				double stdiff = sta2 - sta1;
				double stdiffo = sta2o - sta1o;
				if (Math.Abs(stdiff) != Math.Abs(stdiffo))
				{
					if (Math.Abs(stdiff) < Math.Abs(stdiffo))
					{
						return stdiff;
					}

					return stdiffo;
				}

				return stdiff;
			}

			return sta2 - sta1;
		}

		/// <summary>
		/// Returns the side of pt2 relative to a line through pt1: toward the arc centre for an
		/// arc, or along the vector orthogonal to pt1 minus the segment's begin point for a line.
		/// </summary>
		private static Side GetSideOfPolysegWithPointToBeOnSameSide(Segment lineSeg, Point3D pt1, Point3D pt2)
		{
			Point3D pt = Point3D.Undefined;
			var arc = lineSeg as Arc;
			if (arc != null)
			{
				pt = arc.RadiusPoint;
			}
			else
			{
				Vector3D normal = (pt1 - lineSeg.BeginPoint).GetOrthogonalVector();
				pt = new Point3D(pt1.X + normal.X, pt1.Y + normal.Y, pt1.Z + normal.Z);
			}

			return Line2D.SideOfPoint(ref pt1, ref pt, ref pt2);
		}

		/// <summary>
		/// Returns the point distance along the curve from firstPoint, heading toward secondPoint,
		/// on a clone prolonged with arcs. It returns Undefined when firstPoint cannot be located
		/// or the target station falls off the curve.
		/// </summary>
		private static Point3D ChamferAtDistance(PolySeg polySeg, Point3D firstPoint, Point3D secondPoint, double distance)
		{
			double firstStation;
			PolySeg tmpPoly = polySeg.Clone() as PolySeg;
			CrossLinesDetectingTargetLineToleranceExtend(tmpPoly, FilletChamferCommonCalculator.CrossLinesDetectToleranceDeg, true);
			if (!tmpPoly.FindPointFromPoint(firstPoint, out Point3D _, out firstStation))
			{
				return Point3D.Undefined;
			}

			FilletChamferCommonCalculator.GetClosestSegment(tmpPoly, secondPoint, out Segment sgoss,
				out double secStation, out _);
			// When firstPoint projects inside the segment that holds secondPoint, its station is
			// taken from that segment, so both positions refer to the same segment.
			sgoss.ProjectPoint(firstPoint, out double firstParameter, out _, out _);
			if (0 <= firstParameter && firstParameter <= 1)
			{
				firstStation = sgoss.Station(firstParameter);
			}

			double targetStationWOLinestyl = firstStation;
			// secStation is secondPoint's parameter on sgoss (GetClosestSegment's fourth out), so two
			// parameters on that segment are compared: the step goes forward toward secondPoint.
			if (secStation > firstParameter)
			{
				targetStationWOLinestyl += distance;
			}
			else
			{
				targetStationWOLinestyl -= distance;
				// On a closed polyseg a negative station wraps by the total length; for example,
				// length 20, station 3 and distance 5 give −2, which becomes 18.
				if (targetStationWOLinestyl < 0 && polySeg.IsClosed)
				{
					targetStationWOLinestyl += polySeg.ComputeStationing();
				}
			}

			if (tmpPoly.FindPointFromStation(targetStationWOLinestyl, out Point3D result))
			{
				return result;
			}

			// A station still off the curve gets one full circumference added when the first
			// segment is an arc, and the lookup is tried again.
			Arc arc;
			if ((arc = PolySeg.CreateSegment(tmpPoly.FirstNode) as Arc) == null)
			{
				return Point3D.Undefined;
			}

			targetStationWOLinestyl = targetStationWOLinestyl + arc.Radius * 2 * Math.PI;
			if (tmpPoly.FindPointFromStation(targetStationWOLinestyl, out result))
			{
				return result;
			}

			return Point3D.Undefined;
		}

		/// <summary>
		/// Brings the angle a into −π..π by steps of 2π; for example 4 becomes about −2.283.
		/// </summary>
		private static double ToDegree(double a)
		{
			for (; a > Math.PI; a -= 2.0 * Math.PI) { }

			for (; a < -Math.PI; a += 2.0 * Math.PI) { }

			return a;
		}

		/// <summary>
		/// Brings theta into 0..2π by steps of 2π; for example −1 becomes about 5.283, while
		/// exactly 2π stays unchanged.
		/// </summary>
		public static double AdjustAngle(double theta)
		{
			for (; theta > 2.0 * Math.PI; theta -= 2.0 * Math.PI) { }

			for (; theta < 0.0d; theta += 2.0 * Math.PI) { }

			return theta;
		}
	}
}
