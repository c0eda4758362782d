/*
 * Collects cross section points, reduces them to chains of straight line segments in the X/Z plane
 * and picks one segment joint as the end break. Points go in through AddCrossSectionPoint, and
 * Analyse must run before any fitting, because it sets scanSpacing, which every tolerance depends
 * on. GetResult then refits the reduced points and stores the chosen joint in prevEndBreak;
 * GetResult and GetVerticalFeaturePoint on other extractors read that field. So the order in which
 * extractors run decides whose earlier breaks guide the search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARTEBEX.UI.Commands.TargetExtraction;
using Brimeto.Vce.Data.PointCloudByQueryIntf;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace GARTEBEX.UI.Commands.FeaturePointExtraction
{
    partial class CrossSectionExtractor : FeatureExtractor
    {

        /// <summary>
        /// Raw points until Analyse succeeds; after that, only the end points of the fitted
        /// segments, so GetResult fits against that reduced set.
        /// </summary>
        List<TransformPoint> cachedPoints;
        /// <summary>
        /// Last fit from GetResult; kept between calls when oldCSPts equals increment, so a later
        /// call can reuse it.
        /// </summary>
        List<LinearFunction> functions;
        /// <summary>
        /// Scales every tolerance: the fit tolerance is scanSpacing times a count times this value,
        /// and the shortest splittable part in X is 3 × 2 × 0.025 = 0.15.
        /// </summary>
        private const double maxLineError = 0.025;
        /// <summary>
        /// With 3, fewer than 6 points yields nothing, and the recursive split stops at parts of
        /// exactly 4 points.
        /// </summary>
        private const int defaultGroundScanLines = 3;
        private const double maxBreakOffset = 1d;
        /// <summary>
        /// Stays NaN until Analyse runs on at least 6 points; GetMaxErrorDistance throws while it
        /// is NaN.
        /// </summary>
        private double scanSpacing = double.NaN;
        /// <summary>
        /// Holds the adjusted increment from the last GetResult call, not the value that was passed
        /// in.
        /// </summary>
        private double oldCSPts = double.NaN;
        private const double minSearchDistance = 0.001;
        
        /// <summary>
        /// May be null, either after a short point set or when no break matched.
        /// </summary>
        private EndBreak prevEndBreak;
        /// <summary>
        /// 30 degrees in radians, about 0.524; it limits angle errors and sets the smallest grade
        /// change that counts.
        /// </summary>
        private const double maxErrorAngle = 30d * (Math.PI / 180);

        /// <summary>
        /// Creates an extractor with an empty set of cross section points
        /// </summary>
        public CrossSectionExtractor()
        {
            cachedPoints = new List<TransformPoint>();
        }
       
        public override void AddCrossSectionPoint(PointInfo point, Point3D rPoint)
        {
            cachedPoints.Add(new TransformPoint(point, rPoint));
        }

        /// <summary>
        /// Creates an array of this type of extractor
        /// </summary>
        /// <param name="arrayLength"></param>
        /// <returns></returns>
        public override FeatureExtractor[] CreateArray(int arrayLength)
        {
            // Elements stay null until filled; GetResult casts entries with as, so any that are
            // not CrossSectionExtractor become null breaks.
            FeatureExtractor[] extractors = new CrossSectionExtractor[arrayLength];
            return extractors;
        }

        public override FeatureExtractor CreateNew()
        {
           return new CrossSectionExtractor();
        }

        /// <summary>
        /// Sorts the cached cross section points into a line, measures the scan spacing
        /// and reduces the points to the end points of the fitted linear functions
        /// </summary>
        public override void Analyse()
        {
            // Returning here leaves scanSpacing NaN and cachedPoints unreduced.
            if (cachedPoints.Count < 2 * defaultGroundScanLines)
                return;

            // First sort the set of points into lines
            List<TransformPoint> sortedPoints = FormLines(cachedPoints.OrderBy(x => x.TPoint.X).ToList());

            // Z extent of the ordered points; for Z from 1.2 to 3.2 this is 2.0, so the tolerance
            // at 3 lines is 2.0 × 3 × 0.025 = 0.15.
            scanSpacing = DefaultScan(sortedPoints);


            List<LinearFunction> linearFunctions = FindBestLinearFunctions(sortedPoints, GetMaxErrorDistance(defaultGroundScanLines));

            // Neighbouring segments share an end point, so n segments give n + 1 points.
            cachedPoints = linearFunctions.Select(x => x.Point1).ToList();
            cachedPoints.Add(linearFunctions.Last().Point2);
        }

        /// <summary>
        /// Fits linear functions to the cached points and returns the point of the end break,
        /// guided by the end breaks found by the other extractors
        /// </summary>
        /// <param name="increment"></param>
        /// <param name="gutterPoints"></param>
        /// <param name="fullGroundPoints"></param>
        /// <returns></returns>
        public override TransformPoint GetResult(int increment, FeatureExtractor[] gutterPoints, out Point3D[] fullGroundPoints)
        {
            CrossSectionExtractor[] extractors = gutterPoints.Select(x => x as CrossSectionExtractor).ToArray();

            if (cachedPoints.Count < 2 * defaultGroundScanLines)
            {
                fullGroundPoints = null;
                prevEndBreak = null;
                return null;
            }

            // Keeps the order of gutterPoints; the selection code reads entries 0, 1 and 4, so the
            // array needs at least five entries.
            EndBreak[] extractedBreaks = extractors.Select(x => (x == null) ? null : x.prevEndBreak).ToArray();

            // A negative increment asks for a break-guided search, or for a plain search when no
            // other extractor holds a break.
            if (increment < 0)
            {
                if (extractedBreaks.Any(x => x != null))
                {
                    List<LinearFunction> fitBreaks = ExtractSingleEndBreak(cachedPoints, extractedBreaks);

                    functions = fitBreaks;
                }
                else
                {

                    functions = ExtractSingleCrossSectionLines(cachedPoints);
                }
            }
            else if (double.IsNaN(oldCSPts) || oldCSPts != increment)
            {
                // An increment of 40 becomes 10; one of 12 becomes 3 and is raised to 6, which
                // gives a tolerance of scanSpacing × 6 × 0.025.
                increment = increment / 4;
                if (increment < 2 * defaultGroundScanLines)
                    increment = 2 * defaultGroundScanLines;
                functions = FindBestLinearFunctions(cachedPoints, GetMaxErrorDistance(increment));

            }
            oldCSPts = increment;

            // An empty fit happens when the break-guided search finds no suitable line count;
            // prevEndBreak is left as it was.
            if (!functions.Any())
            {
                fullGroundPoints = null;
                return null;
            }
                    

            // Fitting uses TPoint, while the caller receives RPoint for every joint, both ends
            // included.
            List<Point3D> outputPoints = functions.Select(x => x.Point1.RPoint).ToList();
            outputPoints.Add(functions.Last().Point2.RPoint);
            fullGroundPoints = outputPoints.ToArray();

            // create extracted points
            if (extractedBreaks.Any(x => x != null))
            {
                // Matches the joints against other extractors' breaks by angle; otherwise the
                // joint nearest the origin in X/Z is taken.
                prevEndBreak = FindBestEndIndex(functions, extractedBreaks);
            }
            else
            {
                prevEndBreak = FindMaximumPlateauIndex(functions);
            }

           
            if (prevEndBreak == null)
                return null;
            else
                return prevEndBreak.Point;
        }

   
        /// <summary>
        /// After creating the linear functions for cross section points, use them to find the points
        /// where a grade break occurs in order or vertical feature points
        /// </summary>
        /// <param name="point"> this index</param>
        /// <param name="profiles"></param>
        /// <returns></returns>
        public List<TransformPoint> GetVerticalFeaturePoint(int point, FeatureExtractor profiles)
        {
            List<TransformPoint> outputPoints = new List<TransformPoint>();
            // The neighbouring extractor's break gives the far end of the section line.
            EndBreak end = (profiles as CrossSectionExtractor)?.prevEndBreak;
            if (end == null)
                return outputPoints;

            Point3D endLocation = end.Point.TPoint;

            if (prevEndBreak == null || !endLocation.Is3D)
                return outputPoints;

            Point3D transformEndPoint = prevEndBreak.Point.TPoint;

            // ProjectOntoSection expects the points in Y order, and it measures offsets from this
            // extractor's break along the line to the other break.
            List<TransformPoint> pointsBeforeEnd = ProjectOntoSection(m_RowPoints.OrderBy(x => x.TPoint.Y).ToList(), transformEndPoint, endLocation);

            if (pointsBeforeEnd.Count < 2*defaultGroundScanLines)
                return outputPoints;

            // Keeps only sections whose projected points rise enough relative to scanSpacing to
            // hold a vertical feature.
            double heightDiff = pointsBeforeEnd.Max(x => x.TPoint.Z) - pointsBeforeEnd.Min(x => x.TPoint.Z);

            if (heightDiff < scanSpacing * 2 * maxLineError)
                return outputPoints;

            if (point < 2*defaultGroundScanLines)
                point = (int) defaultGroundScanLines*2;

            // For a height difference of 0.5 and point at its floor of 6, the tolerance is 0.5 × 6
            // × 0.025 = 0.075.
            double searchDistance = heightDiff * point * maxLineError;

            List<LinearFunction> gradeBreaks = FindBestLinearFunctions(pointsBeforeEnd, searchDistance);

            if (gradeBreaks.Count <= 1)
                return outputPoints;

            // Largest angle change between neighbouring segments; below 30 degrees the section
            // counts as having no grade break.
            double largerAngle = 0;
            for (int i = 1; i < gradeBreaks.Count; i++)
            {
                double errorAngle = Math.Abs(gradeBreaks[i].Angle - gradeBreaks[i - 1].Angle);
                if (errorAngle > largerAngle)
                    largerAngle = errorAngle;
            }

            if (largerAngle < maxErrorAngle)
                return outputPoints;

            outputPoints.AddRange(gradeBreaks.Select(x => x.Point1));
            outputPoints.Add(gradeBreaks.Last().Point2);

            return outputPoints;
        }

        /// <summary>
        /// A grade break between two adjoining linear functions
        /// </summary>
        private class EndBreak
        {
            /// <summary>
            /// Either function may be null, but not both, since the constructor then dereferences
            /// EndFunction.
            /// </summary>
            public LinearFunction StartFunction { get; private set; }

            public LinearFunction EndFunction { get; private set; }

            public TransformPoint Point { get; private set; }

            /// <summary>
            /// X of the break point, compared against X values of later fits.
            /// </summary>
            public double Offset { get; private set; }

            public EndBreak(LinearFunction startFunction, LinearFunction endFunction)
            {
                StartFunction = startFunction;
                EndFunction = endFunction;
                Point = StartFunction?.Point2 ?? EndFunction.Point1;
                Offset = Point.TPoint.X;
            }
        }

        /// <summary>
        /// A straight line in the X/Z plane between two points
        /// </summary>
        private class LinearFunction
        {
            public TransformPoint Point1 { get; set; }

            public TransformPoint Point2 { get; set; }

            public double Coefficient { get; private set; }

            public double Intercept { get; private set; }

            public double Angle { get; private set; }

            public LinearFunction(TransformPoint point1, TransformPoint point2)
            {
                Point1 = point1;
                Point2 = point2;
                Point3D start = point1.TPoint;
                Point3D end = point2.TPoint;
                // Clamping the run keeps vertical or backward steps finite; they get a huge slope
                // with the sign of the Z change and an angle near ±90 degrees.
                double run = Math.Max(end.X - start.X, 1e-9);
                Coefficient = (end.Z - start.Z) / run;
                Intercept = start.Z - start.X * Coefficient;
                Angle = Math.Atan(Coefficient);
            }

            /// <summary>
            /// Finds the point with the largest distance to the line
            /// </summary>
            /// <param name="points"></param>
            /// <param name="index"></param>
            /// <param name="itemAt"></param>
            /// <returns></returns>
            public double GetMaxError(IReadOnlyList<TransformPoint> points, out int index, out TransformPoint itemAt)
            {
                double maxError = 0;
                index = 0;
                int count = points.Count;
                double norm = Math.Sqrt(Coefficient * Coefficient + 1);
                itemAt = null;
                for (int i = 0; i < count; i++)
                {
                    TransformPoint point = points[i];
                    // Perpendicular distance in X/Z from the point to the line Z = Coefficient × X
                    // + Intercept.
                    double error = Math.Abs(Coefficient * point.TPoint.X - point.TPoint.Z + Intercept) / norm;
                    // A strict comparison keeps the first of equal maxima; if every point lies on
                    // the line, itemAt stays null and index stays 0.
                    if (error > maxError)
                    {
                        itemAt = point;
                        index = i;
                        maxError = error;
                    }
                }
                return maxError;
            }
        }
    }
}
