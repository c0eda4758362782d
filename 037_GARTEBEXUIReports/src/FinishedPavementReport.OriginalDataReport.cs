/*
 * Writes the records behind the finished-pavement calculation into an Excel workbook, then copies
 * that workbook next to the requested output file under a suffixed name.
 * CreateReportOfOriginalData groups the records by SheetNo, writes the shared layout once through
 * CreateLayout, and then handles each group on its own sheet: a header from WriteOriginalData,
 * then one row per record. The progress bar moves from 0 to 34 during the writing, and
 * cancellation is checked only at progress steps. The workbook is built in a temporary file and
 * copied to the destination only after it has been saved and closed.
 */
using DocumentFormat.OpenXml.Spreadsheet;
using static GARTEBEX.UI.Reports.FinishedPavementCalculator;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brimeto.DiskIO;
using Brimeto.ForeignCad;
using Brimeto.ForeignCad.Dgn;
using Brimeto.ForeignCad.Dgn.Elements;
using Brimeto.ForeignCad.Dgn.Primitives;
using Brimeto.ForeignCad.Dwg;
using Brimeto.ForeignCad.Dxf;
using Brimeto.ForeignCad.Files;
using Brimeto.Sdk;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Units;
using Brimeto.Sdk.Utilities;
using Brimeto.Sdk.Utilities.Slope;
using Brimeto.Sdk.Utilities.Slope.Slopes;
using Brimeto.Vce;
using Brimeto.Vce.Attributes;
using Brimeto.Vce.Data.SDE;
using Brimeto.Vce.Geometry.Messier;
using Brimeto.Vce.Geometry.Surface;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Construction;
using Brimeto.Vce.Interfaces.Construction.Alignment;
using Brimeto.Vce.Interfaces.Construction.Attachable;
using Brimeto.Vce.Interfaces.Database;
using Brimeto.Vce.Interfaces.Geometry.Messier;
using Brimeto.Vce.Interfaces.Geometry.Surface;
using Brimeto.Vce.Interfaces.OLE;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.Scanning;
using Brimeto.Vce.Interfaces.Scanning.Backsite;
using Brimeto.Vce.Interfaces.Scanning.Point;
using Brimeto.Vce.Interfaces.Scanning.Station;
using Brimeto.Vce.Interfaces.Scanning.Target;
using Brimeto.Vce.Interfaces.Toposetwrapper;
using Brimeto.Vce.Interfaces.Toposetwrapper.Misc;
using Brimeto.Vce.Interfaces.Toposetwrapper.Point;
using Brimeto.Vce.Interfaces.UI.Forms;
using Brimeto.Vce.Interfaces.UI.Preferences;
using Brimeto.Vce.Interfaces.UI.TopoSet;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Interfaces.Visualization;
using Brimeto.Vce.Messier;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Surface;
using Brimeto.Vce.Toposet;
using Brimeto.Vce.Types;

namespace GARTEBEX.UI.Reports
{
    public partial class FinishedPavementReport : ReportBase
    {
        /// <summary>
        /// When isCreatingReportDesignDrawing is true, the caller's list is changed in place and
        /// the sheets are named after their SheetNo. hasError only chooses the error text passed to
        /// WriteOriginalData. If the user cancels, the method returns without saving or copying, so
        /// no output file is produced.
        /// </summary>
        private void CreateReportOfOriginalData(List<OriginalDataOfCalculation> originalDataList, bool isCreatingReportDesignDrawing, string outputFileName, bool hasError)
        {
            if (isCreatingReportDesignDrawing)
            {
                // In drawing mode, if no record has a SheetNo of zero or more, the method writes
                // no workbook and no output file.
                if (!originalDataList.Any(x => x.SheetNo >= 0))
                {
                    return;
                }
                // Records with a negative SheetNo are dropped from the caller's list itself, not
                // from a copy.
                originalDataList.RemoveAll(x => x.SheetNo < 0);
            }

            // The workbook is written to this temporary file and copied to its final name at the
            // end.
            string gotoFileName = TemporalDirectory.GetTempFileName("", ".xlsx");

            this.progress.Description = StrongTypedStringTable.FinishedSurfaceReport_CreatingOutpuFile + StrongTypedStringTable.FinishedPavementReport_OriginalDataSuffix;
            this.progress.SetProgress(0);

            using (var excelController = new ExcelReportWriter(gotoFileName, true))
            {
                List<IGrouping<int, OriginalDataOfCalculation>> originalDataGroupByList = originalDataList.GroupBy(x => x.SheetNo).ToList();
                // Groups come out in ascending key order, so keys 3, 0, 1 are written as sheets 0,
                // 1, 3.
                originalDataGroupByList = originalDataGroupByList.OrderBy(x => x.Key).ToList();

                int layoutCellCount = 0;
                int valueCellIndex = 0;
                int reportNameNumber = 1;
                // The first group uses the sheet prepared just after the layout; each later group
                // moves to a new report and sheet first.
                bool firstOutput = true;

                string errorText = hasError ? StrongTypedStringTable.FinishedSurfaceReport_HasErrorText : StrongTypedStringTable.FinishedSurfaceReport_NoErrorText;

                // Both counters start low here and are increased during the loop: MaxReportCount
                // once per extra group, OneReportRowCount once per record.
                excelController.MaxReportCount = 4;
                excelController.OneReportRowCount = 1;

                // デフォルトの座標表示順序
                bool reportCoordIsYX = true;

                var coordOrder = base.Project.Units.Coordinate.DisplayType;

                // ENZ, EZN, NEZ and NZE put Y before X in the output. XYZ, YXZ, ZEN and ZNE, and
                // any other value, keep the default and put X first.
                switch (coordOrder)
                {
                    case CoordinateOrder.ENZ:
                    case CoordinateOrder.EZN:
                    case CoordinateOrder.NEZ:
                    case CoordinateOrder.NZE:
                        reportCoordIsYX = false;
                        break;
                    case CoordinateOrder.ZEN:
                    case CoordinateOrder.ZNE:
                    case CoordinateOrder.XYZ:
                    case CoordinateOrder.YXZ:
                        reportCoordIsYX = true;
                        break;
                }

                // CreateLayout advances layoutCellCount and reportNameNumber by reference. The
                // per-record layout cells below continue from where it stops.
                CreateLayout(excelController, ref layoutCellCount, ref reportNameNumber);

                excelController.PrepareNewSheet(false, false);

                int allProgressCount;
                int progressCountDef;
                int nextProgressCount;
                // The step size and the first threshold are derived from the total number of
                // records across all groups.
                FinishedReportCalculator.SetProgressCount(originalDataGroupByList.Sum(x => x.Count()), out allProgressCount, out progressCountDef, out nextProgressCount);
                int finishProgressCount = 0;

                foreach (var groupedOriginalData in originalDataGroupByList)
                {
                    // reportNameNumber does not change inside the loop, so each group's numbering
                    // restarts at the value CreateLayout left.
                    int startingNo = reportNameNumber;
                    // The row starts as null for each group and is passed by reference to every
                    // value write in that group.
                    Row row = null;

                    if (!firstOutput)
                    {
                        excelController.NextReport();

                        excelController.PrepareNewSheet(true, false);
                        ++excelController.MaxReportCount;
                    }
                    else
                        firstOutput = false;

                    // The group's header is written before any of its value rows.
                    WriteOriginalData(excelController, groupedOriginalData, errorText, reportCoordIsYX);

                    if (isCreatingReportDesignDrawing)
                    {
                        excelController.SheetName = groupedOriginalData.Key.ToString();
                    }

                    foreach (var originalData in groupedOriginalData)
                    {
                        excelController.OneReportRowCount++;
                        // valueCellIndex starts at this record's first layout cell, so its values
                        // land in the cells registered just below.
                        valueCellIndex = layoutCellCount;

                        // Eight numbered layout cells are always added, plus a ninth when the
                        // under-inspection serial number is nonzero. This matches the values
                        // written below: two coordinates, three heights, error, pass mark and
                        // ratio make eight, and the optional under-inspection height makes nine.
                        excelController.AddReportFieldLayout(layoutCellCount++, new ExcelReportWriter.FieldData("" + startingNo.ToString(), false));
                        excelController.AddReportFieldLayout(layoutCellCount++, new ExcelReportWriter.FieldData("" + startingNo.ToString(), false));
                        excelController.AddReportFieldLayout(layoutCellCount++, new ExcelReportWriter.FieldData("" + startingNo.ToString(), false));
                        excelController.AddReportFieldLayout(layoutCellCount++, new ExcelReportWriter.FieldData("" + startingNo.ToString(), false));
                        excelController.AddReportFieldLayout(layoutCellCount++, new ExcelReportWriter.FieldData("" + startingNo.ToString(), false));
                        excelController.AddReportFieldLayout(layoutCellCount++, new ExcelReportWriter.FieldData("" + startingNo.ToString(), false));
                        excelController.AddReportFieldLayout(layoutCellCount++, new ExcelReportWriter.FieldData("" + startingNo.ToString(), false));
                        excelController.AddReportFieldLayout(layoutCellCount++, new ExcelReportWriter.FieldData("" + startingNo.ToString(), false));

                        if (under_inspection_entity_serial_number != 0)
                        {
                            excelController.AddReportFieldLayout(layoutCellCount++, new ExcelReportWriter.FieldData(StrongTypedStringTable.FinishedReport_OriginalData_ErrorCodeLabel + startingNo.ToString()));
                        }

                        if (reportCoordIsYX)
                        {
                            // Values are rounded to 14 decimal places, with midpoints rounded away
                            // from zero.
                            excelController.SetReportValueWithNewCell(valueCellIndex++, Math.Round(originalData.X, 14, MidpointRounding.AwayFromZero), ref row);
                            excelController.SetReportValueWithNewCell(valueCellIndex++, Math.Round(originalData.Y, 14, MidpointRounding.AwayFromZero), ref row);
                        }
                        else
                        {
                            excelController.SetReportValueWithNewCell(valueCellIndex++, Math.Round(originalData.Y, 14, MidpointRounding.AwayFromZero), ref row);
                            excelController.SetReportValueWithNewCell(valueCellIndex++, Math.Round(originalData.X, 14, MidpointRounding.AwayFromZero), ref row);
                        }
                        excelController.SetReportValueWithNewCell(valueCellIndex++, Math.Round(originalData.DesignHeight, 14, MidpointRounding.AwayFromZero), ref row);

                        excelController.SetReportValueWithNewCell(valueCellIndex++, Math.Round(originalData.UnderDesignHeight, 14, MidpointRounding.AwayFromZero), ref row);

                        excelController.SetReportValueWithNewCell(valueCellIndex++, Math.Round(originalData.InspectionHeight, 14, MidpointRounding.AwayFromZero), ref row);

                        if (under_inspection_entity_serial_number != 0)
                        {
                            excelController.SetReportValueWithNewCell(valueCellIndex++, Math.Round(originalData.UnderInspectionHeight, 14, MidpointRounding.AwayFromZero), ref row);
                        }
                        excelController.SetReportValueWithNewCell(valueCellIndex++, Math.Round(originalData.Error, 14, MidpointRounding.AwayFromZero), ref row);
                        // A passing record gets an empty string cell, and a failing record gets
                        // the rejected symbol.
                        excelController.SetReportValueWithNewCell(valueCellIndex++, originalData.Passed ? string.Empty : StrongTypedStringTable.FinishedReport_OriginalData_RejectedSymbol, ref row, CellValues.String);
                        // The ratio is written as a percentage with one decimal; for example,
                        // 0.8125 becomes 81.25 and then 81.3.
                        excelController.SetReportValueWithNewCell(valueCellIndex++, Math.Round(100 * originalData.ToleranceRatio, 1, MidpointRounding.AwayFromZero), ref row);

                        startingNo++;
                        finishProgressCount++;

                        // Progress updates and the cancel check run only when the count reaches
                        // the next threshold, and the threshold then advances by one step.
                        if (finishProgressCount >= nextProgressCount)
                        {
                            nextProgressCount += progressCountDef;
                            if (this.progress.Cancelled)
                            {
                                return;
                            }
                            // Integer scaling into the 0–34 range; for example, 50 of 200 records
                            // gives 34 × 50 / 200 = 8.
                            int progressnumber = 34 * finishProgressCount / allProgressCount;
                            this.progress.SetProgress(progressnumber);
                        }
                    }
                }
                // Puts the bar at exactly 34 even when the last step did not reach it.
                this.progress.SetProgress(34);

                // The first sheet is removed only after all groups have been written, and before
                // the workbook is saved.
                excelController.RemoveFirstSheet();

                excelController.NonProtectSave();
                excelController.Close();
            }

            string destDir = Path.GetDirectoryName(outputFileName);
            // The name is built from outputFileName's base name plus the suffix and .xlsx, in the
            // same directory; for example, report.xlsx gives report + suffix + .xlsx.
            string destFile = Path.GetFileNameWithoutExtension(outputFileName) + StrongTypedStringTable.FinishedReport_OriginalData_FileSuffix + ".xlsx";
            string outputPath = Path.Combine(destDir, destFile);
            int fileNameNumber = 1;
            try
            {
                // Overwrites any existing file with the same name.
                File.Copy(gotoFileName, outputPath, true);
            }
            catch
            {
                // After any failed copy, a number is appended (1, 2, …) until the name is not
                // taken. If the first path did not exist, the loop does not run and the same path
                // is tried again; a second failure is not caught here.
                while (File.Exists(outputPath))
                {
                    destFile = Path.GetFileNameWithoutExtension(outputFileName) + StrongTypedStringTable.FinishedReport_OriginalData_FileSuffix + fileNameNumber.ToString() + ".xlsx";
                    outputPath = Path.Combine(destDir, destFile);
                    fileNameNumber++;
                }
                File.Copy(gotoFileName, outputPath, true);
            }
        }
    }
}
