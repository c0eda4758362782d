using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;
using GARTEBEX.UI.Commands.TargetExtraction;

namespace GARTEBEX.UI.Commands.FeaturePointExtraction
{
    partial class CrossSectionExtractor
    {
        /// <summary>
        /// Reorders transform points along a surface (vertical plane) based on the distance to the previous point
        /// </summary>
        /// <param name="points"> set of transform points</param>
        /// <returns></returns>
        private static List<TransformPoint> FormLines(IReadOnlyList<TransformPoint> points)
        {
            List<TransformPoint> outputPoints = new List<TransformPoint>();
            TransformPoint previous = points.First();
            TransformPoint bestSix = null;
            outputPoints.Add(previous);
            for (int currPointIndex = 1; currPointIndex < points.Count - 1; currPointIndex++)
            {
                TransformPoint currentPoint = points[currPointIndex];
                double distance = Distance3D(previous, currentPoint);

                int beginIndex = currPointIndex;
                currentPoint = GetMinNeighboredDistance(points, previous, distance, ref currPointIndex);
                if(beginIndex != currPointIndex)
                    bestSix = points[currPointIndex - 1];

                previous = currentPoint;
                outputPoints.Add(currentPoint);
            }
            TransformPoint last = points.Last();
            if(bestSix == null ||(Distance3D(outputPoints.Last(),last) < Distance3D(bestSix, last)))
                outputPoints.Add(last);
            return outputPoints;
        }

        /// <summary>
        /// Advances scanLineIndex along a list of points in order to return the best-bet point that neighbors a previous point.
        /// </summary>
        /// <param name="points"></param>
        /// <param name="previousPoint"></param>
        /// <param name="minDistance"></param>
        /// <param name="scanLineIndex"></param>
        /// <returns></returns>
        private static TransformPoint GetMinNeighboredDistance(IReadOnlyList<TransformPoint> points, TransformPoint previousPoint, double minDistance, ref int scanLineIndex)
        {
            TransformPoint bestPoint = points[scanLineIndex];

            for (int i = scanLineIndex + 1; i < points.Count; i++)
            {
                TransformPoint point = points[i];
                Point3D currentPoint = point.TPoint;
                if (currentPoint.X - previousPoint.TPoint.X > minDistance)
                    break;

                double distanceToPoint = Distance3D(previousPoint, point);
                if (distanceToPoint < minDistance)
                {
                    scanLineIndex = i;
                    bestPoint = point;
                    minDistance = distanceToPoint;
                }
            }
            return bestPoint;
        }

        /// <summary>
        /// Calculates the height range (Z extent) of a set of points.
        /// </summary>
        /// <param name="points"></param>
        /// <returns></returns>
        private static double DefaultScan(IReadOnlyList<TransformPoint> points)
        {
            double maxZValue = double.NegativeInfinity;
            double minZValue = double.MaxValue;
            foreach (var item in points.Select(x => x.TPoint))
            {
                if (item.Z > maxZValue)
                    maxZValue = item.Z;
                if (item.Z < minZValue)
                    minZValue = item.Z;
            }
            return (maxZValue - minZValue);
        }

        private static double Distance3D(TransformPoint p1, TransformPoint p2)
        {
            return Math.Sqrt(Math.Pow(p1.TPoint.X - p2.TPoint.X, 2) + Math.Pow(p1.TPoint.Z - p2.TPoint.Z, 2));
        }

        /// <summary>
        /// Without any known grade break, fits linear functions for an increasing number of scan lines and keeps
        /// the fit whose end points meet the point nearest to the origin the fewest times.
        /// </summary>
        /// <param name="points"></param>
        /// <returns></returns>
        private List<LinearFunction> ExtractSingleCrossSectionLines(IReadOnlyList<TransformPoint> points)
        {
            int scanLines = 2 * defaultGroundScanLines;
            int minimumInstances = int.MaxValue;
            int minimumFunctionCount = int.MaxValue;
            int bestScanLines = 0;
            TransformPoint closestPoint = null;
            double referenceDistance = double.MaxValue;

            foreach (var item in points)
            {
                var currentPoint = item.TPoint;
                double distance = Math.Sqrt(currentPoint.X * currentPoint.X + currentPoint.Z * currentPoint.Z);
                if (distance < referenceDistance)
                {
                    closestPoint = item;
                    referenceDistance = distance;
                }
            }

            while (true)
            {
                List<LinearFunction> currentSlopes = FindBestLinearFunctions(points, GetMaxErrorDistance(scanLines));
                int numberNextToBreak = 0;

                for (int i = 0; i < currentSlopes.Count; i++)
                {
                    if (Distance3D(currentSlopes[i].Point1, closestPoint) <= 1e-9)
                        numberNextToBreak++;
                }
                if (Distance3D(currentSlopes.Last().Point2, closestPoint) - referenceDistance < 1e-9)
                    numberNextToBreak++;

                if (numberNextToBreak > 0 && numberNextToBreak <= minimumInstances && currentSlopes.Count < minimumFunctionCount)
                {
                    minimumInstances = numberNextToBreak;
                    minimumFunctionCount = currentSlopes.Count;
                    bestScanLines = scanLines;
                }

                if (scanLines >= 30)
                    break;
                scanLines += 5;
            }

            if (minimumInstances > 0 && minimumInstances < 5)
            {
                return FindBestLinearFunctions(points, GetMaxErrorDistance(bestScanLines));
            }

            return new List<LinearFunction>();
        }

        /// <summary>
        /// Fits linear functions to the points so that they match the grade breaks found by the other extractors.
        /// </summary>
        /// <param name="points"></param>
        /// <param name="breaks"></param>
        /// <returns></returns>
        private List<LinearFunction> ExtractSingleEndBreak(IReadOnlyList<TransformPoint> points, EndBreak[] breaks)
        {
            
            List<int> nextIndex = new List<int>();
           
            // iterate through the what we found to extract the grade break.
            foreach (var targetBreak in breaks)
            {

                if (targetBreak == null)
                {
                    nextIndex.Add(-1);
                }
                else
                {
                    int minimumInstanceOfGradeBreaks = int.MaxValue;
                    int minimumFunctionCount = int.MaxValue;
                    int bestIndex = 0;
                    int scanLines = 2 * defaultGroundScanLines;

                    // iterate through the best linear regressions till we find out where our found point lies in the set of points
                    while (true)
                    {
                        List<LinearFunction> linearFunctions = FindBestLinearFunctions(points, GetMaxErrorDistance(scanLines));

                        int greatestInstandOfBreak = 0;
                        int nearInstances = 0;
                        double minTolerance = maxErrorAngle;
                        double minimumDistance = maxErrorAngle;
                        LinearFunction previousMaximum = null;

                        foreach (var slope in linearFunctions)
                        {
                            double verticalDistance = slope.Point1.TPoint.Y - targetBreak.Point.TPoint.Y;
                            double distance = Distance3D(slope.Point1, targetBreak.Point);
                            double errorRecorded = GetMaxErrorDistance(targetBreak, previousMaximum, slope);
                            if (distance < verticalDistance && errorRecorded < maxErrorAngle)
                            {
                                if (errorRecorded < minimumDistance)
                                {
                                    minimumDistance = errorRecorded;
                                }
                                greatestInstandOfBreak++;
                                if (distance < Math.Min(verticalDistance / 10, maxBreakOffset))
                                {
                                    nearInstances++;
                                    minTolerance = errorRecorded;
                                }
                            }
                            previousMaximum = slope;
                        }

                        LinearFunction lastFunction = linearFunctions.Last();
                        Point3D lastPoint = lastFunction.Point2.TPoint;
                        if (Math.Abs(lastPoint.X - targetBreak.Offset) < lastPoint.Y - targetBreak.Point.TPoint.Y
                            && GetMaxErrorDistance(targetBreak, linearFunctions[linearFunctions.Count - 1], null) < maxErrorAngle)
                        {
                            greatestInstandOfBreak++;
                        }

                        if (greatestInstandOfBreak > 0)
                        {
                            if (greatestInstandOfBreak <= minimumInstanceOfGradeBreaks && linearFunctions.Count < minimumFunctionCount)
                            {
                                minimumInstanceOfGradeBreaks = greatestInstandOfBreak;
                                minimumFunctionCount = linearFunctions.Count;
                                bestIndex = scanLines;
                            }
                            // Found the best guessed line
                            if (greatestInstandOfBreak != 1 && nearInstances == 1 && minTolerance == minimumDistance)
                            {
                                break;
                            }
                        }

                        scanLines += 5;
                        if (minimumInstanceOfGradeBreaks == 1 || scanLines >= 30)
                        {
                            break;
                        }
                    }
                    if (minimumInstanceOfGradeBreaks > 0 && minimumInstanceOfGradeBreaks < 5)
                    {
                        nextIndex.Add(bestIndex);
                    }
                    else
                        nextIndex.Add(0);
                }

            }

            int firstMinimum = nextIndex[0];
            int secondMinimum = nextIndex[1];
            int thirdMinimum = nextIndex[4];

            int bestMinimum = 0;

            // Select the grade break based on which code found the most relevant previousEndBreak
            if ((firstMinimum == secondMinimum || firstMinimum == thirdMinimum
                || secondMinimum != thirdMinimum) && firstMinimum != -1)
            {
                bestMinimum = firstMinimum;
            }
            else if(secondMinimum != -1)
            {
                bestMinimum = secondMinimum;
            }

            if (bestMinimum != 0)
            {
                return FindBestLinearFunctions(points, GetMaxErrorDistance(bestMinimum));
            }
            else
            {
                return new List<LinearFunction>();
            }
        }

        /// <summary>
        /// Finds the break at the function end point nearest to the origin of the cross section.
        /// </summary>
        /// <param name="fps"></param>
        /// <returns></returns>
        private static EndBreak FindMaximumPlateauIndex(IReadOnlyList<LinearFunction> fps)
        {
            int maxIn = 0;
            double minDistance = double.MaxValue;

            for (int i = 0; i < fps.Count; i++)
            {
                Point3D startPoint = fps[i].Point1.TPoint;
                double distance = Math.Sqrt(startPoint.X * startPoint.X + startPoint.Z * startPoint.Z);

                if (distance < minDistance)
                {
                    minDistance = distance;
                    maxIn = i;
                }
            }
            LinearFunction lastPoint = fps.Last();

            var finalLinearFunction = lastPoint.Point2.TPoint;

            // the last point of the last function is nearer to the origin than any start point
            if (Math.Sqrt(finalLinearFunction.X * finalLinearFunction.X + finalLinearFunction.Z * finalLinearFunction.Z) < minDistance)
            {
                return new EndBreak(lastPoint, null);
            }
            if (maxIn > 0)
            {
                return new EndBreak(fps[maxIn - 1], fps[maxIn]);
            }

            // the best grade break happens to be at the very first linear function, but no deeper.
            return new EndBreak(null, fps[maxIn]);

        }

        /// <summary>
        /// Uses the sequence of grade breaks and the extractedPointData to create the best-bet breakpoint.
        /// </summary>
        /// <param name="fps"></param>
        /// <param name="extractedPointData"></param>
        /// <returns></returns>
        private static EndBreak FindBestEndIndex(IReadOnlyList<LinearFunction> fps, EndBreak[] extractedPointData)
        {
            int count = fps.Count;
            List<int> indices = new List<int>();
            foreach (var currentExtractedData in extractedPointData)
            {
                if (currentExtractedData == null)
                {
                    indices.Add(int.MaxValue);
                    continue;
                }

                int bestIndex = -1;
                double currentError = double.MaxValue;
                LinearFunction f1 = null;
                for (int i = 0; i <= count; i++)
                {
                    LinearFunction f2 = null;
                    if (i < count)
                    {
                        f2 = fps[i];
                    }

                    TransformPoint ep = ((f1 != null) ? f1.Point2 : null) ?? f2.Point1;

                    double ds = ep.TPoint.Y - currentExtractedData.Point.TPoint.Y;

                    if (Distance3D(ep, currentExtractedData.Point) < ds)
                    {
                        double errorAngle = GetMaxErrorDistance(currentExtractedData, f1, f2);
                        if (errorAngle < currentError)
                        {
                            currentError = errorAngle;
                            bestIndex = i;
                        }
                    }
                    f1 = f2;
                }
                indices.Add(bestIndex);
            }

            int first = indices[0];
            int second = indices[1];
            int third = indices[4];
            int idx = -1;

            // Select the grade break based on which extractor found the most relevant index
            if ((first == second || first == third || second != third) && first != int.MaxValue)
            {
                idx = first;
            }
            else if (second != int.MaxValue)
            {
                idx = second;
            }

            if (idx == -1)
            {
                return null;
            }
            if (idx == 0)
            {
                return new EndBreak(null, fps[0]);
            }
            if (idx == count)
            {
                return new EndBreak(fps[count - 1], null);
            }
            return new EndBreak(fps[idx - 1], fps[idx]);
        }

        private static double GetMaxErrorDistance(EndBreak correctGB, EndBreak extractedBreak)
        {
            return GetMaxErrorDistance(correctGB, extractedBreak.StartFunction, extractedBreak.EndFunction);
        }

        /// <summary>
        /// Measures how far the angles of the given functions differ from the angles at a grade break.
        /// A missing function where the grade break has one counts as at least the maximum error angle.
        /// </summary>
        /// <param name="correctGB"></param>
        /// <param name="startFunction"></param>
        /// <param name="endFunction"></param>
        /// <returns></returns>
        private static double GetMaxErrorDistance(EndBreak correctGB, LinearFunction startFunction, LinearFunction endFunction)
        {
            double startError = (correctGB.StartFunction?.Angle ?? 0) - (startFunction?.Angle ?? 0);
            if (correctGB.StartFunction != null && startFunction == null && startError < maxErrorAngle)
            {
                startError = maxErrorAngle;
            }

            double endError = (correctGB.EndFunction?.Angle ?? 0) - (endFunction?.Angle ?? 0);
            if (correctGB.EndFunction != null && endFunction == null && endError < maxErrorAngle)
            {
                endError = maxErrorAngle;
            }

            return Math.Sqrt(startError * startError + endError * endError);
        }

        private double GetMaxErrorDistance(double d)
        {
            if (double.IsNaN(scanSpacing) || double.IsNaN(d))
            {
                throw new Exception("Need to run the analysis step");
            }
            double distance = scanSpacing * d * maxLineError;

            // set the minimum to a finite number
            if (distance < 0.001)
            {
                distance = 0.001;
            }
            return distance;
        }

        /// <summary>
        /// Splits the points recursively into linear functions that stay within maxError of the points,
        /// then joins neighbouring functions where that is possible.
        /// </summary>
        /// <param name="points"></param>
        /// <param name="maxError"></param>
        /// <returns></returns>
        private static List<LinearFunction> FindBestLinearFunctions(IReadOnlyList<TransformPoint> points, double maxError)
        {
            Func<IReadOnlyList<TransformPoint>, List<LinearFunction>> getLinearFunctions = null;

            getLinearFunctions = new Func<IReadOnlyList<TransformPoint>, List<LinearFunction>>(x =>
            {
                List<LinearFunction> functions = new List<LinearFunction>();
                if (x.Count < defaultGroundScanLines + 1)
                    return functions;

                LinearFunction linearFunction = new LinearFunction(x.First(), x.Last());

                if (x.Count == defaultGroundScanLines + 1)
                {
                    functions.Add(linearFunction);
                    return functions;
                }
                else
                {
                    // Recursively call the method till we achieve finite maxError for the number of slopes.
                    if (linearFunction.GetMaxError(x, out int index, out TransformPoint itemAt) > maxError)
                    {
                        Point3D location = itemAt.TPoint;

                        // only split where neither part becomes too short
                        if (Math.Abs(location.X - linearFunction.Point1.TPoint.X) > defaultGroundScanLines * 2 * maxLineError
                            && Math.Abs(location.X - linearFunction.Point2.TPoint.X) > defaultGroundScanLines * 2 * maxLineError)
                        {
                            functions.AddRange(getLinearFunctions(x.Take(index + 1).ToList()));
                            functions.AddRange(getLinearFunctions(x.Skip(index).ToList()));
                            return functions;
                        }
                    }

                    functions.Add(linearFunction);
                    return functions;
                }
                    
            });

            List<LinearFunction> linearFunctions = getLinearFunctions(points);
            if (linearFunctions.Count > 4)
            {
                linearFunctions = MergeLinearFunctions(linearFunctions, maxError);
            }
            return linearFunctions;
        }

        /// <summary>
        /// Joins the pair of neighbouring functions whose shared point lies closest to the joined line,
        /// as long as it lies within maxError, and repeats until no pair can be joined.
        /// </summary>
        /// <param name="functions"></param>
        /// <param name="maxError"></param>
        /// <returns></returns>
        private static List<LinearFunction> MergeLinearFunctions(List<LinearFunction> functions, double maxError)
        {
            int lastIndex = functions.Count - 1;
            int mergeIndex = -1;
            double minError = maxError;

            for (int i = 0; i < lastIndex; i++)
            {
                LinearFunction current = functions[i];
                LinearFunction next = functions[i + 1];
                LinearFunction joined = new LinearFunction(current.Point1, next.Point2);
                double norm = Math.Sqrt(joined.Coefficient * joined.Coefficient + 1);
                Point3D sharedPoint = current.Point2.TPoint;
                double error = Math.Abs(joined.Coefficient * sharedPoint.X - sharedPoint.Z + joined.Intercept) / norm;

                if (error < minError)
                {
                    minError = error;
                    mergeIndex = i + 1;
                }
            }

            if (mergeIndex < 0)
            {
                return functions;
            }

            functions[mergeIndex - 1] = new LinearFunction(functions[mergeIndex - 1].Point1, functions[mergeIndex].Point2);
            functions.RemoveAt(mergeIndex);
            return MergeLinearFunctions(functions, maxError);
        }

        /// <summary>
        /// Keeps the points that lie near the line between two end breaks and expresses them
        /// by their distance along that line.
        /// </summary>
        /// <param name="points"> points sorted by Y</param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        private static List<TransformPoint> ProjectOntoSection(IReadOnlyList<TransformPoint> points, Point3D start, Point3D end)
        {
            Vector3D direction = end - start;
            double length = direction.Length;
            double rise = end.Y - start.Y;
            List<TransformPoint> outputPoints = new List<TransformPoint>();
            TransformPoint first = points[0];

            for (int i = 1; i < points.Count; i++)
            {
                TransformPoint point = points[i];
                double offset = point.TPoint.Y - start.Y;
                if (offset < 0)
                    continue;

                Vector3D fromFirst = first.TPoint - point.TPoint;
                if (fromFirst.Length < defaultGroundScanLines * 2 * maxLineError)
                    continue;

                direction.Length = length * (offset / rise);
                Point3D expected = start + direction;
                if (Math.Abs(expected.X - point.TPoint.X) > 0.1)
                    continue;

                outputPoints.Add(new TransformPoint(point.RPoint, new Point3D(offset, point.TPoint.Y, point.TPoint.Z)));
            }
            return outputPoints;
        }
    }
}
