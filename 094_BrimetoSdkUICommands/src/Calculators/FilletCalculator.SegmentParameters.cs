/*
 * Computes fillet geometry between picked segments: point triples for a fillet between two arcs, a
 * side test against a line, and start/end parameter pairs for line-line and line-arc fillets. The
 * line-arc entry point compares the line's distance from the arc center with the arc radius. When
 * the line misses the circle it hands off to ComputeLineArcParameters. When the line touches or
 * crosses the circle it hands off to ComputeArcArcParameters, passing the intersection nearest
 * pt1. The parameter helpers trim the inputs toward the picked points and bound the end parameter
 * with ComputeMaxParameter overloads defined elsewhere in the partial class. None of these methods
 * keeps state between calls.
 */
using System;
using System.Linq;

using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Interfaces.Client;
using Arc = Brimeto.Vce.Geometry.PolySeg.Segment.Arc;

namespace Brimeto.Sdk.UI.Commands.Calculators
{
    public static partial class FilletCalculator
    {
        /// <summary>
        /// Returns filletPt1 from ComputeFilletPoint plus, for each arc, the point lying Radius
        /// away from filletPt1 on the line through that arc's center.
        /// </summary>
        static (Point3D filletpt1, Point3D filletpt2, Point3D filletpt3) ComputePointsBetLineandArc(Arc arc1, Arc arc2, Point3D pt1, Point3D pt2, double Radius)
        {
            Point3D filletPt1 = ComputeFilletPoint(arc1, arc2, pt1, pt2, Radius);
            Vector3D LineVector, LineVector1;
            LineVector = FilletChamferCommonCalculator.ToVector(arc1.RadiusPoint, filletPt1);
            // A distance greater than the arc radius means filletPt1 lies outside the arc's
            // circle, so the direction is reversed before it is scaled. For example, with radius
            // 10 and filletPt1 at distance 14, the reversed vector scaled to Radius 4 lands 10
            // from the center, which is on the arc.
            if (LineVector.Length2D > arc1.Radius)
            {
                LineVector.Rotate180();
            }
            LineVector.Length = Radius;
            Point3D filletPt2 = filletPt1 + LineVector;
            LineVector1 = FilletChamferCommonCalculator.ToVector(arc2.RadiusPoint, filletPt1);
            if (LineVector1.Length2D > arc2.Radius)
            {
                LineVector1.Rotate180();
            }
            LineVector1.Length = Radius;
            Point3D filletPt3 = filletPt1 + LineVector1;
            return (filletPt1, filletPt2, filletPt3);
        }

        /// <summary>
        /// Offsets a copy of each arc by the gap between its radius and Radius. The offset arcs are
        /// then intersected to place filletPt1, which is at distance Radius from both originals.
        /// </summary>
        static (Point3D filletpt1, Point3D filletpt2, Point3D filletpt3) ComputePointsBetOffsetLine(Arc arc1, Arc arc2, Point3D pt1, Point3D pt2, double Radius)
        {
            double filletRadius;
            Side side;
            // The sign of Radius minus the arc radius picks the offset side, and its magnitude
            // sets the distance. For example, arc radius 10 and Radius 4 give -6, so the arc is
            // offset 6 to the left.
            filletRadius = Radius - arc1.Radius;
            if (filletRadius >= 0)
                side = Side.eOnRight;
            else
                side = Side.eOnLeft;
            // Cloning leaves the caller's arcs untouched, since Offset changes the arc it is
            // called on.
            var offset_arc1 = arc1.Clone() as Arc;
            offset_arc1.Offset(side, Math.Abs(filletRadius));

            filletRadius = Radius - arc2.Radius;
            if (filletRadius >= 0)
                side = Side.eOnRight;
            else
                side = Side.eOnLeft;
            var offset_arc2 = arc2.Clone() as Arc;
            offset_arc2.Offset(side, Math.Abs(filletRadius));

            Intersections intersections = new Intersections();
            offset_arc1.Intersect(offset_arc2, false, intersections);

            Point3D midPointOfPickedPoints = Point3D.MidPoint(pt1, pt2);
            // The sort is ascending, so LastOrDefault keeps the intersection farthest from the
            // midpoint of the picked points. It yields null when the offset arcs do not meet.
            var intersection = intersections.OrderBy(m => m.Point.DistanceXY(ref midPointOfPickedPoints)).LastOrDefault();
            Point3D filletPt1, filletPt3, filletPt2;

            // With no intersection, filletPt1 is Undefined, and the two derived points are
            // computed from it anyway.
            filletPt1 = (intersection == null) ? Point3D.Undefined : intersection.Point;
            Vector3D LineVector, LineVector1;
            LineVector = FilletChamferCommonCalculator.ToVector(filletPt1, arc1.RadiusPoint);
            LineVector.Length = Radius;
            filletPt2 = filletPt1 + LineVector;
            LineVector1 = FilletChamferCommonCalculator.ToVector(filletPt1, arc2.RadiusPoint);
            LineVector1.Length = Radius;
            filletPt3 = filletPt1 + LineVector1;

            return (filletPt1, filletPt2, filletPt3);
        }

        /// <summary>
        /// Returns eOnLine and sets isOnLine when pt2 lies within TOLERANCE_EQUAL of the line
        /// through the two segment points. Otherwise it returns the side opposite pt1, or the side
        /// of radiusPt when pt1 is undefined.
        /// </summary>
        static Side GetSide(Point3D lineSegBegPoint, Point3D pt2, Point3D lineSegEndPoint, Point3D pt1, Point3D radiusPt, out bool isOnLine)
        {
            var side = Side.eOnLeft;
            double distance;
            // The side value assigned above is overwritten by this out parameter, so the starting
            // value never reaches the result.
            Line2D.Distance2ToPoint(ref lineSegBegPoint, ref lineSegEndPoint, ref pt2, out distance, out side, CommandConstants.TOLERANCE_EQUAL);
            isOnLine = (side == Side.eOnLine);
            if (!isOnLine)
            {
                if (!pt1.IsUndefined)
                    side = FilletChamferCommonCalculator.OtherSide(Line2D.SideOfPoint(ref lineSegBegPoint, ref lineSegEndPoint, ref pt1));
                else
                    side = Line2D.SideOfPoint(ref lineSegBegPoint, ref lineSegEndPoint, ref radiusPt);
            }
            return side;
        }

        //We need to compute StartParam, EndParam
        static (double startParameter, double endParameter) ComputeLineParameters(Line line1, Line line2, Point3D pt1, Point3D pt2)
        {
            //if input 2 lines are same, we return 0 for both parameters
            if (FilletChamferCommonCalculator.IsOnSameLine(line1.BeginPoint, line1.EndPoint, line2.BeginPoint, line2.EndPoint))
            {
                // Collinear inputs give a zero pair, and no intersection or trimming is attempted.
                return (0, 0);
            }
            Line shrinkLine1, shrinkLine2;

            Point3D ptnew, pt5, pt7;

            double startParam;

            Intersections intersections = new Intersections();
            line1.Intersect(line2, false, intersections);

            //if there is no intersection, both parameters are a twelfth of the distance between the lines
            if (intersections.Count == 0)
            {
                // For lines that do not intersect, only line2's begin point is projected onto
                // line1. The perpendicular gap between the lines is then divided by 12, so a gap
                // of 24 gives (2, 2).
                FilletChamferCommonCalculator.GetPerpendicularPoint(line1, line2.BeginPoint, out pt5, out startParam);
                var Vector = pt5 - line2.BeginPoint;
                double val = Vector.Length2D / 12;
                return (val, val);
            }

            var pt = intersections[0].Point;
            //trim both lines to the intersection point and keep the shorter one as the first line
            shrinkLine1 = FilletChamferCommonCalculator.CreateLineSegmentToTargetPoint(line1, pt, pt1);

            shrinkLine2 = FilletChamferCommonCalculator.CreateLineSegmentToTargetPoint(line2, pt, pt2);

            // After the swap, shrinkLine1 is always the shorter trimmed segment, and the ratio
            // below stays within 0 to 1.
            if (shrinkLine1.Length2D > shrinkLine2.Length2D)
            {
                var longerLine = shrinkLine1;
                shrinkLine1 = shrinkLine2;
                shrinkLine2 = longerLine;
            }

            ptnew = shrinkLine1.BeginPoint;
            pt7 = shrinkLine1.EndPoint;
            // pt5 is taken at parameter 1 minus the ratio of the lengths. For example, lengths 3
            // and 12 give parameter 0.75 on the longer line.
            shrinkLine2.ComputePoint(1 - (shrinkLine1.Length2D / shrinkLine2.Length2D), out pt5);

            Vector3D V1 = FilletChamferCommonCalculator.ToVector(ptnew, pt7);
            V1.Normalize();
            var side = Line2D.SideOfPoint(ref ptnew, ref pt7, ref pt5);
            // V1 becomes the unit normal of the shorter line pointing toward pt5. line2V1 below is
            // the longer line's normal turned to the opposite side.
            V1.Rotate90(side);

            Vector3D line2V1 = FilletChamferCommonCalculator.ToVector(shrinkLine2.BeginPoint, shrinkLine2.EndPoint);
            line2V1.Normalize();
            line2V1.Rotate90(FilletChamferCommonCalculator.OtherSide(side));

            double delta;
            //find out which co-ordinate have maximum different b/w both line's begin-End points
            //and compute the end param using maximum one.
            if (Math.Abs(ptnew.X - pt5.X) > Math.Abs(ptnew.Y - pt5.Y))
            {
                // This solves ptnew + delta*V1 = pt5 + delta*line2V1 in a single coordinate. delta
                // is therefore the common distance along both normals at which the offset points
                // coincide.
                delta = (pt5.X - ptnew.X) / (V1.X - line2V1.X);
            }
            else
            {
                delta = (pt5.Y - ptnew.Y) / (V1.Y - line2V1.Y);
            }

            var endParam = delta;

            startParam = 0;


            return (startParam, endParam);
        }

        /// <summary>
        /// Handles a line that misses the arc's circle. The arc center is projected onto the line,
        /// and the result depends on whether pt1 and pt2 lie on the same side of the line from the
        /// center to that projection.
        /// </summary>
        static (double startParameter, double endParameter) ComputeLineArcParameters(Line line1, Arc arc1, Point3D pt1, Point3D pt2, bool offstDirection)
        {
            double startParam;
            Point3D prjPt;
            Side side;
            line1.ProjectPoint(arc1.RadiusPoint, out startParam, out prjPt, out side);
            var pt4 = arc1.RadiusPoint;
            var pt5 = FilletChamferCommonCalculator.GetPointOnArcToTargetPoint(arc1, prjPt);

            var isLineArcInsameDir = Line2D.SideOfPoint(ref pt4, ref prjPt, ref pt1) == Line2D.SideOfPoint(ref pt4, ref prjPt, ref pt2);

            var shrinkLine1 = FilletChamferCommonCalculator.CreateLineSegmentToTargetPoint(line1, prjPt, pt1);

            // When offstDirection is set, the shrunk arc replaces arc1 for the later
            // ComputeMaxParameter call against the line.
            var shrinkArc1 = Offset(arc1, pt5, pt2, offstDirection);

            if (offstDirection)
                arc1 = shrinkArc1;

            if (isLineArcInsameDir)
            {
                var maxLineValue = ComputeMaxParameter(shrinkArc1.BeginPoint, shrinkArc1.RadiusPoint, prjPt, out var intersectionPt);
                // A NaN bound, or an intersection point that projects before the start of the
                // trimmed line, returns the fixed pair (2, 2) instead of computed parameters.
                if (double.IsNaN(maxLineValue))
                    return (2, 2);

                shrinkLine1.ProjectPoint(intersectionPt, out var lineStartParam, out var projpt1, out side);
                if (lineStartParam < 0)
                {
                    return (2, 2);
                }
                var endParam = ComputeEndParameter(shrinkArc1.RadiusPoint, shrinkArc1.Radius, prjPt, shrinkLine1.BeginPoint, out var projPt2);

                return (maxLineValue, endParam);
            }
            else
            {
                // The default for both parameters is one twelfth of the gap between the arc point
                // and the projection; a gap of 6 gives 0.5. The end parameter is then lowered to
                // the smaller of the line and arc bounds that are not NaN.
                Vector3D V1 = prjPt - pt5;
                var value = V1.Length2D / 12;
                startParam = value;
                var endParam = value;
                var midPoint = Point3D.MidPoint(pt5, prjPt);
                var lineMaxParam = ComputeMaxParameter(shrinkLine1, 0, midPoint, arc1);
                var arcMaxParam = ComputeMaxParameter(shrinkArc1, 0, midPoint, line1);
                if (!double.IsNaN(lineMaxParam) && !double.IsNaN(arcMaxParam))
                    endParam = Math.Min(lineMaxParam, arcMaxParam);
                else if (!double.IsNaN(lineMaxParam))
                    endParam = lineMaxParam;
                else if (!double.IsNaN(arcMaxParam))
                    endParam = arcMaxParam;

                return (startParam, endParam);
            }
        }

        /// <summary>
        /// Handles a line that meets the arc's circle. The line is trimmed at offsetPoint and a
        /// sample point is chosen near the arc. The line's maximum parameter at that point then
        /// becomes the end parameter, while the start parameter is always 0.
        /// </summary>
        private static (double startParameter, double endParameter) ComputeArcArcParameters(Line line1, Arc arc1, Point3D pt1, Point3D pt2, bool offstDirection, Point3D offsetPoint)
        {

            Point3D Pt;
            var centerPoint = arc1.RadiusPoint;
            var offsetLine = FilletChamferCommonCalculator.CreateLineSegmentToTargetPoint(line1, offsetPoint, pt1);
            var shrinkArc1 = Offset(arc1, offsetPoint, pt2, offstDirection);

            if (offstDirection)
                arc1 = shrinkArc1;
            Point3D point = Point3D.Undefined;
            Vector3D centerToPt1 = centerPoint - pt1;
            // The radius tested here may be the shrunk arc's radius, because arc1 was replaced
            // above when offstDirection is set.
            if (centerToPt1.Length2D > arc1.Radius)
            {
                var startoffsetLine = offsetLine.BeginPoint;
                var side = Line2D.SideOfPoint(ref startoffsetLine, ref offsetPoint, ref pt2);
                var offsetV = FilletChamferCommonCalculator.ToVector(startoffsetLine, offsetPoint);
                // When pt1 lies outside the circle, the sample point is the trimmed line's begin
                // point, moved only TOLERANCE_EQUAL perpendicular toward pt2's side.
                offsetV.Length = CommandConstants.TOLERANCE_EQUAL;
                offsetV.Rotate90(side);
                point = startoffsetLine + offsetV;
            }
            else
            {
                offsetLine.ProjectPoint(centerPoint, out var startParam, out Pt, out Side side);
                // The line is restarted at the projected center only when the projection falls
                // past its begin point. Pt is used below whether or not the line was restarted.
                if (startParam > 0)
                    offsetLine = new Line(Pt, offsetLine.EndPoint);

                var startoffsetLine = offsetLine.BeginPoint;
                var sideOfCenter = Line2D.SideOfPoint(ref startoffsetLine, ref offsetPoint, ref centerPoint);
                var pointPositionOfPt2 = Line2D.SideOfPoint(ref startoffsetLine, ref offsetPoint, ref pt2);
                // When the center and pt2 lie on opposite sides, the arc point is taken one radius
                // from the center toward Pt. Otherwise it is taken in the reversed direction.
                if (sideOfCenter != pointPositionOfPt2)
                {
                    var offsetV = FilletChamferCommonCalculator.ToVector(centerPoint, Pt);
                    offsetV.Length = arc1.Radius;
                    var arcPoint = centerPoint + offsetV;
                    shrinkArc1.ProjectPoint(arcPoint, out var shrinkArcStartParam, out Point3D _, out side);
                    // The shrunk arc is restarted at arcPoint only when arcPoint projects into its
                    // parameter range (0, 1]. The center, end point and side are kept.
                    if (shrinkArcStartParam > 0 && shrinkArcStartParam <= 1)
                    {
                        shrinkArc1 = new Arc(arcPoint, arc1.RadiusPoint, shrinkArc1.EndPoint, shrinkArc1.Side);
                        if (offstDirection)
                            arc1 = shrinkArc1;
                    }
                    point = Point3D.MidPoint(offsetPoint, arcPoint);
                }
                else
                {
                    var perpendicular = FilletChamferCommonCalculator.ToVector(Pt, centerPoint);
                    perpendicular.Length = arc1.Radius;
                    var arcPoint = centerPoint + perpendicular;
                    shrinkArc1.ProjectPoint(arcPoint, out var shrinkArcStartParam, out Point3D _, out side);
                    if (shrinkArcStartParam > 0 && shrinkArcStartParam <= 1)
                    {
                        shrinkArc1 = new Arc(arcPoint, arc1.RadiusPoint, shrinkArc1.EndPoint, shrinkArc1.Side);
                        if (offstDirection)
                            arc1 = shrinkArc1;
                    }
                    point = Point3D.MidPoint(offsetPoint, arcPoint);
                }
            }
            var MaxValue = ComputeMaxParameter(offsetLine, 0, point, arc1);
            // The arc's own bound is consulted only for short arcs, those shorter than three
            // quarters of the radius; for a radius of 8 the threshold is 6. It replaces MaxValue
            // only when it is a number and smaller.
            if (shrinkArc1.Length2D < (shrinkArc1.Radius * 0.75))
            {
                var minvalue = ComputeMaxParameter(shrinkArc1, 0, point, line1);
                if (!double.IsNaN(minvalue) && minvalue < MaxValue)
                    MaxValue = minvalue;
            }
            return (0, MaxValue);
        }

        /// <summary>
        /// Dispatches a line-arc fillet by comparing the distance from the arc center to the line
        /// with the arc radius. For example, radius 5 and distance 7 give an offsetLength of 2,
        /// which takes the ComputeLineArcParameters path.
        /// </summary>
        static (double startParameter, double endParameter) ComputeLineParameters(Line line1, Arc arc1, Point3D pt1, Point3D pt2, bool offstDirection)
        {
            Point3D pickedPoint1 = pt1;
            line1.ProjectPoint(arc1.RadiusPoint, out var startParam, out Point3D prjPt, out Side side);

            var origPoint = arc1.RadiusPoint;

            bool isLinearcInsamedir = Line2D.SideOfPoint(ref origPoint, ref prjPt, ref pickedPoint1) == Line2D.SideOfPoint(ref origPoint, ref prjPt, ref pt2);

            var lineV = origPoint - prjPt;

            var offsetLength = lineV.Length2D - arc1.Radius;

            // A line within half a millimetre of tangency returns (0, 0), but only when both picks
            // lie on the same side of the center-to-projection line. Otherwise a near-tangent line
            // still goes through the sign test below.
            if (Math.Abs(offsetLength) < CommandConstants.TOLERANCE_0_5MM && isLinearcInsamedir)
                return (0, 0);

            if (offsetLength > 0.0)
            {
                return ComputeLineArcParameters(line1, arc1, pickedPoint1, pt2, offstDirection);
            }
            else
            {
                var intersections = new Intersections();
                line1.Intersect(arc1, false, intersections);
                // offsetPoint for the arc-arc path is the line-circle intersection closest to the
                // first picked point.
                Point3D refOffsetPoint = intersections.OrderBy(m => m.Point.DistanceXY(ref pickedPoint1)).FirstOrDefault().Point;

                return ComputeArcArcParameters(line1, arc1, pickedPoint1, pt2, offstDirection, refOffsetPoint);
            }
        }
    }
}
