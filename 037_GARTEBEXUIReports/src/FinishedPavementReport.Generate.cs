/*
 * Splits the grid cells of a finished-pavement calculation into ranges along an alignment axis and
 * writes one report sheet per range. GenerateStation builds ascending boundary stations from the
 * begin, end and interval fields. Each cell joins the first boundary that LocatedIn accepts and
 * that has not already taken it. Generate then hands the ranges to Generation for sheet output,
 * and EachStationPreview hands them to a callback. GridValueExceedsLimitCondition instead cuts the
 * cells into square index blocks when the grid is wider than one interval.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Components;
using GARTEBEX.ViewModel;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Units;

namespace GARTEBEX.UI.Reports
{
    /// <summary>
    /// FinishedPavementReport#Generate
    /// </summary>
    public partial class FinishedPavementReport
    {
        #region method

        /// <summary>
        /// Despite its name, this returns the larger of the X-index span and the Y-index span,
        /// counted inclusively. For example, X indices 2..5 and Y indices 0..9 give spans 4 and 10,
        /// so it returns 10. An empty list returns 0.
        /// </summary>
        private int MaxXIndex(System.Collections.Generic.List<GridData> gridDataList)
        {
            if (gridDataList.Count == 0)
            {
                return 0;
            }

            // The first cell seeds both the maximum and the minimum, so the else-if branches are
            // enough: a later value can only exceed the maximum or fall below the minimum, never
            // both.
            var firstGrid = gridDataList[0];
            var maxXIndex = firstGrid.XIndex;
            var maxYIndex = firstGrid.YIndex;
            var minXIndex = firstGrid.XIndex;
            var minYIndex = firstGrid.YIndex;

            foreach (var grid in gridDataList)
            {
                if (grid.XIndex > maxXIndex)
                {
                    maxXIndex = grid.XIndex;
                }
                else if (grid.XIndex < minXIndex)
                {
                    minXIndex = grid.XIndex;
                }

                if (grid.YIndex > maxYIndex)
                {
                    maxYIndex = grid.YIndex;
                }
                else if (grid.YIndex < minYIndex)
                {
                    minYIndex = grid.YIndex;
                }
            }

            var xMax = maxXIndex - minXIndex + 1;
            var yMax = maxYIndex - minYIndex + 1;

            return xMax > yMax ? xMax : yMax;
        }

        /// <summary>
        /// Fails when there are no boundaries, for example when the axis is null. It also fails,
        /// setting the status message and cancelling the progress bar, when no cell falls after the
        /// first boundary. Otherwise its result is Generation's result.
        /// </summary>
        private bool Generate(
            ExcelReportWriter reportWriter,
            FinishedPavementCalculator calc,
            ReportResult allCalcResult,
            bool reportFromViewModel)
        {
            var stockedGrids = new List<GridData>();
            var stationizedGridsList = new List<List<GridData>>();
            var minStation = new List<string>();
            var stationList = GenerateStation();

            if (stationList == null || stationList.Count == 0)
            {
                return false;
            }

            // Cells at or before the first boundary are taken into stockedGrids and never
            // reported, so they cannot reappear in a later range.
            var isFirstStation = true;
            var project = Project as Project;
            // extraStation tracks the start of the current range for the sheet label. It moves by
            // the interval at every later boundary, even one that finds no cells, so labels stay
            // aligned with boundaries. With boundaries 0, 100, 200 and 250 and an interval of 100,
            // the labels read 0–100, 100–200 and 200–250.
            double extraStation = stationList.First();

            foreach (var station in stationList)
            {
                // Boundaries ascend, so excluding cells already stocked puts each cell in the
                // range ending at the first boundary not below its axis distance.
                var gridsInStation = calc.GridDataList.Where(
                    eachGrid => !stockedGrids.Contains(eachGrid) && LocatedIn(station, eachGrid)
                ).ToList();

                if (isFirstStation)
                {
                    stockedGrids.AddRange(gridsInStation);
                    isFirstStation = false;
                }
                else
                {
                    if (gridsInStation.Count > 0)
                    {
                        var stationName =
                            $"{name}{project.Units.Station.Format(extraStation)}{StrongTypedStringTable.FinishedPavementReport_StationTextConnector}{name}{project.Units.Station.Format(station)}";

                        minStation.Add(stationName);
                        stationizedGridsList.Add(gridsInStation);
                        stockedGrids.AddRange(gridsInStation);
                    }

                    if (!double.IsNaN(dInterval))
                    {
                        extraStation += dInterval;
                    }
                }
            }

            if (stationizedGridsList.Count == 0)
            {
                statusMessage = StrongTypedStringTable.FinishedPavementReport_NoPpointInBoundary;
                pb.Cancelled = true;
                return false;
            }

            // Replaces the calculator's cells with only the range-assigned cells, in range order;
            // cells before the first boundary or beyond the last are dropped.
            if (bReplaceGridData)
            {
                var gridList = new List<GridData>();

                foreach (var each in stationizedGridsList)
                {
                    gridList.AddRange(each);
                }

                // add to calc grid data list
                calc.GridDataList = gridList;
            }

            if (bAssignSheetNo)
            {
                SetSheetNoToCalcGridData(calc, stationizedGridsList);
            }

            return Generation(
                reportWriter,
                allCalcResult,
                reportFromViewModel,
                stationizedGridsList,
                minStation
            );
        }

        /// <summary>
        /// Writes one sheet per range. The first range uses the writer's current sheet, and each
        /// later range opens a new one. Returns false when the progress bar is cancelled or the
        /// list is empty.
        /// </summary>
        private bool Generation(
            ExcelReportWriter reportWriter,
            ReportResult allResult,
            bool reportFromViewModel,
            List<List<GridData>> stationizedGridList,
            List<string> minStation = null
        )
        {
            bool generateGridPictures = true;
            List<GridData> allGridDataList = new List<GridData>();

            // With a single range, grid pictures are skipped and allGridDataList stays empty.
            if (stationizedGridList.Count != 1)
            {
                foreach (var each in stationizedGridList)
                {
                    allGridDataList.AddRange(each);
                }
            }
            else
            {
                generateGridPictures = false;
            }

            bool isFirstStation = true;
            int countOfStationizedGridList = stationizedGridList.Count;
            int indexOfAllGridDataList = 0;
            bool useMinStation = false;

            if (minStation != null && minStation.Count != 0)
            {
                useMinStation = true;
            }

            foreach (var eachGetCalcInfoArray in stationizedGridList)
            {
                if (isFirstStation)
                {
                    isFirstStation = false;
                }
                else
                {
                    reportWriter.NextReport();
                    reportWriter.PrepareNewSheet(largeFont: true, pagenum: true);
                    reportWriter.MaxReportCount++;
                }

                // CreateResult decides isFirstReport, which is then passed by reference to the
                // sheet-data writer.
                var calcResult = CreateResult(SettingGridList, dGridLinearLength, eachGetCalcInfoArray, out bool isFirstReport);

                AddSheetDataWithReportFirstOrNot(reportWriter, bAllCalcReport ? calcResult : allResult, ref isFirstReport);

                InsertAllGeometryToSheet(reportWriter, reportFromViewModel);

                // Labels are consumed front to back, one per sheet, so the n-th sheet gets the
                // n-th label. Removing the first match deletes that same front element, even when
                // labels repeat.
                if (useMinStation)
                {
                    var value = minStation.FirstOrDefault();

                    if (value != null)
                    {
                        reportWriter.SetSingleValue(20, value);
                        minStation.Remove(value);
                    }
                }

                FillToleranceColumns(reportWriter, eachGetCalcInfoArray);

                if (this.UsePreview())
                {
                    FillToleranceGridTable(reportWriter);
                }

                FillBottomTable(reportWriter);

                if (generateGridPictures)
                {
                    FillGridPictures(reportWriter, allGridDataList, eachGetCalcInfoArray);
                }

                if (bSetColor == true)
                {
                    AddPreviewPicture(reportWriter,
                        bAllCalcReport ? calcResult : allResult
                    );
                }

                // Cancellation is checked only after a sheet has been fully written.
                if (pb.Cancelled)
                {
                    return false;
                }

                // Integer progress scaled to 34 over all ranges; for example, three ranges report
                // 11, 22 and 34.
                pb.SetProgress((34 * ++indexOfAllGridDataList) / countOfStationizedGridList);
            }

            return isFirstStation == false;
        }

        /// <summary>
        /// Gives each original data point at a cell's centre the zero-based index of the range, and
        /// so the sheet, that holds the cell. Cells with no original data at their centre are
        /// skipped.
        /// </summary>
        private void SetSheetNoToCalcGridData(
            FinishedPavementCalculator calc,
            List<List<GridData>> stationizedList)
        {
            var nSheet = 0;

            foreach (var eachList in stationizedList)
            {
                foreach (var eachGrid in eachList)
                {
                    var origData = calc.PickOriginalData(eachGrid.CenterPoint.X, eachGrid.CenterPoint.Y);

                    if (origData != null)
                    {
                        origData.SheetNo = nSheet;
                    }
                }

                // The sheet number advances once per range, including ranges whose cells matched
                // no original data.
                nSheet++;
            }
        }

        /// <summary>
        /// 輸出圖號的分界里程
        /// </summary>
        /// <returns></returns>
        private List<double> GenerateStation()
        {
            if (axis == null)
            {
                return null;
            }

            // A NaN end or begin field falls back to the axis's own stationing, so NaN means unset
            // here.
            double boundaryEndStation = double.IsNaN(dEndStation) ? axis.ComputeStationing() : dEndStation;

            var stationList = new List<double>();
            double boundaryStartStation = double.IsNaN(dBeginStation) ? axis.BeginStation : dBeginStation;

            stationList.Add(boundaryStartStation);

            // Intermediate boundaries are strictly below the end. For example, start 0, end 250
            // and interval 100 give 0, 100, 200, 250. Without an interval only the start and end
            // remain.
            if (!double.IsNaN(dInterval))
            {
                double middleStation = dInterval + boundaryStartStation;

                while (middleStation < boundaryEndStation)
                {
                    stationList.Add(middleStation);
                    middleStation += dInterval;
                }
            }

            // The end is always appended, even when it does not exceed the start.
            stationList.Add(boundaryEndStation);

            return stationList;
        }

        /// <summary>
        /// A cell with no foot point on the axis is never placed in any range.
        /// </summary>
        private bool LocatedIn(double station, GridData gridData)
        {
            if (axis.FindPointFromPoint(gridData.CenterPoint, out var crossPoint, out var distance) == false)
            {
                return false;
            }

            // The distance returned by the axis lookup is compared directly with the boundary
            // station, inclusively.
            return distance <= station;
        }

        /// <summary>
        /// Returns false without calling the callback when the wider index span fits within one
        /// interval's cell count. Otherwise it calls the callback once per block, in ascending
        /// block order.
        /// </summary>
        private bool GridValueExceedsLimitCondition(
            PreviewData data,
            FinishedPavementCalculator calc,
            Action<List<GridData>> gridInfoCallback
        )
        {
            bool exceedsLimit = false;
            // This is the number of cells that fits in one interval. Example: interval 100 and
            // cell length 3 gives 33. A result of 0 is raised to 1, so each block holds at least one cell.
            int maxGridCount = (int)Math.Floor(dInterval / dGridLinearLength);

            if (maxGridCount == 0)
            {
                maxGridCount = 1;
            }

            // The spans of both axes are checked, so either a long or a wide grid triggers
            // blocking.
            if (MaxXIndex(calc.GridDataList) > maxGridCount)
            {
                exceedsLimit = true;
            }

            if (!exceedsLimit)
            {
                return exceedsLimit;
            }

            Func<GridData, int> getFirstIndex;
            Func<GridData, int> getSecondIndex;

            // 決定先走哪一個軸，縮小運算圖的大小
            if (calc.GridDataList.Max(gd => gd.XIndex) -
                calc.GridDataList.Min(gd => gd.XIndex) >=
                calc.GridDataList.Max(gd => gd.YIndex) - calc.GridDataList.Min(gd => gd.YIndex)
            )
            {
                getFirstIndex = gd => gd.XIndex;
                getSecondIndex = gd => gd.YIndex;
            }
            else
            {
                getFirstIndex = gd => gd.YIndex;
                getSecondIndex = gd => gd.XIndex;
            }

            // Block numbers come from integer division of offsets from the minimum. With 33 cells
            // per block and first indices 10..80, indices 10..42 fall in block 0, 43..75 in block
            // 1, and 76..80 in block 2.
            var minFirstIndex = calc.GridDataList.Min(gd => getFirstIndex(gd));

            foreach (var folderByFirstIndex in calc.GridDataList
                         .GroupBy(gd => (getFirstIndex(gd) - minFirstIndex) / maxGridCount, gd => gd)
                         .OrderBy(grp => grp.Key))
            {
                var minSecondIndex = folderByFirstIndex.Min(gd => getSecondIndex(gd));

                // Second-axis offsets are measured from each first-axis block's own minimum, so
                // blocks in different strips need not line up.
                foreach (var folderBySecondIndex in folderByFirstIndex
                             .GroupBy(gd => (getSecondIndex(gd) - minSecondIndex) / maxGridCount, gd => gd)
                             .OrderBy(grp => grp.Key))
                {
                    gridInfoCallback(
                        folderBySecondIndex.ToList()
                    );
                }
            }

            return exceedsLimit;
        }

        /// <summary>
        /// Assigns cells to ranges exactly as Generate does, but passes each non-empty range to the
        /// callback instead of writing sheets. A null boundary list is treated as empty.
        /// </summary>
        private bool EachStationPreview(
            PreviewData data,
            FinishedPavementCalculator calc,
            Action<List<GridData>> gridInfoCallback
        )
        {
            var stockedGrids = new List<GridData>();
            var stationList = GenerateStation();
            var isFirstStation = true;

            foreach (var station in stationList ?? new List<double>())
            {
                var gridsInStation = calc.GridDataList.Where(
                    eachGrid => !stockedGrids.Contains(eachGrid) && LocatedIn(station, eachGrid)
                ).ToList();

                if (isFirstStation)
                {
                    stockedGrids.AddRange(gridsInStation);
                    isFirstStation = false;
                }
                else if (gridsInStation.Count != 0)
                {
                    gridInfoCallback(gridsInStation);
                    stockedGrids.AddRange(gridsInStation);
                }
            }

            // Success depends on data.Results holding entries, not on how many ranges were passed
            // to the callback.
            if (data.Results.Count == 0)
            {
                statusMessage = StrongTypedStringTable.FinishedPavementReport_NoPpointInBoundary;
                pb.Cancelled = true;
                return false;
            }

            return true;
        }

        #endregion
    }
}
