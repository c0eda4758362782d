/*
 * Computes 2D fillet geometry: distances to tangent points along corner legs, the radius of a
 * circle tangent to one segment at a given parameter and also tangent to a second segment, and the
 * allowed radius range for a fillet between two arcs. ComputeTTFromT builds candidate leg
 * directions and tests each one with ComputeTangentPointDistance. ComputeTTMinMax sorts arc pairs
 * into concentric, intersecting and separate cases. The separate case bounds the maximum radius by
 * calling ComputeTFromTT at the arc ends. Degenerate cases shown here return NaN, so callers must
 * test for it.
 */
using System;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Interfaces.Client;
using Arc = Brimeto.Vce.Geometry.PolySeg.Segment.Arc;

namespace Brimeto.Sdk.UI.Commands.Calculators
{
    /// <summary>
    /// Provides a collection of static functions that 
    /// performs calculations related to fillet that
    /// are used to perform calculations that are then 
    /// used to create and edit fillets.
    /// </summary>
    public static partial class FilletCalculator
    {
        /// <summary>
        /// With f the unit direction of the first leg, s the unit direction of the second and L the
        /// first leg's 2D length, this solves d = ((target − corner)·s + L f·s) / ((f − s)·s). It
        /// then moves corner by (d − L) along f and steps back d along s to get tangentPoint, and
        /// returns d scaled by the 2D length of s.
        /// </summary>
        private static double ComputeTangentPointDistance(Point3D start, Point3D corner, Point3D target, out Point3D tangentPoint)
        {
            // Set first, so every NaN exit leaves the out point undefined.
            tangentPoint = Point3D.Undefined;

            Vector3D firstDirection = FilletChamferCommonCalculator.ToVector(start, corner);
            // The length is read before Normalize, which rescales the vector in place.
            double firstLength = firstDirection.Length2D;
            firstDirection.Normalize();
            Vector3D secondDirection = FilletChamferCommonCalculator.ToVector(target, corner);
            secondDirection.Normalize();
            Point3D targetPoint = target;
            Point3D cornerPoint = corner;

            double denominator = (firstDirection.X - secondDirection.X) * secondDirection.X +
                                 (firstDirection.Y - secondDirection.Y) * secondDirection.Y;
            double numerator = (targetPoint.X - cornerPoint.X) * secondDirection.X +
                               (targetPoint.Y - cornerPoint.Y) * secondDirection.Y +
                               firstLength * firstDirection.X * secondDirection.X +
                               firstLength * firstDirection.Y * secondDirection.Y;
            // For flat unit directions the denominator equals f·s − 1, which is zero when the two
            // legs point the same way.
            if (denominator == 0.0)
                return double.NaN;

            double distance = numerator / denominator;
            double extension = distance - firstLength;
            // Example: L = 4 and d = 5 give extension 1, so the point lies one unit past corner
            // along f.
            Point3D extendedPoint = cornerPoint + extension * firstDirection;
            if (extendedPoint.IsUndefined)
                return double.NaN;

            tangentPoint = extendedPoint - distance * secondDirection;
            return distance * secondDirection.Length2D;
        }

        /// <summary>
        /// Returns the radius of a circle that touches a at parameter t, is tangent to b, and has
        /// its center on the same side of both segments as p. Returns NaN on null segments, a NaN
        /// t, or when no candidate passes the checks.
        /// </summary>
        private static double ComputeTFromTT(Segment a, double t, Point3D p, Segment b)
        {
            if (a == null || b == null || double.IsNaN(t))
                return double.NaN;

            // All work happens in a frame where a begins at the origin. Clones are shifted, not
            // the inputs, and a radius does not change under translation.
            var offsetVector = new Vector3D(a.BeginPoint.X, a.BeginPoint.Y);
            Func<Segment, Segment> moveByOffset = segment =>
            {
                segment = segment.Clone();
                segment.Subtract(offsetVector, true);
                return segment;
            };
            a = moveByOffset(a);
            b = moveByOffset(b);
            p -= offsetVector;

            // The side of p relative to each segment, measured at p's foot point, is the reference
            // that any accepted center must match.
            FilletChamferCommonCalculator.GetPerpendicularPoint(a, p, out Point3D n1, out double n1T);
            FilletChamferCommonCalculator.GetPerpendicularPoint(b, p, out Point3D n3, out double n3T);
            a.Slope(n1T, out Vector3D v1);
            b.Slope(n3T, out Vector3D v2);
            Side side1 = Line2D.SideOfPoint(ref n1, ref v1, ref p);
            Side side2 = Line2D.SideOfPoint(ref n3, ref v2, ref p);
            // The circle must touch a at this point, so its center lies on the normal to a's slope
            // here.
            a.ComputePoint(t, out Point3D pointOnA);
            a.Slope(t, out Vector3D slopeAtT);

            // Each pass takes one normal direction (left, then right) to derive a candidate
            // radius.
            for (int sign = 0; sign < 2; sign++)
            {
                Vector3D v = slopeAtT;
                v.Rotate90(sign == 0 ? Side.Left : Side.Right);
                double u = v.Angle;
                double radius = double.NaN;

                if (b.Type == MetaType.Types.Line)
                {
                    double bLocationX = b.BeginPoint.X;
                    double bLocationY = b.BeginPoint.Y;
                    double X2b = b.EndPoint.X;
                    double Y2b = b.EndPoint.Y;
                    double deltaX = X2b - bLocationX;
                    double deltaY = Y2b - bLocationY;
                    // With d the vector along b, L its length and n the unit normal, this gives r
                    // = |d × (P − B)| / (L − d × n). Here |d × (P − B)| / L is P's distance to b's
                    // line. Near-zero denominators give no candidate.
                    double denominator = b.Length2D - deltaX * Math.Sin(u) + deltaY * Math.Cos(u);
                    if (Math.Abs(denominator) > 0.000001)
                        radius = Math.Abs((deltaX * (pointOnA.Y - bLocationY) - deltaY * (pointOnA.X - bLocationX)) / denominator);
                }
                else if (b.Type == MetaType.Types.Arc)
                {
                    Arc arc = b as Arc;
                    double arcCenterX = arc.RadiusPoint.X;
                    double arcCenterY = arc.RadiusPoint.Y;
                    double arcRadius = arc.Radius;
                    // Setting |P + r n − A| = R − r for arc center A and radius R gives r = (R² −
                    // |P − A|²) / (2(n·(P − A) + R)). The numerator below is R² − |P − A|² written
                    // out.
                    double denominator = 2 * (Math.Cos(u) * (pointOnA.X - arcCenterX) + Math.Sin(u) * (pointOnA.Y - arcCenterY) + arcRadius);
                    if (Math.Abs(denominator) > 0.000001)
                        radius = Math.Abs((arcRadius * arcRadius - pointOnA.X * pointOnA.X - pointOnA.Y * pointOnA.Y - arcCenterX * arcCenterX - arcCenterY * arcCenterY + 2 * pointOnA.X * arcCenterX + 2 * pointOnA.Y * arcCenterY) /
                            denominator);
                }

                if (!double.IsNaN(radius))
                {
                    // The absolute value drops which side the center lies on, so the candidate is
                    // placed on both sides of a and checked.
                    for (int s = 0; s < 2; s++)
                    {
                        v = slopeAtT;
                        v.Rotate90(s == 0 ? Side.Left : Side.Right);
                        u = v.Angle;
                        Point3D center = new Point3D(pointOnA.X + radius * Math.Cos(u), pointOnA.Y + radius * Math.Sin(u));
                        if (FilletChamferCommonCalculator.GetPerpendicularPoint(a, center, out n1, out n1T) &&
                            FilletChamferCommonCalculator.GetPerpendicularPoint(b, center, out n3, out n3T))
                        {
                            double l1 = Line2D.Length(ref center, ref n1);
                            double l2 = Line2D.Length(ref center, ref n3);
                            // The center must sit one radius from its foot points on a and on b,
                            // within 0.0001.
                            if (Math.Abs(l1 - radius) < 0.0001 && Math.Abs(l2 - radius) < 0.0001)
                            {
                                a.Slope(n1T, out v1);
                                b.Slope(n3T, out v2);

                                Side side3 = Line2D.SideOfPoint(ref n1, ref v1, ref center);
                                Side side4 = Line2D.SideOfPoint(ref n3, ref v2, ref center);
                                // This rejects circles tangent from the wrong side, for example a
                                // center across b from p.
                                if (side3 == side1 && side4 == side2)
                                {
                                    return radius;
                                }
                            }
                        }
                    }
                }
            }

            return double.NaN;
        }

        /// <summary>
        /// Looks for a leg direction of length t from a such that the tangent point found by
        /// ComputeTangentPointDistance lands on b. On the first match it returns that distance and
        /// sets n1 to the leg's far end.
        /// </summary>
        private static double ComputeTTFromT(Point3D a, double t, Point3D p, Point3D b, out Point3D n1)
        {
            Vector3D direction = a - p;
            direction.Normalize();
            // The roots of the quadratic are the sine values where the line cos = intercept +
            // slope·sin meets the unit circle. A zero denominator here makes slope infinite.
            double slope = (a.X - b.X - t * direction.X) / (a.Y - b.Y - t * direction.Y);
            double intercept = direction.X - slope * direction.Y;
            double linear = 2.0 * slope * intercept / (Math.Pow(slope, 2.0) + 1.0);
            double constant = (Math.Pow(intercept, 2.0) - 1.0) / (Math.Pow(slope, 2.0) + 1.0);
            // Math.Sqrt of a negative discriminant yields NaN, and that NaN carries through every
            // candidate.
            double firstRoot = (-linear + Math.Sqrt(linear * linear - 4.0 * constant)) / 2.0;
            double secondRoot = (-linear - Math.Sqrt(linear * linear - 4.0 * constant)) / 2.0;

            // Each root gives two candidates, one for each sign of the cosine, for four offsets of
            // length t in total.
            double cosine = Math.Sqrt(1.0 - firstRoot * firstRoot);
            Vector3D offset = new Vector3D(cosine * t, firstRoot * t);
            n1 = a - offset;
            double result = ComputeTangentPointDistance(n1, a, p, out Point3D tangentPoint);
            // IsDuplicate2D compares in the plane, so only the X and Y of the tangent point decide
            // the match.
            if (tangentPoint.IsDuplicate2D(b))
                return result;

            cosine = -cosine;
            offset = new Vector3D(cosine * t, firstRoot * t);
            n1 = a - offset;
            result = ComputeTangentPointDistance(n1, a, p, out tangentPoint);
            if (tangentPoint.IsDuplicate2D(b))
                return result;

            cosine = Math.Sqrt(1.0 - secondRoot * secondRoot);
            offset = new Vector3D(cosine * t, secondRoot * t);
            n1 = a - offset;
            result = ComputeTangentPointDistance(n1, a, p, out tangentPoint);
            if (tangentPoint.IsDuplicate2D(b))
                return result;

            cosine = -cosine;
            offset = new Vector3D(cosine * t, secondRoot * t);
            n1 = a - offset;
            // The fourth candidate is returned without checking it against b.
            result = ComputeTangentPointDistance(n1, a, p, out tangentPoint);
            return result;
        }

        /// <summary>
        /// Given the data defining two possibly unequal arcs
        /// return the minimum and maximum radius
        /// of a tangent fillet.
        /// </summary>
        /// <param name="firstArc"> the first arc in the fillet.</param>
        /// <param name="secondArc"> the second arc in the fillet.</param>
        /// <param name="point"> the side point for the first arc.</param>
        /// <param name="secondPoint"> the side point for the second arc.</param>
        /// <param name="firstDir"> the direction of the first point.</param>
        /// <param name="secondDir"> the direction of the second point.</param> 
        /// <returns> the minimum and maximum radius for the tangent fillet.</returns>
        private static (double min, double max) ComputeTTMinMax(Arc firstArc, Arc secondArc, Point3D point, Point3D secondPoint, bool firstDir, bool secondDir)
        {
            Intersections intersections;

            // test for concentric arcs
            if (firstArc.RadiusPoint.IsDuplicate2D(secondArc.RadiusPoint))
            {
                // Concentric arcs of equal radius leave no gap to fill, so both bounds are zero.
                if (Math.Abs(firstArc.Radius - secondArc.Radius) < 0.0001)
                    return (0.0, 0.0);

                // Example: radii 5 and 3 give a single allowed radius of 1.
                double radiusValue = Math.Abs(firstArc.Radius - secondArc.Radius) / 2;
                return (radiusValue, radiusValue);
            }

            // Two or more intersections take the crossing path; zero or one falls through to the
            // separate-arcs path.
            intersections = new Intersections();
            ((Segment)firstArc).Intersect(secondArc, true, intersections);
            // Compute the Min/max radii for the arcs that intersect
            if (intersections.Count > 1)
                return ComputeTTMinMaxWithIntersection(firstArc, secondArc, point, secondPoint, firstDir, secondDir,
                    intersections);

            return ComputeTTMinMaxWithNoIntersection(firstArc, secondArc, point, secondPoint, firstDir, secondDir);
        }

        private static (double min, double max) ComputeTTMinMaxWithNoIntersection(Arc pFirstArc, Arc psecondArc,
            Point3D pPoint, Point3D pSecondPoint, bool pFirstDir, bool pSecondDir)
        {
            Point3D centerFirst = pFirstArc.RadiusPoint;
            Point3D centerSecond = psecondArc.RadiusPoint;
            // The fillet is on opposite sides when the two side points fall on different sides of
            // the line through both centers.
            Boolean isOpposite = Line2D.SideOfPoint(ref centerFirst, ref centerSecond, ref pPoint) !=
                                 Line2D.SideOfPoint(ref centerFirst, ref centerSecond, ref pSecondPoint);

            // These near points are where each arc faces the other arc's center; if they coincide,
            // the circles touch there.
            Point3D firstNearPoint = FilletChamferCommonCalculator.GetPointOnArcToTargetPoint(pFirstArc, centerSecond);
            Point3D secondNearPoint = FilletChamferCommonCalculator.GetPointOnArcToTargetPoint(psecondArc, centerFirst);
            Boolean bothDup = firstNearPoint.IsDuplicate2D(secondNearPoint);
            Boolean isOutside = IsOutsideFillet(pFirstArc, psecondArc, pPoint, pSecondPoint, pFirstDir, pSecondDir);

            Vector3D centerToCenter = centerFirst - centerSecond;
            double firstLength = centerToCenter.Length2D;

            // Example: radii 5 and 2 with centers 1 apart give an inside range of (1, 2) and an
            // outside range of (2 + 1, (7 + 1) / 2) = (3, 4).
            if (firstLength < System.Math.Max(pFirstArc.Radius, psecondArc.Radius))
            {
                double internalMinimumFillet = System.Math.Abs(pFirstArc.Radius - psecondArc.Radius);
                if (!isOutside)
                    return ((internalMinimumFillet - firstLength) / 2.0,
                        (System.Math.Abs(pFirstArc.Radius - psecondArc.Radius) + firstLength) / 2.0);

                // Internally tangent circles leave no room for an outside fillet.
                if (System.Math.Abs(internalMinimumFillet - firstLength) < 0.0001)
                    return (0.0, 0.0);

                return (System.Math.Min(pFirstArc.Radius, psecondArc.Radius) + (internalMinimumFillet - firstLength) / 2.0,
                    (pFirstArc.Radius + psecondArc.Radius + firstLength) / 2.0);
            }

            // Touching circles filleted across the center line give a zero range.
            if (bothDup && isOpposite)
            {
                return (0.0, 0.0);
            }

            if (isOpposite)
            {
                // Opposite sides are only solvable when the helper accepts the arc and point
                // layout; otherwise both bounds are NaN.
                if (!AreArcRadiusMinusPointRelativelySame(pFirstArc, psecondArc, pPoint, pSecondPoint, pFirstDir, pSecondDir))
                    return (double.NaN, double.NaN);
                return ComputeTTMinMaxSpecial(pFirstArc, psecondArc, pPoint, pSecondPoint, pFirstDir, pSecondDir);
            }

            Boolean hasOpenMaximum = HasOpenMaximum(pFirstArc, psecondArc, pPoint, pSecondPoint, pFirstDir, pSecondDir);
            double minimumFillet;
            // The inside minimum is half the gap between the circles. Example: centers 10 apart
            // with radii 3 and 2 give 2.5.
            if (isOutside && hasOpenMaximum)
                minimumFillet = ComputeTTMinimumOutside(pFirstArc, psecondArc, pPoint, pSecondPoint, pFirstDir, pSecondDir);
            else
                minimumFillet = (firstLength - (pFirstArc.Radius + psecondArc.Radius)) / 2.0;

            // When the maximum is open, the constant 13.0 is returned as the upper value.
            if (hasOpenMaximum)
                return (minimumFillet, 13.0);

            Arc firstArc = GetArcFromRelativeLocations(pFirstArc, firstNearPoint, pPoint, pFirstDir);
            Arc secondArc = GetArcFromRelativeLocations(psecondArc, secondNearPoint, pSecondPoint, pSecondDir);

            Point3D middlePoint = Point3D.MidPoint(firstNearPoint, secondNearPoint);
            // If the arcs touch, the midpoint lies on both circles. It is shifted a quarter turn
            // around the first center, toward pPoint's side, so it can act as a side reference.
            if (bothDup)
            {
                Vector3D tempVector = middlePoint - centerFirst;
                Side side = Line2D.SideOfPoint(ref centerFirst, ref middlePoint, ref pPoint);
                tempVector.Rotate90(side);
                middlePoint += tempVector;
            }

            // Each arc end, at parameter 0, is tested against the other original arc. The smaller
            // valid radius wins, and NaN results only when both tests fail.
            double firstMaximumFillet = ComputeTFromTT(firstArc, 0.0, middlePoint, psecondArc);
            double secondMaximumFillet = ComputeTFromTT(secondArc, 0.0, middlePoint, pFirstArc);
            double maximumFillet;
            if (double.IsNaN(firstMaximumFillet))
                maximumFillet = secondMaximumFillet;
            else if (double.IsNaN(secondMaximumFillet))
                maximumFillet = firstMaximumFillet;
            else
                maximumFillet = Math.Min(firstMaximumFillet, secondMaximumFillet);
            return (minimumFillet, maximumFillet);
        }
    }
}
