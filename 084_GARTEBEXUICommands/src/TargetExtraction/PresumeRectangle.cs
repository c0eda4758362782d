/*
 * Fits a rectangle to a set of 2D points and returns its four corners with an accuracy record.
 * Presume first tries a corner-based path on the points taken as an ordered outline. That path
 * trims duplicate closing points, drops near-straight points, keeps the four bends closest to 90
 * degrees and checks that each one is within 9 degrees of square. If that fails, it falls back to
 * Hough lines: each line is refitted, lines are grouped by their angle to the best-supported line,
 * parallel pairs are matched by spacing, and the chosen four sides are intersected into corners.
 * Both paths score the result as the mean 2D distance from evaluated points to the rectangle
 * outline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;

namespace GARTEBEX.UI.Commands.TargetExtraction
{
    public static class PresumeRectangle
    {
        const int minNumOfPoints = 20;

        /// <summary>
        /// Builds a closed PolySeg through the corners and averages, over the points that
        /// FindPointFromPoint succeeds on, the 2D distance to the point it finds. The out error
        /// value is ignored, and points it fails on do not count. Returns double.MinValue when
        /// there are no corners or no point succeeds, so a caller sees a negative sentinel rather
        /// than a zero error.
        /// </summary>
        private static double evaluateAvgError(RectangleParam params4Rectangle, Point3D[] points)
        {
            if (params4Rectangle.CornerPoints == null)
            {
                return double.MinValue;
            }
            List<Point3D> outlinePoints = new List<Point3D>();
            for (int i = 0; i < params4Rectangle.CornerPoints.Length; ++i)
            {
                Point3D pt = params4Rectangle.CornerPoints[i];
                outlinePoints.Add(pt);
            }
            PolySeg rectangle = new PolySeg();
            rectangle.Close(true);
            List<double> erros = new List<double>(points.Length);
            rectangle.Add(params4Rectangle.CornerPoints.ToList());
            foreach (Point3D pt in points)
            {
                if (rectangle.FindPointFromPoint(pt, out Point3D intersectPoint, out double error) == true)
                {
                    erros.Add(pt.Distance2D(intersectPoint));
                }
            }
            if (erros.Count() == 0)
            {
                return double.MinValue;
            }
            double avg = erros.Average();
            return avg;
        }

        /// <summary>
        /// Treats points as an ordered outline, so each point's neighbours are the ones before and
        /// after it, wrapping at the ends. On failure the outputs stay default-constructed, and
        /// Presume then tries the Hough path.
        /// </summary>
        private static bool presumeRectangleFromOutline(Point3D[] points, out RectangleParam Params4Rectangle, out PresumedAccuracyInfo Accuracy)
        {
            Params4Rectangle = new RectangleParam();
            Accuracy = new PresumedAccuracyInfo();
            if (points.Length < 4)
            {
                return false;
            }
            // Trailing points that duplicate the first point in 2D are trimmed, so a closed
            // outline that repeats its start is handled like an open one. Point 0 itself is never
            // trimmed. Example: 6 points whose last two equal point 0 leave numOfPoints at 4.
            int numOfPoints = points.Length;
            for (int i = numOfPoints - 1; i > 0; --i)
            {
                if (points[i].IsDuplicate2D(points[0]) == false)
                {
                    break;
                }
                --numOfPoints;
            }
            if (numOfPoints < 4)
            {
                return false;
            }
            // A point is dropped when its bend from the last kept point to the next point stays within
            // 0.02*pi, 3.6 degrees. Comparing against the last kept point rather than the previous
            // raw point lets runs of collinear points collapse onto their end points.
            HashSet<int> drops = new HashSet<int>();
            // Starting the reference at the last point makes point 0's previous neighbour the
            // closing point of the outline.
            Point3D latestRemainedPoiont = points[numOfPoints - 1];
            for (int i = 0; i < numOfPoints; ++i)
            {
                Point3D pt = points[i];
                Point3D next = ((i + 1) == numOfPoints) ? points[0] : points[i + 1];
                Vector3D v1 = latestRemainedPoiont - pt;
                Vector3D v2 = next - pt;
                // v1 points back and v2 points forward, so on a straight run they are opposite and
                // the deflection magnitude is close to pi.
                if (Math.PI - Math.Abs(Vector3D.DeflectionAngle(v1, v2)) <= Math.PI * 0.02)
                {
                    drops.Add(i);
                }
                else
                {
                    latestRemainedPoiont = pt;
                }
            }
            // Kept points stay in their original outline order, which the corner ranking below
            // needs to restore adjacency.
            List<Point3D> simplified = new List<Point3D>();
            for (int i = 0; i < numOfPoints; ++i)
            {
                if (drops.Contains(i) == true)
                {
                    continue;
                }
                simplified.Add(points[i]);
            }
            if (simplified.Count() < 4)
            {
                return false;
            }
            List<ValueTuple<int, Point3D, double>> bendAngles = new List<ValueTuple<int, Point3D, double>>();

            // Unlike the first pass, the reference advances on every point (see the end of the
            // loop), so each bend is measured against its immediate neighbours in the simplified
            // list.
            latestRemainedPoiont = simplified[simplified.Count() - 1];
            for (int i = 0; i < simplified.Count(); ++i)
            {
                Point3D pt = simplified[i];
                Point3D next = ((i + 1) == simplified.Count()) ? simplified[0] : simplified[i + 1];
                Vector3D v1 = latestRemainedPoiont - pt;
                Vector3D v2 = next - pt;
                double angle = Math.Abs(Vector3D.DeflectionAngle(v1, v2));
                // Only bends over 0.05*pi, 9 degrees, are recorded. The stored value is their
                // absolute distance from 90 degrees, and the sort below ranks candidates by it.
                if (Math.PI - angle > (Math.PI * 0.05))
                {
                    // Example: a 95 degree bend stores 5 degrees, a 90 degree bend stores 0, and a
                    // 150 degree bend stores 60. A 175 degree bend is not recorded at all.
                    angle = Math.Abs(angle - (0.5 * Math.PI));
                    bendAngles.Add((i, pt, angle));
                }
                latestRemainedPoiont = pt;
            }
            // Fewer than four sharp bends cannot give four corners.
            if (bendAngles.Count() < 4)
            {
                return false;
            }
            // Takes the four bends nearest to 90 degrees and re-sorts them by index to restore
            // outline order, so neighbouring entries are neighbouring corners. Example: stored
            // values 2, 3, 60, 4, 1 at indices 0 to 4 select indices 4, 0, 1 and 3, which are
            // reordered to 0, 1, 3, 4.
            Point3D[] corners = bendAngles.OrderBy(x => x.Item3).Take(4).OrderBy(x => x.Item1).Select(x => x.Item2).ToArray();

            // Each chosen corner, measured against the other chosen corners, must be within
            // 0.05*pi (9 degrees) of a right angle. Otherwise the outline path gives up.
            latestRemainedPoiont = corners[corners.Length - 1];
            for (int i = 0; i < corners.Length; ++i)
            {
                Point3D pt = corners[i];
                Point3D next = ((i + 1) == corners.Length) ? corners[0] : corners[i + 1];
                Vector3D v1 = latestRemainedPoiont - pt;
                Vector3D v2 = next - pt;
                if (Math.Abs(Math.Abs(Vector3D.DeflectionAngle(v1, v2)) - (0.5 * Math.PI)) > (Math.PI * 0.05))
                {
                    return false;
                }
                latestRemainedPoiont = pt;
            }

            Params4Rectangle = new RectangleParam(new Point3D[] { corners[0], corners[1], corners[2], corners[3] });

            Accuracy.NumberOfPoints = points.Length;
            // Here the evaluated points are the four corners, not the full input, so
            // NumberOfEvaluatedPoints is 4.
            Accuracy.NumberOfEvaluatedPoints = corners.Count();
            Accuracy.EvaluatedPoints = corners;
            Accuracy.EvaluatedValue = evaluateAvgError(Params4Rectangle, Accuracy.EvaluatedPoints);
            return true;
        }

        private static double evaluateAvgError(LineParam line1, LineParam line2)
        {
            Point3D line1StartPt = line1.StartPoint;
            Vector3D line1Directional = line1.Vector;

            Point3D line1MeanPt = Point3D.MeanValue(line1.StartPoint, line1.EndPoint);

            Point3D line2StartPt = line2.StartPoint;
            Vector3D line2Directional = line2.Vector;

            Point3D line2MeanPt = Point3D.MeanValue(line2StartPt, line2.EndPoint);

            double dist1 = Math.Sqrt(Line2D.Distance2ToPoint(ref line1StartPt, ref line1Directional, ref line2MeanPt));
            double dist2 = Math.Sqrt(Line2D.Distance2ToPoint(ref line2StartPt, ref line2Directional, ref line1MeanPt));

            return (dist1 + dist2) * 0.5;
        }

        /// <summary>
        /// Intersects the two lines as infinite lines. Returns Point3D.Undefined when
        /// IntersectInfiniteLine reports no intersection; the caller checks for that.
        /// </summary>
        private static Point3D intersect(LineParam line1, LineParam line2)
        {
            Point3D p0 = line1.StartPoint;
            Vector3D v1 = line1.Vector;
            Point3D p1 = line2.StartPoint;
            Vector3D v2 = line2.Vector;

            if (Line2D.IntersectInfiniteLine(
                ref p0,
                ref v1,
                ref p1,
                ref v2,
                out double nu,
                out double nv,
                out Point3D intersection) == false)
            {
                return Point3D.Undefined;
            }

            return intersection;
        }

        private static bool presumeRectangleFromHoughLines(Point3D[] points, out RectangleParam Params4Rectangle, out PresumedAccuracyInfo Accuracy)
        {
            Params4Rectangle = new RectangleParam();
            Accuracy = new PresumedAccuracyInfo();

            // The path fails at once if Hough extraction fails.
            if (ExtractLinesByHoughTransform.Extract(points, 50, out List<HoughLineParam> lines) == false)
            {
                return false;
            }
            List<ValueTuple<LineParam, PresumedAccuracyInfo>> linesFromHoughLine = new List<ValueTuple<LineParam, PresumedAccuracyInfo>>();
            foreach (HoughLineParam hough in lines)
            {
                // Each Hough line's points are refitted by PresumeLine, and lines whose fit fails
                // are dropped.
                if (PresumeLine.Presume(hough.Points.ToArray(), out LineParam line, out PresumedAccuracyInfo lineAccuracy) == true)
                {
                    linesFromHoughLine.Add((line, lineAccuracy));
                }
            }
            if (linesFromHoughLine.Count() < 2)
            {
                return false;
            }
            // Sorting by supporting point count makes First the best-supported line, which becomes
            // the reference for angle grouping.
            linesFromHoughLine = linesFromHoughLine.OrderByDescending(x => x.Item2.NumberOfPoints).ToList();

            ValueTuple<LineParam, PresumedAccuracyInfo> trustedLine = linesFromHoughLine.First();
            Func<Vector3D, Vector3D, int> get90DeflectionAngle = (v1, v2) =>
            {
                // Rounds the absolute deflection to the nearest 10 degrees and folds it into
                // 0..90, so parallel and perpendicular lines land on fixed keys. Example: 3 degrees
                // rounds to 0, gives 0; 88 degrees rounds to 90, gives 90; 178 degrees rounds to
                // 180, folds to 0.
                int deg = (int)Math.Round(Math.Abs(Vector3D.DeflectionAngle(v1, v2)) * 180 / Math.PI / 10, MidpointRounding.AwayFromZero) * 10;
                if (deg > 90)
                {
                    deg -= 180;
                }
                return Math.Abs(deg);
            };

            // Group keys run from 0 to 90 in steps of 10, in ascending order. The reference line
            // deflects 0 from itself, so the first group is always key 0: the reference line and
            // the lines parallel to it.
            var lineGroups = linesFromHoughLine.GroupBy(a => get90DeflectionAngle(trustedLine.Item1.Vector, a.Item1.Vector)).OrderBy(x => x.Key);
            if (lineGroups.Count() < 2)
            {
                return false;
            }
            var largestOrthoGroup = lineGroups.First();
            // If the parallel group has at least 2 lines, one perpendicular line is enough.
            // Otherwise the perpendicular group must have 2. Only the key 90 group qualifies, so
            // lines at 10 to 80 degrees are ignored.
            int minNumOfOrthoGroup = largestOrthoGroup.Count() >= 2 ? 1 : 2;
            var secondOrthoGroup = lineGroups.Skip(1).Where(a => (a.Count() < minNumOfOrthoGroup) == false).FirstOrDefault(x => x.Key == 90);
            if (secondOrthoGroup == null)
            {
                return false;
            }

            ValueTuple<LineParam, PresumedAccuracyInfo>[] orthLines1 = largestOrthoGroup.ToArray();
            ValueTuple<LineParam, PresumedAccuracyInfo>[] orthLines2 = secondOrthoGroup.ToArray();

            List<ValueTuple<double, LineParam, PresumedAccuracyInfo, LineParam, PresumedAccuracyInfo>> pair1 = new List<ValueTuple<double, LineParam, PresumedAccuracyInfo, LineParam, PresumedAccuracyInfo>>();
            List<ValueTuple<double, LineParam, PresumedAccuracyInfo, LineParam, PresumedAccuracyInfo>> pair2 = new List<ValueTuple<double, LineParam, PresumedAccuracyInfo, LineParam, PresumedAccuracyInfo>>();
            // Every unordered pair within a group is scored by its spacing. A group of n lines
            // gives n(n-1)/2 pairs, and a single line gives none.
            for (int i = 0; i < orthLines1.Count() - 1; ++i)
            {
                for (int j = i + 1; j < orthLines1.Count(); ++j)
                {
                    ValueTuple<LineParam, PresumedAccuracyInfo> l1 = orthLines1[i];
                    ValueTuple<LineParam, PresumedAccuracyInfo> l2 = orthLines1[j];
                    pair1.Add(new ValueTuple<double, LineParam, PresumedAccuracyInfo, LineParam, PresumedAccuracyInfo>(evaluateAvgError(l1.Item1, l2.Item1), l1.Item1, l1.Item2, l2.Item1, l2.Item2));
                }
            }
            for (int i = 0; i < orthLines2.Count() - 1; ++i)
            {
                for (int j = i + 1; j < orthLines2.Count(); ++j)
                {
                    ValueTuple<LineParam, PresumedAccuracyInfo> l1 = orthLines2[i];
                    ValueTuple<LineParam, PresumedAccuracyInfo> l2 = orthLines2[j];
                    pair2.Add(new ValueTuple<double, LineParam, PresumedAccuracyInfo, LineParam, PresumedAccuracyInfo>(evaluateAvgError(l1.Item1, l2.Item1), l1.Item1, l1.Item2, l2.Item1, l2.Item2));
                }
            }

            List<ValueTuple<double, LineParam, PresumedAccuracyInfo, LineParam, PresumedAccuracyInfo, LineParam, PresumedAccuracyInfo, ValueTuple<LineParam, PresumedAccuracyInfo>>> linePairs = new List<ValueTuple<double, LineParam, PresumedAccuracyInfo, LineParam, PresumedAccuracyInfo, LineParam, PresumedAccuracyInfo, ValueTuple<LineParam, PresumedAccuracyInfo>>>();
            foreach (var p1 in pair1)
            {
                foreach (var p2 in pair2)
                {
                    // Pairs are matched when their spacings agree within 3% of the larger one.
                    // Example: 100 and 98 differ by 2, which is under 3, so they match; 100 and 96
                    // do not. The entry stores the larger spacing, then the parallel pair's lines
                    // followed by the perpendicular pair's lines.
                    if (Math.Abs(p1.Item1 - p2.Item1) < Math.Max(p1.Item1, p2.Item1) * 0.03)
                    {
                        linePairs.Add(new ValueTuple<double, LineParam, PresumedAccuracyInfo, LineParam, PresumedAccuracyInfo, LineParam, PresumedAccuracyInfo, ValueTuple<LineParam, PresumedAccuracyInfo>>(Math.Max(p1.Item1, p2.Item1), p1.Item2, p1.Item3, p1.Item4, p1.Item5, p2.Item2, p2.Item3, (p2.Item4, p2.Item5)));
                    }
                }
            }
            // With no matching spacings, one of the cases below builds a single candidate. If
            // neither group has a pair, the list stays empty and the path fails.
            if (linePairs.Any() == false)
            {
                if (pair1.Any() == true)
                {
                    if (pair2.Any() == true)
                    {
                        // Both groups have pairs but none agree, so the widest pair of each is
                        // combined regardless of the mismatch.
                        ValueTuple<double, LineParam, PresumedAccuracyInfo, LineParam, PresumedAccuracyInfo> worst1 = pair1.OrderByDescending(x => x.Item1).FirstOrDefault();
                        ValueTuple<double, LineParam, PresumedAccuracyInfo, LineParam, PresumedAccuracyInfo> worst2 = pair2.OrderByDescending(x => x.Item1).FirstOrDefault();
                        linePairs.Add(new ValueTuple<double, LineParam, PresumedAccuracyInfo, LineParam, PresumedAccuracyInfo, LineParam, PresumedAccuracyInfo, ValueTuple<LineParam, PresumedAccuracyInfo>>(worst1.Item1, worst1.Item2, worst1.Item3, worst1.Item4, worst1.Item5, worst2.Item2, worst2.Item3, (worst2.Item4, worst2.Item5)));
                    }
                    else
                    {
                        // Only the parallel group has a pair, so the missing perpendicular side is
                        // made by shifting the group's first line by a distance equal to the
                        // pair's spacing.
                        var worst1 = pair1.OrderByDescending(x => x.Item1).First();
                        // calculated trace point
                        Point3D line11MeanPt = Point3D.MeanValue(
                            Point3D.MeanValue(worst1.Item2.StartPoint, worst1.Item2.EndPoint),
                            Point3D.MeanValue(worst1.Item4.StartPoint, worst1.Item4.EndPoint));
                        // stepwise to target rectangle
                        Point3D linePt = orthLines2.First().Item1.StartPoint;
                        Vector3D lineDir = orthLines2.First().Item1.EndPoint - orthLines2.First().Item1.StartPoint;
                        // The shift direction is turned by the side the parallel pair's centre
                        // lies on relative to the perpendicular line. Its length is then set to
                        // the pair's spacing, so both side spacings end up equal.
                        lineDir.Rotate90(Line2D.SideOfPoint(ref linePt, ref lineDir, ref line11MeanPt));
                        lineDir.Length = worst1.Item1;
                        LineParam translatedLine = new LineParam(orthLines2.First().Item1.StartPoint + lineDir, orthLines2.First().Item1.EndPoint + lineDir);
                        // The synthetic line has no fitted points behind it, so it gets an empty
                        // accuracy record.
                        PresumedAccuracyInfo translatedLineRestInfo = new PresumedAccuracyInfo();

                        linePairs.Add((
                            worst1.Item1, worst1.Item2, worst1.Item3, worst1.Item4, worst1.Item5,
                            orthLines2.First().Item1, orthLines2.First().Item2,
                            translatedLine, translatedLineRestInfo));
                    }
                }
                else
                {
                    // Mirror case: only the perpendicular group has a pair, and the parallel
                    // group's first line is shifted instead. The tuple keeps the same layout, with
                    // the parallel-direction lines in Item2 and Item4 and the perpendicular ones
                    // in Item6 and Rest.
                    if (pair2.Any() == true)
                    {
                        var worst2 = pair2.OrderByDescending(x => x.Item1).First();
                        // calculated trace point
                        Point3D line21MeanPt = Point3D.MeanValue(
                            Point3D.MeanValue(worst2.Item2.StartPoint, worst2.Item2.EndPoint),
                            Point3D.MeanValue(worst2.Item4.StartPoint, worst2.Item4.EndPoint));
                        // stepwise to target rectangle
                        Point3D linePt = orthLines1.First().Item1.StartPoint;
                        Vector3D lineDir = orthLines1.First().Item1.EndPoint - orthLines1.First().Item1.StartPoint;
                        lineDir.Rotate90(Line2D.SideOfPoint(ref linePt, ref lineDir, ref line21MeanPt));
                        lineDir.Length = worst2.Item1;
                        LineParam translatedLine = new LineParam(orthLines1.First().Item1.StartPoint + lineDir, orthLines1.First().Item1.EndPoint + lineDir);
                        PresumedAccuracyInfo translatedLineRestInfo = new PresumedAccuracyInfo();

                        linePairs.Add((
                            worst2.Item1,
                            orthLines1.First().Item1, orthLines1.First().Item2, translatedLine, translatedLineRestInfo,
                            worst2.Item2, worst2.Item3,
                            worst2.Item4, worst2.Item5));
                    }
                }
            }
            if (linePairs.Any() == false)
            {
                return false;
            }

            // Of all candidates, the one with the largest spacing wins.
            var bestLine = linePairs.OrderByDescending(x => x.Item1).First();

            // Item2 and Item4 are one pair of opposite sides, and Item6 and Rest.Item1 the other.
            // Intersecting them alternately walks round the rectangle, so the four corners come
            // out in order. The variable names are labels only; no position is checked.
            Point3D leftTop = intersect(bestLine.Item2, bestLine.Item6);
            Point3D topRight = intersect(bestLine.Item6, bestLine.Item4);
            Point3D rightBottom = intersect(bestLine.Item4, bestLine.Rest.Item1);
            Point3D bottomLeft = intersect(bestLine.Rest.Item1, bestLine.Item2);
            if (leftTop.IsUndefined == true ||
                topRight.IsUndefined == true ||
                rightBottom.IsUndefined == true ||
                bottomLeft.IsUndefined == true)
            {
                // Any missing intersection, for example between lines that do not cross, fails the
                // path.
                return false;
            }

            List<Point3D> evaluatedPoints = new List<Point3D>();
            // Evaluated points are pooled from the four sides' line fits, skipping sides whose
            // record or point array is null.
            if (bestLine.Item3?.EvaluatedPoints != null)
            {
                evaluatedPoints.AddRange(bestLine.Item3.EvaluatedPoints);
            }
            if (bestLine.Item7?.EvaluatedPoints != null)
            {
                evaluatedPoints.AddRange(bestLine.Item7.EvaluatedPoints);
            }
            if (bestLine.Item5?.EvaluatedPoints != null)
            {
                evaluatedPoints.AddRange(bestLine.Item5.EvaluatedPoints);
            }
            if (bestLine.Rest.Item2?.EvaluatedPoints != null)
            {
                evaluatedPoints.AddRange(bestLine.Rest.Item2.EvaluatedPoints);
            }

            Params4Rectangle = new RectangleParam(new Point3D[] { leftTop, topRight, rightBottom, bottomLeft });

            Accuracy.NumberOfPoints = points.Length;
            Accuracy.NumberOfEvaluatedPoints = evaluatedPoints.Count();
            Accuracy.EvaluatedPoints = evaluatedPoints.ToArray();
            // Scores the rectangle against the points that supported its sides.
            Accuracy.EvaluatedValue = evaluateAvgError(Params4Rectangle, Accuracy.EvaluatedPoints);
            return true;
        }

        /// <summary>
        /// Runs the outline path first and uses the Hough path only if it fails. Both paths reset
        /// the out values at the start, so a failed first attempt leaves nothing behind.
        /// </summary>
        public static bool Presume(Point3D[] points, out RectangleParam rectangle, out PresumedAccuracyInfo accuracy)
        {
            if (presumeRectangleFromOutline(points, out rectangle, out accuracy) == true)
            {
                return true;
            }
            return presumeRectangleFromHoughLines(points, out rectangle, out accuracy);
        }


    }
}
