/*
 * Scores a grid of measured values against a minimum and maximum tolerance, marks pass state and
 * tolerance ratios on a calculator's original data, and writes grid centre points to a LAS
 * point-cloud file. CreateResult and GetOriginalDataList both scale the setting's bounds by the
 * shared _UnitScale field and treat a NaN bound as no limit on that side. CreateResult colours
 * each grid through SetGridColor with the same scaled bounds it uses for counting. ExportLas reads
 * only GridDataList centre points and the project's coordinate system.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Hoops;

using System.IO;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.IO;
using System.Drawing.Drawing2D;
using Brimeto.Vce.Data.SDE;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Coordinates;

namespace GARTEBEX.UI.Reports
{
    public partial class FinishedPavementReport : ReportBase
    {
        #region "Create Report"

        /// <summary>
        /// Sorts each non-NaN grid value into in-tolerance or rejected. Count, sum, highest and
        /// lowest come only from in-tolerance values, unless rejections exceed the setting's
        /// rejectable count, in which case rejected values are folded in too. failed comes back
        /// true on too many rejections or on too few data for the covered area, and it is not
        /// stored in the returned result.
        /// </summary>
        public ReportResult CreateResult(PavementToleranceSetting setting, double gridSize, List<GridData> gridDataList, out bool failed)
        {
            // A NaN bound stays NaN through the scaling below and means that side is unbounded.
            double total = setting.MinimumTolerance;
            double upper = setting.MaximumTolerance;

            ReportResult result = new ReportResult();
            failed = false;
            int numberOfFaileds = 0;

            List<double> failedData = new List<double>();
            if (!double.IsNaN(total))
                total *= _UnitScale;
            if (!double.IsNaN(upper))
                upper *= _UnitScale;
            double totalError = 0;
            double lowestError = double.NaN;
            double highestError = double.NaN;
            int numberOfData = 0;
            foreach (GridData grid in gridDataList)
            {
                // Colouring happens before the NaN check, so grids with no inspection value are
                // still passed to SetGridColor.
                FinishedReportCalculator.SetGridColor(grid, upper, total, heatmap_colorsetting, 0);

                double measured = grid.InspectionData;
                // NaN values count neither as data nor as rejected, so they also add nothing to
                // Area.
                if (!double.IsNaN(measured))
                {
                    // A value equal to a bound passes, because only values strictly below the
                    // minimum or strictly above the maximum are rejected.
                    if ((!double.IsNaN(total) && measured < total) || (!double.IsNaN(upper) && measured > upper))
                    {
                        numberOfFaileds++;
                        failedData.Add(measured);
                    }
                    else
                    {
                        numberOfData++;
                        totalError += measured;

                        if (double.IsNaN(highestError) || measured > highestError)
                            highestError = measured;

                        if (double.IsNaN(lowestError) || measured < lowestError)
                            lowestError = measured;

                        // Positive values are scaled by the maximum and all others by the
                        // magnitude of the minimum. If the bound that is needed is NaN, the value
                        // reaches the else branch and counts in both bands.
                        double tempTtoleranceScale = double.NaN;

                        if (measured > 0)
                            tempTtoleranceScale = upper;
                        else if (double.IsNaN(total))
                            tempTtoleranceScale = double.NaN;
                        else
                            tempTtoleranceScale = Math.Abs(total);

                        // For example, with _UnitScale 1, upper 10 and measured 12, (12 - 8) / 10
                        // = 0.4, which is under both 20 and 18, so both counters rise.
                        measured = Math.Abs(measured) - _UnitScale * 8;
                        if (!double.IsNaN(tempTtoleranceScale))
                        {
                            if (measured / tempTtoleranceScale < _UnitScale * 20)
                                result.NumberIn80percentage++;

                            if (measured / tempTtoleranceScale < _UnitScale * 18)
                                result.NumberIn50percentage++;
                        }
                        else
                        {
                            result.NumberIn80percentage++;
                            result.NumberIn50percentage++;
                        }
                    }
                }
            }

            // While the rejected count is within the setting's allowance for the total, rejected
            // values stay out of the statistics. Beyond that allowance, they are added to the sum,
            // highest and lowest.
            if (numberOfFaileds > setting.ComputeRejectableCount(numberOfData + numberOfFaileds))
            {
                failed = true;
                foreach (double measued in failedData)
                {
                    totalError += measued;

                    if (double.IsNaN(highestError) || measued > highestError)
                        highestError = measued;

                    if (double.IsNaN(lowestError) || measued < lowestError)
                        lowestError = measued;
                }
            }

            // NumberOfPoint counts in-tolerance values only, even when rejected values were folded
            // into the sums.
            result.NumberOfPoint = numberOfData;

            if (!double.IsNaN(highestError))
                result.HighestZ = Math.Round(highestError, 3);

            if (!double.IsNaN(lowestError))
                result.LowestZ = Math.Round(lowestError, 3);

            if (!double.IsNaN(totalError))
            {
                result.TotalZ = totalError;
                // For example, with 8 accepted values, 3 rejected values and an allowance of 2,
                // the sum of all 11 values is divided by 11. With an allowance of 3, the sum of
                // the 8 accepted values is divided by 8.
                if (failed && (numberOfData + numberOfFaileds) > 0)
                    result.AverageZ = Math.Round(totalError / (numberOfData + numberOfFaileds), 3);
                else if (numberOfData > 0)
                    result.AverageZ = Math.Round(totalError / numberOfData, 3);
            }

            // Area covers every non-NaN cell, accepted or rejected; for example, gridSize 0.5 with
            // 40 cells gives 0.25 * 40 = 10.
            result.Area = gridSize * gridSize * (numberOfData + numberOfFaileds);
            // This density check can set failed even when rejections were within the allowance. It
            // runs after the sums, so it does not change which values were averaged.
            if ((numberOfData + numberOfFaileds) < setting.ComputeMinRequiredDataCount(result.Area)) 
                failed = true;
            
            result.RejectedDataCount = numberOfFaileds;
            return result;
        }        

        #endregion

        #region "Privates"        

        /// <summary>
        /// Sets Passed and ToleranceRatio on each entry in place and returns the same list held by
        /// data. Unlike CreateResult, a positive error equal to the maximum or a negative error
        /// equal to the minimum fails, because both comparisons here are strict. When a ratio's
        /// divisor is NaN or zero, ToleranceRatio keeps the value the entry already had.
        /// </summary>
        private List<FinishedPavementCalculator.OriginalDataOfCalculation> GetOriginalDataList(PavementToleranceSetting setting, FinishedPavementCalculator data)
        {
            double total = setting.MinimumTolerance;
            double upper = setting.MaximumTolerance;

            List<FinishedPavementCalculator.OriginalDataOfCalculation> originalData = data.OriginalData;
            if (!double.IsNaN(total))
                total *= _UnitScale;
            if (!double.IsNaN(upper))
                upper *= _UnitScale;
            foreach (FinishedPavementCalculator.OriginalDataOfCalculation original in originalData)
            {
                // A zero error passes with ratio 0 whatever the bounds are.
                if (original.Error == 0)
                {
                    original.Passed = true;
                    original.ToleranceRatio = 0;
                }
                else if (original.Error > 0)
                {
                    if (!double.IsNaN(upper))
                    {
                        original.Passed = original.Error < upper;
                        if (upper != 0)
                            original.ToleranceRatio = original.Error / upper;
                    }
                    else
                    {
                        // With no maximum, positive errors pass and the ratio falls back to the
                        // minimum; for example, total -4 and Error 2 gives -2 / -4 = 0.5.
                        original.Passed = true;
                        if (!double.IsNaN(total) && total != 0)
                            original.ToleranceRatio = -original.Error / total;
                    }
                }
                else
                {
                    if (!double.IsNaN(total))
                    {
                        // For example, total -5 and Error -2 passes because -2 > -5, and the ratio
                        // is 2 / -5 = -0.4.
                        original.Passed = original.Error > total;
                        if (total != 0)
                            original.ToleranceRatio = -original.Error / total;
                    }
                    else
                    {
                        // With no minimum, negative errors pass and the ratio uses the maximum
                        // without a sign change.
                        original.Passed = true;
                        if (!double.IsNaN(upper) && upper != 0)
                            original.ToleranceRatio = original.Error / upper;
                    }
                }
            }

            return originalData;
        }

        #endregion

        #region "Export To LandXml"
        /// <summary>
        /// Does nothing unless base.Project is a Project. GridDataList must hold at least one grid,
        /// because its first centre point seeds the bounds.
        /// </summary>
        private void ExportLas(FinishedPavementCalculator data, string path)
        {            
                Project vceProject = base.Project as Project;
                if (vceProject != null)
                {
                    List<PointCloudPoint3D> points = new List<PointCloudPoint3D>();

                    // Each coordinate is rounded to three decimals with midpoints away from zero,
                    // then offset by _Tolerance; for example, 0.0625 becomes 0.063 before the
                    // offset. Bounds are tracked on these adjusted values.
                    Func<double, double> roundingFunc = (v) => { return Math.Round(v, 3, MidpointRounding.AwayFromZero) + _Tolerance; };
                    var firstP = new PointCloudPoint3D(roundingFunc(data.GridDataList[0].CenterPoint.X),
                                                        roundingFunc(data.GridDataList[0].CenterPoint.Y),
                                                        roundingFunc(data.GridDataList[0].CenterPoint.Z), 0, 0, 0);
                    double maxX = firstP.X, minX = firstP.X, maxY = firstP.Y, minY = firstP.Y, maxZ = firstP.Z, minZ = firstP.Z;
                    // The first grid is visited again here, so it is both the seed and the first
                    // point added. The else-if is enough because one value cannot both exceed the
                    // running maximum and undercut the running minimum.
                    foreach (GridData grid in data.GridDataList)
                    {
                            PointCloudPoint3D p = new PointCloudPoint3D(roundingFunc(grid.CenterPoint.X),
                                                                            roundingFunc(grid.CenterPoint.Y),
                                                                            roundingFunc(grid.CenterPoint.Z), 0, 0, 0);

                            points.Add(p);
                            if (p.X > maxX)
                                maxX = p.X;
                            else if (p.X < minX)
                                minX = p.X;

                            if (p.Y > maxY)
                                maxY = p.Y;
                            else if (p.Y < minY)
                                minY = p.Y;

                            if (p.Z > maxZ)
                                maxZ = p.Z;
                            else if (p.Z < minZ)
                                minZ = p.Z;
                    }                   

                    ExporterLasMatching lasFile = new ExporterLasMatching();                                      

                    // .las replaces whatever extension path had.
                    string landXMLPath = System.IO.Path.ChangeExtension(path, ".las");
                    uint numPoints = (uint)points.Count();
                    // The variable named min holds the ceilinged maxima and max holds the floored
                    // minima. OpenFile therefore receives the floored lower corner first and the
                    // ceilinged upper corner second, which widens the box to whole units.
                    Point3D min = new Point3D(Math.Ceiling(maxX), Math.Ceiling(maxY), Math.Ceiling(maxZ));
                    Point3D max = new Point3D(Math.Floor(minX), Math.Floor(minY), Math.Floor(minZ));
                    var csd = Brimeto.Vce.Coordinates.CoordinateSystemDefinition.CSDContainer.ProvideCSDContainer(vceProject).CSD;
                    // Open, add and close run in this order, and the count given to OpenFile is
                    // the size of the list added next.
                    lasFile.OpenFile(landXMLPath, numPoints, max, min, csd);
                    lasFile.AddPoints(points);
                    lasFile.CloseFile();
                }
        }

        #endregion
    }
}
