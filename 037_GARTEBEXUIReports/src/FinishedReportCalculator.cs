/*
 * Provides static helpers for building finished-surface and pavement reports. They read a
 * point-cloud region into an array, filter points by inclusion and exclusion lines, and find a
 * surface's grid-aligned extents and boundary line. They also lay out a grid of cells over those
 * extents, color a cell from its inspection value and tolerances, and measure the vertical error
 * of points against a surface. No state is kept between calls; the caller passes the progress bar,
 * project and surface into each method. GetSurfaceEdge fills the extents that CreateGrids expects,
 * in the same maxX, minY, minX, maxY parameter order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.BrimetoModel.Interfaces;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace GARTEBEX.UI.Reports
{
    static class FinishedReportCalculator
    {
        /// <summary>
        /// Serves as the predicate for both the inclusion and the exclusion tests in every
        /// ExtractTargetPoints overload.
        /// </summary>
        public static bool CheckPointInPolyseg(PolySeg polyseg, Point3D point)
        {
            // Only a point inside the line counts (the host answers Face for inside), so any other result excludes the point.
            return polyseg.PointInPolyseg(point) == Primitive.Face;
        }

        /// <summary>
        /// Pre-sizes a buffer to the integration's reported point count and lets the streaming
        /// callback fill it in order. A cancelled read yields an empty array; otherwise the buffer
        /// is trimmed to the number of points actually delivered.
        /// </summary>
        public static Point3D[] GetPointFromPointCloud(IPointCloudRegion region, Brimeto.Vce.Core.Components.Project project, IProgressBarControl progressBar)
        {
            Point3D[] points;
            int i;
            int pointCount;
            int currentPercentage;
            // The region must also implement IPrimaryIntegratorHost of the region integration
            // type, otherwise this cast throws InvalidCastException.
            IPointCloudRegionIntegration integration = ((IPrimaryIntegratorHost<IPointCloudRegionIntegration>)region).Integration;

            progressBar.Description = StrongTypedStringTable.FinishedReportCalculator_GettingPoint;
            progressBar.SetProgress(0);
            pointCount = (int)integration.PointCount;

            points = new Point3D[pointCount];
            i = 0;
            currentPercentage = 0;

            // Runs once per streamed point; after cancellation it stores nothing more, because
            // GetPoints itself keeps calling it.
            Action<Point3D> getPointAction = delegate(Point3D point) {
                if (!progressBar.Cancelled) {
                    points[i++] = point;
                } else {
                    return;
                }
                // Progress is pushed only when the whole percentage rises, so there are about 100
                // updates at most; with 2000 points, the 20th point gives 1%.
                int percentage = (int)((i / (double)pointCount) * 100);
                if (percentage > currentPercentage) {
                    progressBar.SetProgress(percentage);
                    currentPercentage = percentage;
                }
            };

            integration.GetPoints(getPointAction);

            // Checked again after streaming, because the callback can only stop storing points and
            // cannot end GetPoints early.
            if (progressBar.Cancelled)
                return new Point3D[0];

            progressBar.SetProgress(100);

            // Covers a stream that delivered fewer points than PointCount announced, so no
            // trailing default points are returned.
            if (pointCount != i) {
                Array.Resize(ref points, i);
            }
            return points;
        }

        /// <summary>
        /// Takes only the first intersection line and linearizes it with the project's horizontal
        /// and vertical proximity tolerances and maximum segment length; returns null when the
        /// entity has no intersection lines.
        /// </summary>
        public static PolySeg GetLinearizedPolyseg(IRepresentGraphically entity, Brimeto.Vce.Core.Components.Project project)
        {
            var polysegs = entity.GetIntersectionPolysegs();
            if (polysegs == null || polysegs.Length == 0)
                return null;

            var config = Model3DCompSettings.ProvideSettingsObject(project);
            return polysegs[0].Linearize(config.HorzProximityTolerance, config.VertProximityTolerance, config.MaximumSegmentLength, null, false);
        }

        /// <summary>
        /// Widens the surface limits outward to multiples of gridSize, rounding the maxima up and
        /// the minima down, so whole cells cover the surface. With gridSize 5 and X limits 3.2 to
        /// 17, minX becomes 0 and maxX becomes 20. Returns false if any extent is NaN, including
        /// the NaN that a zero gridSize produces.
        /// </summary>
        public static bool GetSurfaceEdge(IProgressBarControl progressBar, Model3D surface, double gridSize, ref double maxX, ref double minY, ref double minX, ref double maxY)
        {
            Point3D point1, point2;
            progressBar.Description = StrongTypedStringTable.FinishedSurfaceReport_ComputingSurfaceSize;
            surface.GetLimits(out point1, out point2);

            maxX = MakeMultipleOfSize(point2.X, gridSize, true);
            maxY = MakeMultipleOfSize(point2.Y, gridSize, true);
            minY = MakeMultipleOfSize(point1.Y, gridSize, false);
            minX = MakeMultipleOfSize(point1.X, gridSize, false);

            if (!double.IsNaN(maxX) &&
                !double.IsNaN(minY) &&
                !double.IsNaN(minX) &&
                !double.IsNaN(maxY)) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// C# % keeps the sign of the dividend, so each sign needs its own branch. Rounding -7 to
        /// size 5: -7 % 5 is -2, so rounding up gives -5 and rounding down gives -7 - 3 = -10.
        /// Exact multiples and NaN are returned unchanged. A zero size makes % yield NaN, which
        /// passes the first test, so the result becomes NaN.
        /// </summary>
        public static double MakeMultipleOfSize(double value, double size, bool roundUp)
        {
            if (value % size != 0 && !double.IsNaN(value)) {
                if (roundUp) {
                    if (value > 0) {
                        value += size - Math.Abs(value % size);
                    } else {
                        value += Math.Abs(value % size);
                    }
                } else {
                    if (value > 0) {
                        value -= Math.Abs(value % size);
                    } else {
                        value -= size - Math.Abs(value % size);
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// The step is 1% of the count by integer division: 250 gives a step of 2. Below 100 items
        /// the step is 0, so the next threshold stays at 0 and every check reports progress.
        /// </summary>
        public static void SetProgressCount(int count, out int totalCount, out int progressStep, out int nextProgress)
        {
            totalCount = count;
            progressStep = totalCount / 100;
            nextProgress = progressStep;
        }

        /// <summary>
        /// Builds a closed line through the surface's boundary vertices, in the order
        /// GetBoundaryAsPointIndex returns their indices.
        /// </summary>
        public static PolySeg GetSurfaceBounsary(Model3D surface)
        {
            Point3D[] points;
            int i;
            int[] boundaryIndices = surface.GetBoundaryAsPointIndex();
            int count = boundaryIndices.Count();

            points = new Point3D[count];
            for (i = 0; i < count; i++) {
                points[i] = surface.GetVertexPoint(boundaryIndices[i]);
            }

            PolySeg polyseg = new PolySeg();
            polyseg.Add(points);
            polyseg.Close(true);
            return polyseg;
        }

        /// <summary>
        /// Lays out cells row by row from the top-left corner (minX, maxY), moving right along X
        /// and down along Y. Each cell stores its top-left point and the bottom-right point one
        /// gridSize away. The grid is indexed [column][row]. Returns null for NaN extents and an
        /// empty array when cancelled between rows.
        /// </summary>
        public static GridManager[][] CreateGrids(double gridSize, double maxX, double minY, double minX, double maxY, GridManager gridmanager, IProgressBarControl progressBar)
        {
            int columnCount;
            int rowCount;
            int column;
            int row;
            Point3D topPoint, bottomPoint;
            GridManager[][] gridArray;
            GridData gridData;
            double x = minX;
            double y = maxY;

            if (!double.IsNaN(maxX) &&
                !double.IsNaN(minY) &&
                !double.IsNaN(minX) &&
                !double.IsNaN(maxY)) {
            } else {
                // Any NaN extent, such as a failed GetSurfaceEdge, ends grid creation before any
                // sizes are computed.
                return null;
            }

            // Ceiling keeps a partial cell at the far edge: a width of 21 with size 5 gives 5
            // columns. Extents from GetSurfaceEdge divide exactly.
            columnCount = (int)Math.Ceiling((maxX - minX) / gridSize);
            rowCount = (int)Math.Ceiling((maxY - minY) / gridSize);
            progressBar.Description = StrongTypedStringTable.FinishedSurfaceReport_ComputingGrid;
            progressBar.SetProgress(0);
            // The returned jagged array must hold at least columnCount columns of rowCount entries
            // each, since the loops below index it directly.
            gridArray = gridmanager.CreateGridArray(columnCount, rowCount);

            // Create array of grid points
            for (row = 0; row < rowCount; row++) {
                // X restarts at the left edge for each row, while Y moves down only after a row is
                // finished.
                x = minX;
                for (column = 0; column < columnCount; column++) {
                    topPoint = new Point3D(x, y, 0.0);
                    bottomPoint = new Point3D(topPoint.X + gridSize, topPoint.Y - gridSize, 0.0);
                    gridData = new GridData(column, row, topPoint, bottomPoint);
                    gridArray[column][row] = gridmanager.CreateManager();
                    gridArray[column][row].GridData = gridData;
                    x = x + gridSize;
                }
                if (progressBar.Cancelled) {
                    return new GridManager[0][];
                }
                y = y - gridSize;
                // Reports progress per finished row; when rowCount is 0 the loop never runs, so
                // there is no division by zero.
                progressBar.SetProgress(100 * (row + 1) / rowCount);
            }
            return gridArray;
        }

        /// <summary>
        /// Wraps a single inclusion line in a list and adds an empty exclusion list. A null
        /// progress bar selects the overload that reports nothing.
        /// </summary>
        public static Point3D[] ExtractTargetPoints(Point3D[] points, PolySeg polyseg, IProgressBarControl progressBar = null)
        {
            List<PolySeg> polysegList;
            List<PolySeg> exclusionPolysegList;

            polysegList = new List<PolySeg>();
            polysegList.Add(polyseg);
            exclusionPolysegList = new List<PolySeg>();

            if (progressBar == null) {
                return ExtractTargetPoints(points, polysegList, exclusionPolysegList);
            } else {
                return ExtractTargetPoints(points, polysegList, exclusionPolysegList, progressBar);
            }
        }

        /// <summary>
        /// Adds an empty exclusion list and forwards to the matching three- or four-argument
        /// overload, depending on whether a progress bar is given.
        /// </summary>
        public static Point3D[] ExtractTargetPoints(Point3D[] points, List<PolySeg> polysegs, IProgressBarControl progressBar = null)
        {
            List<PolySeg> exclusionPolysegList;
            exclusionPolysegList = new List<PolySeg>();

            if (progressBar == null) {
                return ExtractTargetPoints(points, polysegs, exclusionPolysegList);
            } else {
                return ExtractTargetPoints(points, polysegs, exclusionPolysegList, progressBar);
            }
        }

        /// <summary>
        /// Keeps a point only if it lies inside at least one inclusion line and inside none of the
        /// exclusion lines. Empty input or an empty inclusion list returns the input array itself,
        /// unfiltered.
        /// </summary>
        public static Point3D[] ExtractTargetPoints(Point3D[] points, List<PolySeg> polysegs, List<PolySeg> exclusionPolysegs)
        {
            int totalPoints;
            Point3D[] targetPoints = new Point3D[points.Count()];
            int j;
            int arrayCount;

            totalPoints = points.Count();
            if (totalPoints == 0 || polysegs.Count == 0) {
                return points;
            }

            arrayCount = 0;
            for (j = 0; j < points.Length; j++) {
                Point3D p = points[j];
                // Any stops at the first line that contains the point, so the order of the lines
                // affects only the cost, not the result.
                if (polysegs.Any(x => FinishedReportCalculator.CheckPointInPolyseg(x, p))) {
                    if (!exclusionPolysegs.Any(y => FinishedReportCalculator.CheckPointInPolyseg(y, p))) {
                        targetPoints[arrayCount++] = p;
                    }
                }
            }

            if (totalPoints != arrayCount) {
                // The buffer was sized for every point passing, so it is trimmed to the points
                // actually kept.
                Array.Resize(ref targetPoints, arrayCount);
            }
            return targetPoints;
        }

        /// <summary>
        /// Applies the same filter as the overload without a progress bar. Progress is checked only
        /// inside the kept-point branch, so a run of rejected points leaves the bar unchanged until
        /// the next kept point.
        /// </summary>
        public static Point3D[] ExtractTargetPoints(Point3D[] points, List<PolySeg> polysegs, List<PolySeg> exclusionPolysegs, IProgressBarControl progressBar)
        {
            int totalCount, progressStep, nextProgress;
            Point3D[] targetPoints;
            int j, targetCount;
            int currentPos, progressCount;

            if (points.Count() == 0 || polysegs.Count == 0) {
                return points;
            }

            currentPos = 0;
            SetProgressCount(points.Count(), out totalCount, out progressStep, out nextProgress);
            progressBar.Description = StrongTypedStringTable.FinishedPavementReport_ExtractTargetPoint;
            targetPoints = new Point3D[totalCount];
            targetCount = 0;
            for (j = 0; j < points.Length; j++) {
                Point3D p = points[j];
                currentPos++;
                if (polysegs.Any(x => FinishedReportCalculator.CheckPointInPolyseg(x, p))) {
                    if (!exclusionPolysegs.Any(y => FinishedReportCalculator.CheckPointInPolyseg(y, p))) {
                        targetPoints[targetCount++] = p;
                        if (currentPos >= nextProgress) {
                            nextProgress += progressStep;
                            // Uses the position in the input, not the kept count: with 1000 points
                            // the step is 10, so position 10 reports 1%.
                            progressCount = (int)(((double)currentPos / (double)totalCount) * 100.0);
                            progressBar.SetProgress(progressCount);
                        }
                    }
                }
            }

            if (totalCount != targetCount) {
                Array.Resize(ref targetPoints, targetCount);
            }

            return targetPoints;
        }

        /// <summary>
        /// Picks a cell color from its signed inspection value. Values of zero or above use the
        /// upper tolerance; negative values use the lower one. The band limits are small fractions
        /// of the tolerance plus or minus 0.01. The colors are indexed up to 25, so the setting
        /// must hold at least 26 colors.
        /// </summary>
        public static void SetGridColor(GridData gridData, double upperTolerance, double lowerTolerance, HeatmapColorSetting colorSetting, int alpha = 255)
        {
            List<System.Drawing.Color> colorCodesList;
            double inspectionValue;
            double firstLevel;
            double secondLevel;
            double thirdLevel;

            // Clamps alpha to the 0 to 255 range that Color.FromArgb accepts, since it throws
            // otherwise.
            alpha = alpha > 255 ? 255 : alpha < 0 ? 0 : alpha;
            colorCodesList = colorSetting.Colors;

            if (double.IsNaN(gridData.InspectionData)) {
                gridData.Color = System.Drawing.Color.FromArgb(alpha, System.Drawing.Color.White);
                return;
            }

            inspectionValue = gridData.InspectionData;

            if (double.IsNaN(upperTolerance) && double.IsNaN(lowerTolerance)) {
                gridData.Color = System.Drawing.Color.FromArgb(alpha, System.Drawing.Color.White);
                return;
            }

            // Records which tolerances were missing before the mirroring below replaces the NaN. A
            // mirrored bound shapes only the bands and never triggers the out-of-tolerance color.
            bool upperMissing = double.IsNaN(upperTolerance);
            bool lowerMissing = double.IsNaN(lowerTolerance);
            if (double.IsNaN(upperTolerance)) {
                upperTolerance = Math.Abs(lowerTolerance);
            }
            if (double.IsNaN(lowerTolerance)) {
                lowerTolerance = -Math.Abs(upperTolerance);
            }

            if (inspectionValue >= 0) {
                double upperLimit = upperTolerance + 0.01;
                // With an upper tolerance of 10 the limits are 10.01, 0.23, 0.19 and 0.053, so a
                // value of 0.2 falls into index 4.
                firstLevel = (upperTolerance * 0.022) + 0.01;
                secondLevel = (upperTolerance * 0.018) + 0.01;
                thirdLevel = (upperTolerance * 0.0043) + 0.01;

                if (!upperMissing && inspectionValue > upperLimit) {
                    gridData.Color = System.Drawing.Color.FromArgb(alpha, colorCodesList[0]);
                    return;
                }

                if (inspectionValue > firstLevel) {
                    gridData.Color = System.Drawing.Color.FromArgb(alpha, colorCodesList[1]);
                    return;
                }

                if (inspectionValue > secondLevel) {
                    gridData.Color = System.Drawing.Color.FromArgb(alpha, colorCodesList[4]);
                    return;
                }

                if (inspectionValue > thirdLevel) {
                    gridData.Color = System.Drawing.Color.FromArgb(alpha, colorCodesList[14]);
                    return;
                }

                gridData.Color = System.Drawing.Color.FromArgb(alpha, colorCodesList[25]);
            } else {
                double lowerLimit = lowerTolerance - 0.01;
                // With a lower tolerance of -10 the limits are -10.01, -0.23, -0.19 and -0.053, so
                // a value of -0.1 falls into index 23.
                firstLevel = (lowerTolerance * 0.022) - 0.01;
                secondLevel = (lowerTolerance * 0.018) - 0.01;
                thirdLevel = (lowerTolerance * 0.0043) - 0.01;

                if (!lowerMissing && inspectionValue < lowerLimit) {
                    gridData.Color = System.Drawing.Color.FromArgb(alpha, colorCodesList[17]);
                    return;
                }

                if (inspectionValue < firstLevel) {
                    gridData.Color = System.Drawing.Color.FromArgb(alpha, colorCodesList[20]);
                    return;
                }

                if (inspectionValue < secondLevel) {
                    gridData.Color = System.Drawing.Color.FromArgb(alpha, colorCodesList[16]);
                    return;
                }

                if (inspectionValue < thirdLevel) {
                    gridData.Color = System.Drawing.Color.FromArgb(alpha, colorCodesList[23]);
                    return;
                }

                gridData.Color = System.Drawing.Color.FromArgb(alpha, colorCodesList[15]);
            }
        }

        /// <summary>
        /// Works on the vertical error (point Z minus surface Z) of each point that lands on the
        /// surface. Errors are bucketed by rounding to four decimals, and the most frequent bucket
        /// wins, with ties going to the larger magnitude. The result is the most extreme raw error
        /// in that bucket, in the bucket's direction. Errors 0.01002, 0.01004 and -0.02 give bucket
        /// 0.01 and return 0.01004. Returns 0 when no point hits the surface.
        /// </summary>
        internal static double GetModeError(List<Point> points, Model3D surface)
        {
            List<double> errorDataList = new List<double>();
            Dictionary<double, int> errorCounts = new Dictionary<double, int>();
            IEnumerable<double> errorWhereModeErrorEquals;
            Brimeto.Vce.Geometry.Point3D surfacePoint;
            double errorData, helpVar;
            double rounded_errorData;

            foreach (Point lp in points) {
                if (surface.PickSurface(lp.Position, out surfacePoint)) {
                    errorData = lp.Z - surfacePoint.Z;

                    errorDataList.Add(errorData);

                    rounded_errorData = Math.Round(errorData, 4);
                    if (errorCounts.Keys.Contains(rounded_errorData)) {
                        helpVar = rounded_errorData;
                        errorCounts[helpVar] += 1;
                    } else {
                        errorCounts.Add(rounded_errorData, 1);
                    }
                }
            }

            if (errorCounts.Count == 0)
                return 0.0;

            int maxCount = errorCounts.Max(a => a.Value);

            // The mode always ends up equal to an existing key: starting at 0 only matters when
            // the winning key is 0 itself. So the filtered sequence below is never empty, and Min
            // or Max cannot throw.
            double modeError = 0.0;
            foreach (KeyValuePair<double, int> kvp in errorCounts) {
                if (kvp.Value == maxCount) {
                    if (Math.Abs(kvp.Key) > Math.Abs(modeError)) {
                        modeError = kvp.Key;
                    }
                }
            }

            // Uses the same four-decimal rounding as the counting, so it selects exactly the raw
            // errors that formed the winning bucket.
            errorWhereModeErrorEquals = errorDataList.Where(a => Math.Round(a, 4) == modeError);

            if (modeError < 0) {
                return errorWhereModeErrorEquals.Min();
            } else {
                return errorWhereModeErrorEquals.Max();
            }
        }

        /// <summary>
        /// Returns the mean signed vertical error over the points that land on the surface, and 0
        /// when none do; points off the surface are left out of both the sum and the count.
        /// </summary>
        internal static double GetAverageError(List<Point> points, Model3D surface)
        {
            Brimeto.Vce.Geometry.Point3D surfacePoint;
            double totalErrorData = 0.0;
            int numOfPoints = 0;

            foreach (Point lp in points) {
                if (surface.PickSurface(lp.Position, out surfacePoint)) {
                    totalErrorData += lp.Z - surfacePoint.Z;
                    numOfPoints++;
                }
            }

            if (numOfPoints != 0) {
                return totalErrorData / numOfPoints;
            }

            return 0.0;
        }
    }
}
