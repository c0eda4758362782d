/*
 * Fits a straight line to points in the XY plane by least squares and reports where it lies.
 * CalculateBestFitLine shifts the points to a hold point and gathers sums and extents through
 * CalculateCriticalBestFitData. It then solves slope and intercept and builds two end points with
 * LineEndPointCalculation, working in a frame turned 90 degrees when the points spread more in Y
 * than in X. CalculateResidualList projects every input point onto that line through
 * IntersectLines, which uses CrossX to tell the sides apart, and BestFitNormalizeEndPoints trims
 * the line to the farthest-apart projections. Z values are never read.
 */
namespace Takeoff.Reports
{
    using System;
    using System.Collections.Generic;
    using Brimeto.Vce.Geometry;

    public static class BestFitLine
    {
        /// <summary>
        /// Gives the unit vector perpendicular to A in XY, turned clockwise so (x, y) becomes (y,
        /// -x) scaled to length 1: A = (1, 1) gives (1, -1)/√2 and A = (1, 0) gives (0, -1).
        /// </summary>
        private static void CrossX(Point3D A, out Point3D crossvector)
        {
            Point3D point0 = new Point3D();
            point0.X = A.X;
            point0.Y = A.Y;

            double d = Math.Sqrt((A.X * A.X) + (A.Y * A.Y));

            crossvector = new Point3D();

            if (d < 1e-3)
            {
                // Degenerate vector, return it unchanged
                crossvector.X = A.X;
                crossvector.Y = A.Y;
                return;
            }

            A.X = A.X / d;
            A.Y = A.Y / d;

            if (A.Y >= 0.0)
            {
                crossvector.X = 1;
            }
            else
            {
                crossvector.X = -1;
            }

            // With A on the X axis the ratio below would divide by zero, so the perpendicular is
            // set directly: (±1, 0) becomes (0, ∓1).
            if (A.Y == 0)
            {
                crossvector.Y = -A.X;
                crossvector.X = 0;
            }
            else
            {
                // The ratio -X/Y with X fixed at ±1 is perpendicular to A, and the four checks
                // below flip Y so the result stays clockwise of A in each quadrant; A = (1, -1)/√2
                // starts as (-1, 1) and is flipped to (-1, -1).
                crossvector.Y = (0 - A.X) / A.Y;

                if (A.X > 0 && A.Y > 0 && crossvector.Y > 0)
                {
                    crossvector.Y = -crossvector.Y;
                }

                if (A.X > 0 && A.Y < 0 && crossvector.Y > 0)
                {
                    crossvector.Y = -crossvector.Y;
                }

                if (A.X < 0 && A.Y < 0 && crossvector.Y < 0)
                {
                    crossvector.Y = -crossvector.Y;
                }

                if (A.X < 0 && A.Y > 0 && crossvector.Y < 0)
                {
                    crossvector.Y = -crossvector.Y;
                }
            }

            d = Math.Sqrt((crossvector.X * crossvector.X) + (crossvector.Y * crossvector.Y));
            crossvector.X /= d;
            crossvector.Y /= d;

            // If normalization produced NaN, the result is forced onto an axis, keeping the sign
            // of the component that survived.
            if (double.IsNaN(crossvector.X))
            {
                crossvector.X = 0;
                crossvector.Y = double.IsNaN(crossvector.Y) ? 1 : Math.Sign(crossvector.Y);
            }
            else if (double.IsNaN(crossvector.Y))
            {
                crossvector.X = Math.Sign(crossvector.X);
                crossvector.Y = 0;
            }

            A.X = point0.X;
            A.Y = point0.Y;
        }

        /// <summary>
        /// Projects point0 onto the line through point1 and point2, returning the foot of the
        /// perpendicular and the signed distance to it. For point1 (0, 0), point2 (2, 0) and point0
        /// (1, -3), the foot is (1, 0) and the distance is +3.
        /// </summary>
        private static void IntersectLines(Point3D point1, Point3D point2, Point3D point0, out double segmentPosition, out Point3D intersection)
        {
            Point3D AP = new Point3D();
            AP.X = point0.X - point1.X;
            AP.Y = point0.Y - point1.Y;

            Point3D AB = new Point3D();
            AB.X = point2.X - point1.X;
            AB.Y = point2.Y - point1.Y;

            Point3D normal;
            CrossX(AB, out normal);

            // The dot product with the clockwise normal tells which side of point1→point2 holds
            // point0; points on the right or on the line get +1.
            double side = (normal.X * AP.X) + (normal.Y * AP.Y);

            if (side >= 0)
            {
                side = 1;
            }
            else
            {
                side = -1;
            }

            double UV = (AB.X * AP.X) + (AB.Y * AP.Y);
            double UU = (AB.X * AB.X) + (AB.Y * AB.Y);

            // UV/UU is the projection parameter along AB: 0 at point1, 1 at point2, and outside
            // that range when the foot lies beyond the segment.
            UV /= UU;
            AB.X *= UV;
            AB.Y *= UV;

            intersection = new Point3D();
            intersection.X = point1.X + AB.X;
            intersection.Y = point1.Y + AB.Y;

            AP.X = point0.X - intersection.X;
            AP.Y = point0.Y - intersection.Y;
            segmentPosition = side * Math.Sqrt((AP.X * AP.X) + (AP.Y * AP.Y));
        }

        /// <summary>
        /// Residuals are signed perpendicular distances kept in input order, so residualList[k] and
        /// intersectionList[k] belong to pts[k]. sdev is their root mean square, so residuals 3 and
        /// -1 give sqrt((9 + 1) / 2) = sqrt(5).
        /// </summary>
        private static void CalculateResidualList(List<Point3D> pts, Point3D B1, Point3D B2, out double sdev, out List<double> residualList, out List<Point3D> intersectionList)
        {
            sdev = 0;
            int i = 0;
            residualList = new List<double>();
            intersectionList = new List<Point3D>();
            for (int j = 0; j < pts.Count; j++)
            {
                Point3D pt8 = pts[j];
                double d;
                Point3D intersection;
                IntersectLines(B1, B2, pt8, out d, out intersection);
                i += 1;
                sdev += (d * d);
                residualList.Add(d);
                intersectionList.Add(intersection);
            }

            // Reached only with an empty list, leaving sdev at 0 and both lists empty.
            if (i <= 0)
            {
                sdev = 0;
                return;
            }

            sdev /= i;
            sdev = Math.Sqrt(sdev);
        }

        /// <summary>
        /// Checks every ordered pair of projected points for the largest separation, O(n²), and
        /// keeps the first pair found on ties. With fewer than two points, or with all projections
        /// coincident, B1 and B2 come back unchanged, because p2 starts at 0 and only a strictly
        /// larger distance replaces them.
        /// </summary>
        private static void BestFitNormalizeEndPoints(List<Point3D> intersectionList, Point3D B1, Point3D B2, out Point3D start, out Point3D end)
        {
            start = new Point3D();
            int capacity = intersectionList.Count;
            end = new Point3D();
            start.X = B1.X;
            start.Y = B1.Y;
            end.X = B2.X;
            end.Y = B2.Y;
            double p2 = 0.0;
            for (int i = 0; i < capacity; i++)
            {
                Point3D pointi = intersectionList[i];
                for (int j = 0; j < capacity; j++)
                {
                    if (i != j)
                    {
                        Point3D pointj = intersectionList[j];
                        double t = ((pointi.X - pointj.X) * (pointi.X - pointj.X)) + ((pointi.Y - pointj.Y) * (pointi.Y - pointj.Y));
                        if (Math.Sqrt(t) > p2)
                        {
                            start.X = pointi.X;
                            start.Y = pointi.Y;
                            end.X = pointj.X;
                            end.Y = pointj.Y;
                            p2 = Math.Sqrt(t);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Evaluates v = intercept + slope·u at u = minU and maxU and shifts the result by the
        /// origin. Origin (10, 5), slope 2, intercept 1 and u from 0 to 3 give (10, 6) and (13,
        /// 12).
        /// </summary>
        private static void LineEndPointCalculation(double originU, double originV, double minU, double maxU, double slope, double intercept, out Point3D lineOutStart, out Point3D lineOutEnd)
        {
            lineOutStart = new Point3D();
            lineOutEnd = new Point3D();

            lineOutEnd.X = originU + maxU;
            lineOutEnd.Y = originV + intercept + (slope * maxU);

            lineOutStart.X = originU + minU;
            lineOutStart.Y = originV + intercept + (slope * minU);
        }

        /// <summary>Calculate a best fit line to the input points.</summary>
        /// <param name="points">Points to calculate for.</param>
        /// <param name="startPoint">The start point of the computed line.</param>
        /// <param name="endPoint">The end point of the computed line.</param>
        /// <param name="residuals">The list of calculated residuals.</param>
        /// <param name="bestSdev">The standard deviation of the computed line.</param>
        /// <param name="holdPoint">The origin of the calculation; the first point is used when no value is given.</param>
        /// <param name="holdPointWeight">Not used by the calculation.</param>
        /// <returns>True if calculated, false otherwise.</returns>
        public static bool CalculateBestFitLine(List<Point3D> points, out Point3D startPoint, out Point3D endPoint, out List<double> residuals, out double bestSdev, Point3D? holdPoint, int holdPointWeight)
        {
            startPoint = new Point3D();
            endPoint = new Point3D();
            residuals = new List<double>();
            bestSdev = 0;
            // Fewer than two points cannot define a line, so the outputs stay at their defaults
            // and residuals stays empty.
            if (points.Count < 2)
            {
                return false;
            }

            double holdU;
            double holdV;
            // Only X and Y of the hold point are used; it becomes the origin of the u, v frame
            // that all sums are taken in.
            if (holdPoint.HasValue)
            {
                var holdPointXY = holdPoint.GetValueOrDefault(new Point3D());
                holdU = holdPointXY.X;
                holdV = holdPointXY.Y;
            }
            else
            {
                var selectedPoint = points[0];

                holdU = selectedPoint.X;
                holdV = selectedPoint.Y;
            }

            double lineMinU;
            double lineMaxU;
            double lineMinV;
            double lineMaxV;
            double lineSumAbsU;
            double lineSumAbsV;
            double lineSumUU;
            double lineSumVV;
            double lineSumUV;
            double lineSumU;
            double lineSumV;

            BestFitLine.CalculateCriticalBestFitData(
                           points,
                           holdU,
                           holdV,
                           out lineMinU,
                           out lineMaxU,
                           out lineMinV,
                           out lineMaxV,
                           out lineSumAbsU,
                           out lineSumAbsV,
                           out lineSumUU,
                           out lineSumVV,
                           out lineSumUV,
                           out lineSumU,
                           out lineSumV);

            int count = points.Count;
            // valueN and valueD are n² times the variance of u and of v, so u = 0, 1, 2 gives 3·5
            // − 3² = 6. When both are near zero, all points coincide and no direction exists.
            var valueN = (lineSumUU * count) - (lineSumU * lineSumU);
            var valueD = (lineSumVV * count) - (lineSumV * lineSumV);

            if (Math.Abs(valueN) < 0.000001 && Math.Abs(valueD) < 0.000001)
            {
                return false;
            }

            bool switchXY = false;
            // Fitting v on u breaks down for near-vertical data. When v varies more, the frame
            // turns 90 degrees counterclockwise, with u' = -v and v' = u, and every sum and hold
            // coordinate is rewritten to match; ΣUV changes sign because u'v' = -uv.
            if (Math.Abs(valueN) < Math.Abs(valueD))
            {
                switchXY = true;

                double temp = lineSumUU;
                lineSumUU = lineSumVV;
                lineSumVV = temp;

                lineSumUV = -lineSumUV;

                temp = lineSumV;
                lineSumV = lineSumU;
                lineSumU = -temp;

                temp = holdU;
                holdU = -holdV;
                holdV = temp;

                // Extents are negated and swapped too, so lineMinU can end up above lineMaxU; that
                // only changes which end point is built first.
                temp = lineMinU;
                lineMinU = -lineMinV;
                lineMinV = temp;

                temp = lineMaxU;
                lineMaxU = -lineMaxV;
                lineMaxV = temp;

                valueN = valueD;
            }

            // Least squares slope of v on u, m = (nΣuv − ΣuΣv)/valueN, then intercept b = (Σv −
            // mΣu)/n. Points (0,0), (1,1), (2,2) with the hold point at the origin give m = (15 −
            // 9)/6 = 1 and b = 0.
            var valueM = ((count * lineSumUV) - (lineSumU * lineSumV)) / valueN;

            double valueB = (lineSumV - (lineSumU * valueM)) / count;
            // Intercepts below 1e-6 in size are treated as exactly zero.
            if (Math.Abs(valueB) < 0.000001)
            {
                valueB = 0;
            }

            Point3D point4;
            Point3D point5;
            // Extents start at 0, so the u range always includes the hold point and the raw line
            // reaches at least to it.
            LineEndPointCalculation(holdU, holdV, lineMinU, lineMaxU, valueM, valueB, out point4, out point5);

            // Rotate the end points back into the original frame.
            if (switchXY)
            {
                // The clockwise turn (x, y) → (y, -x) undoes the counterclockwise frame change,
                // returning both end points to input coordinates.
                double x = point4.X;
                point4.X = point4.Y;
                point4.Y = -x;
                x = point5.X;
                point5.X = point5.Y;
                point5.Y = -x;
            }

            List<Point3D> intersectionList;
            // Residuals are measured from the untouched input points. The farthest pair of their
            // projections then replaces the raw end points, so the line spans the projected data
            // rather than reaching back to the hold point.
            CalculateResidualList(points, point4, point5, out bestSdev, out residuals, out intersectionList);
            BestFitNormalizeEndPoints(intersectionList, point4, point5, out startPoint, out endPoint);

            return true;
        }

        /// <summary>
        /// Sums Σu, Σv, Σu², Σv² and Σuv over points taken relative to the hold point, and tracks
        /// the u and v extents. The extents start at 0 rather than at the first point.
        /// </summary>
        private static void CalculateCriticalBestFitData(List<Point3D> points, double holdU, double holdV, out double lineMinU, out double lineMaxU, out double lineMinV, out double lineMaxV, out double lineSumAbsU, out double lineSumAbsV, out double lineSumUU, out double lineSumVV, out double lineSumUV, out double lineSumU, out double lineSumV)
        {
            lineMinU = 0;
            lineMaxU = 0;
            lineMinV = 0;
            lineMaxV = 0;
            lineSumAbsU = 0;
            lineSumAbsV = 0;
            lineSumUU = 0;
            lineSumVV = 0;
            lineSumUV = 0;
            lineSumU = 0;
            lineSumV = 0;

            // For each of the input points, add data to the summary sums
            foreach (var pt in points)
            {
                // Coordinates of the point relative to the hold point.
                var lineU = pt.X - holdU;
                var lineV = pt.Y - holdV;

                lineSumV += lineV;
                lineSumAbsV += Math.Abs(lineV);
                lineSumU += lineU;
                lineSumAbsU += Math.Abs(lineU);
                lineSumUV += lineU * lineV;
                lineSumVV += lineV * lineV;
                lineSumUU += lineU * lineU;

                if (lineU < lineMinU)
                {
                    lineMinU = lineU;
                }

                if (lineV < lineMinV)
                {
                    lineMinV = lineV;
                }

                if (lineU > lineMaxU)
                {
                    lineMaxU = lineU;
                }

                if (lineV > lineMaxV)
                {
                    lineMaxV = lineV;
                }
            }
        }
    }
}
