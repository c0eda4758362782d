/*
 * Builds the finished pavement report as an Excel workbook, then turns it into the final output
 * file. setReportFieldFunc runs first and registers on the ExcelReportWriter the field labels,
 * image slots and sheet count that the later write steps fill in. CreateExcelReport then prepares
 * a sheet and writes the header. It computes the grid result and writes either the createEleReport
 * or the cross-section sections, adding image sections only when one of those succeeds. Last, it
 * saves, converts or copies the file and writes any extra outputs. The progress object is shared
 * throughout, and a cancel seen between steps returns false before anything is saved.
 */
using System;
using System.IO;
using System.Linq;

using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.ReportEngine.Chart;
using DocumentFormat.OpenXml.Packaging;
using System.Collections.Generic;
using GARTEBEX.ViewModel.Construction;

namespace GARTEBEX.UI.Reports
{
    public partial class FinishedPavementReport : ReportBase
    {
        /// <summary>
        /// Only registers layouts and does not write cell data, so it must run before
        /// PrepareNewSheet and the section writers that rely on these entries. ContentFieldLeft and
        /// ContentFieldUp share one AddReportFieldLayout list. OneFieldUp uses AddSingleFieldLayout
        /// with its own field order. Any other content_style throws before image slots or the sheet
        /// count are set.
        /// </summary>
        private void setReportFieldFunc(ExcelReportWriter writer)
        {
            switch (content_style)
            {
                // Both styles fall through to the same block, so adding or reordering a field here
                // changes both layouts together.
                case ReportContentStyles.ContentFieldLeft:
                case ReportContentStyles.ContentFieldUp:
                    {
                        writer.AddReportFieldLayout(ReportFieldType.Title, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_Title));
                        writer.AddReportFieldLayout(ReportFieldType.Date, new ExcelReportWriter.FieldData(StrongTypedStringTable.FinishedSurfaceReport_ReportDate));
                        writer.AddReportFieldLayout(ReportFieldType.Project, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_Project));
                        writer.AddReportFieldLayout(ReportFieldType.GridInterval, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_GridInterval));
                        writer.AddReportFieldLayout(ReportFieldType.DeviceInformation, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_DeviceInformation));
                        writer.AddReportFieldLayout(ReportFieldType.ExecuteTime, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_ExecuteTime));
                        writer.AddReportFieldLayout(ReportFieldType.AlignmentName, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_Alignment));
                        writer.AddReportFieldLayout(ReportFieldType.SurfaceName, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_Surface));
                        writer.AddReportFieldLayout(ReportFieldType.StationRange, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_StationRange));
                        writer.AddReportFieldLayout(ReportFieldType.ToleranceRange, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_HVToleranceRange));
                        writer.AddReportFieldLayout(ReportFieldType.AreaBetween, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_AreaBetween));
                        writer.AddReportFieldLayout(ReportFieldType.CutArea, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_CutArea));
                        writer.AddReportFieldLayout(ReportFieldType.FillArea, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_FillArea));
                        writer.AddReportFieldLayout(ReportFieldType.WithinTolerance, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_PercentWithinTolerance));
                        writer.AddReportFieldLayout(ReportFieldType.OverCut, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_PercentOverCut));
                        writer.AddReportFieldLayout(ReportFieldType.UnderFill, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_PercentUnderFill));
                        writer.AddReportFieldLayout(ReportFieldType.Min, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_Min));
                        writer.AddReportFieldLayout(ReportFieldType.Max, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_Max));
                        writer.AddReportFieldLayout(ReportFieldType.Mean, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_Avg));
                        writer.AddReportFieldLayout(ReportFieldType.StndDev, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_StndDev));
                        writer.AddReportFieldLayout(ReportFieldType.PtsUsed, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_PtsUsed));
                        writer.AddReportFieldLayout(ReportFieldType.GridSize, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_GridSize));
                        writer.AddReportFieldLayout(ReportFieldType.MaxDesignOffset, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_MaxDesignOffset));
                        writer.AddReportFieldLayout(ReportFieldType.TruckCount, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_TruckCount));
                        writer.AddReportFieldLayout(ReportFieldType.ModelInformation, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_ModelInformation));
                        writer.AddReportFieldLayout(ReportFieldType.FileName, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_FileName));
                        break;
                    }
                case ReportContentStyles.OneFieldUp:
                    {
                        writer.AddSingleFieldLayout(ReportFieldType.Title, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_Title));
                        // Unlike every other field in this list, the Date entry passes false as
                        // the second FieldData argument.
                        writer.AddSingleFieldLayout(ReportFieldType.Date, new ExcelReportWriter.FieldData(StrongTypedStringTable.FinishedSurfaceReport_ReportDate, false));
                        writer.AddSingleFieldLayout(ReportFieldType.Project, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_Project));
                        writer.AddSingleFieldLayout(ReportFieldType.FileName, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_FileName));
                        writer.AddSingleFieldLayout(ReportFieldType.ModelInformation, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_ModelInformation));
                        writer.AddSingleFieldLayout(ReportFieldType.AlignmentName, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_Alignment));
                        writer.AddSingleFieldLayout(ReportFieldType.SurfaceName, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_Surface));
                        writer.AddSingleFieldLayout(ReportFieldType.StationRange, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_StationRange));
                        writer.AddSingleFieldLayout(ReportFieldType.ToleranceRange, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_HVToleranceRange));
                        writer.AddSingleFieldLayout(ReportFieldType.GridSize, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_GridSize));
                        writer.AddSingleFieldLayout(ReportFieldType.MaxDesignOffset, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_MaxDesignOffset));
                        writer.AddSingleFieldLayout(ReportFieldType.GridInterval, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_GridInterval));
                        writer.AddSingleFieldLayout(ReportFieldType.PtsUsed, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_PtsUsed));
                        writer.AddSingleFieldLayout(ReportFieldType.DeviceInformation, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_DeviceInformation));
                        writer.AddSingleFieldLayout(ReportFieldType.ExecuteTime, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_ExecuteTime));
                        writer.AddSingleFieldLayout(ReportFieldType.TruckCount, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_TruckCount));
                        writer.AddSingleFieldLayout(ReportFieldType.AreaBetween, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_AreaBetween));
                        writer.AddSingleFieldLayout(ReportFieldType.CutArea, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_CutArea));
                        writer.AddSingleFieldLayout(ReportFieldType.FillArea, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_FillArea));
                        writer.AddSingleFieldLayout(ReportFieldType.WithinTolerance, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_PercentWithinTolerance));
                        writer.AddSingleFieldLayout(ReportFieldType.OverCut, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_PercentOverCut));
                        writer.AddSingleFieldLayout(ReportFieldType.UnderFill, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_PercentUnderFill));
                        writer.AddSingleFieldLayout(ReportFieldType.Min, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_Min));
                        writer.AddSingleFieldLayout(ReportFieldType.Max, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_Max));
                        writer.AddSingleFieldLayout(ReportFieldType.Mean, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_Avg));
                        writer.AddSingleFieldLayout(ReportFieldType.StndDev, new ExcelReportWriter.FieldData(StrongTypedStringTable.StringExport_FinishedSurfaceReport_StndDev));
                        break;
                    }
                default:
                    {
                        // Throwing here also stops CreateExcelReport, since the writer is then
                        // left without field layouts.
                        throw new ArgumentOutOfRangeException("mu");
                    }
            }

            // The mz and non-mz branches register the same five image slots with the same
            // arguments, except for the label string of the OverheadView slot.
            if (mz)
            {
                // The Topsheet slot is the only image slot with 5 as its last argument; the others
                // pass 0.
                writer.AddSingleImageFieldLayout(ContentImageType.Topsheet, new ExcelReportWriter.ImageFieldData("SUMMARY", StrongTypedStringTable.StringExportPdf_Topsheet, true, 5));
                writer.AddSingleImageFieldLayout(ContentImageType.Legend, new ExcelReportWriter.ImageFieldData("LEGEND", StrongTypedStringTable.StringExportPdf_Legend, true, 0));
                writer.AddSingleImageFieldLayout(ContentImageType.OverheadView, new ExcelReportWriter.ImageFieldData("OVERHEAD", StrongTypedStringTable.StringExport_SingleFinishedPavementReport_OverheadView, true, 0));

                // The histogram caption depends on show_distribution_table, the same flag that
                // later decides in CreateExcelReport whether CreateEleTopsheet writes the
                // topsheet.
                if (show_distribution_table)
                {
                    writer.AddSingleImageFieldLayout(ContentImageType.HistogramView, new ExcelReportWriter.ImageFieldData("HISTOGRAM", StrongTypedStringTable.StringExport_SingleFinishedSurfaceReport_Histogram, true, 0));
                }
                else
                {
                    writer.AddSingleImageFieldLayout(ContentImageType.HistogramView, new ExcelReportWriter.ImageFieldData("HISTOGRAM", StrongTypedStringTable.StringExport_FinishedSurfaceReport_HistogramView, true, 0));
                }
                // The triview slot is registered in both branches, even though CreateExcelReport
                // only draws the triview when IsTriviewEnabled returns true. It is also the only
                // image slot that passes false as its third argument.
                writer.AddSingleImageFieldLayout(ContentImageType.XAxisTriview, new ExcelReportWriter.ImageFieldData("TRIVIEW", StrongTypedStringTable.StringExport_SingleFinishedPavementReport_XAxisTrigraph, false, 0));
            }
            else
            {
                writer.AddSingleImageFieldLayout(ContentImageType.Topsheet, new ExcelReportWriter.ImageFieldData("SUMMARY", StrongTypedStringTable.StringExportPdf_Topsheet, true, 5));
                writer.AddSingleImageFieldLayout(ContentImageType.Legend, new ExcelReportWriter.ImageFieldData("LEGEND", StrongTypedStringTable.StringExportPdf_Legend, true, 0));
                writer.AddSingleImageFieldLayout(ContentImageType.OverheadView, new ExcelReportWriter.ImageFieldData("OVERHEAD", StrongTypedStringTable.StringExport_FinishedPavementReport_OverheadView, true, 0));

                if (show_distribution_table)
                {
                    writer.AddSingleImageFieldLayout(ContentImageType.HistogramView, new ExcelReportWriter.ImageFieldData("HISTOGRAM", StrongTypedStringTable.StringExport_SingleFinishedSurfaceReport_Histogram, true, 0));
                }
                else
                {
                    writer.AddSingleImageFieldLayout(ContentImageType.HistogramView, new ExcelReportWriter.ImageFieldData("HISTOGRAM", StrongTypedStringTable.StringExport_FinishedSurfaceReport_HistogramView, true, 0));
                }
                writer.AddSingleImageFieldLayout(ContentImageType.XAxisTriview, new ExcelReportWriter.ImageFieldData("TRIVIEW", StrongTypedStringTable.StringExport_SingleFinishedPavementReport_XAxisTrigraph, false, 0));
            }

            // Sets the writer's sheet limit from bc before any sheet is prepared.
            writer.MaxReportCount = bc;

            if (mz)
            {
                // The handler is added here, before CreateExcelReport calls PrepareNewSheet. It
                // sets rows 37 through 48 (12 rows) of the sheet to height 30.30 each time the
                // writer raises OnPrepareNewSheet, and it is only attached when mz is true.
                writer.OnPrepareNewSheet += (sender, workSheetPart) =>
                {
                    // The handler reads the writer from sender rather than capturing the writer
                    // parameter.
                    ExcelReportWriter excelWriter = sender as ExcelReportWriter;
                    const int from = 37;
                    const int to = 48;
                    const double height = 30.30;
                    for (int i = from; i <= to; ++i)
                    {
                        ExcelReportWriter.SetRowHeight(excelWriter, i, height);
                    }
                };
            }
        }

        /// <summary>
        /// Returns false if the user cancels at any checkpoint. In that case the writer is disposed
        /// by the using block, and neither the save, the conversion nor the extra outputs take
        /// place. Returns true after a full run, even when no report sections were written because
        /// the grid list was empty or neither report branch applied.
        /// </summary>
        private bool CreateExcelReport(FinishedPavementCalculator calculator, string saveFile, string convertFile)
        {
            using (ExcelReportWriter writer = new ExcelReportWriter(saveFile))
            {
                progress.Title = StrongTypedStringTable.FinishedPavementReport_Title;

                progress.Description = StrongTypedStringTable.FinishedSurfaceReport_CreatingOutpuFile;
                progress.SetProgress(0);

                // Layouts must be registered before the first sheet is prepared and before the
                // header is written.
                setReportFieldFunc(writer);

                writer.PrepareNewSheet(false, true);

                WriteReportHeader(writer);

                if (progress.Cancelled == true)
                {
                    return false;
                }

                // isEleCreation stays false unless createEleReport or createCrossReport reports
                // success. In that case every image section below is skipped, but the workbook is
                // still saved and converted.
                bool isEleCreation = false;
                bool isPassFilterCreation;
                // The result is computed even if there are no grids. isPassFilterCreation is an
                // out value that is passed on to the section writers and the tolerance text
                // output.
                ReportResult reportGrids = this.CreateResult(tolerance_setting, gridsize, calculator.GridDataList, out isPassFilterCreation);

                if (progress.Cancelled == false)
                {
                    // createEleReport reads Min and Max over GridDataList, which throw on an empty
                    // sequence, so this count check is what guards it.
                    if (calculator.GridDataList.Count > 0)
                    {
                        // The two branches exclude each other: the elevation report runs only when
                        // partition_size is a number and create_target is null, and the cross
                        // report runs only when create_target is set.
                        if (double.IsNaN(partition_size) == false && create_target == null)
                        {
                            isEleCreation = createEleReport(writer, calculator, reportGrids, isPassFilterCreation);

                            if (progress.Cancelled == true)
                            {
                                return false;
                            }
                        }

                        if (create_target != null)
                        {
                            isEleCreation = createCrossReport(writer, calculator, reportGrids, isPassFilterCreation);

                            if (progress.Cancelled == true)
                            {
                                return false;
                            }
                        }

                        if (isEleCreation == true)
                        {
                            // isPassFilterCreation is passed by ref, so CreateCutFillHistogram can
                            // change the value that CreateReportOverheadView and
                            // WriteEleToleranceTextResult later receive.
                            CreateCutFillHistogram(writer, reportGrids, ref isPassFilterCreation);
                            CreateReportOverheadView(writer, isPassFilterCreation);
                            CreateReportHistogram(writer, calculator.GridDataList);
                            if (IsTriviewEnabled())
                            {
                                CreateReportTriview(writer);
                            }
                            CreateReportLegend(writer);

                            if (show_distribution_table == true)
                            {
                                CreateEleTopsheet(writer, reportGrids);
                            }

                            if (progress.Cancelled == true)
                            {
                                return false;
                            }
                        }
                    }
                }
                if (progress.Cancelled == true)
                {
                    return false;
                }

                // Drops the first sheet once all sections have been written, after the sheet that
                // PrepareNewSheet set up at the start.
                writer.RemoveFirstSheet();

                writer.Save();

                // For ContentFieldLeft the writer is closed before ConvertExcelToPdf reads
                // saveFile. For other styles the saved workbook is copied as is, overwriting any
                // existing convertFile.
                if (content_style == ReportContentStyles.ContentFieldLeft)
                {
                    writer.Close();

                    ExcelReportWriter.ConvertExcelToPdf(saveFile, convertFile);
                }
                else
                {
                    File.Copy(saveFile, convertFile, true);
                }

                // The extra outputs all receive convertFile, so they run only after that file
                // exists.
                if (mw)
                {
                    WriteCDVResult(calculator, convertFile);
                }

                if (mx || my)
                {
                    // Tolerance results are computed once and shared by the text and graph
                    // outputs. They are not computed when neither mx nor my is set.
                    var toleranceResults = GetToleranceResults(tolerance_setting, calculator);

                    if (mx)
                    {
                        WriteEleToleranceTextResult(toleranceResults, isEleCreation, convertFile, isPassFilterCreation);
                    }

                    if (my)
                    {
                        WriteEleToleranceGraphResult(toleranceResults, isEleCreation, convertFile);
                    }
                }

                if (nd)
                {
                    // Any exception from opening the file is swallowed, so a failure to launch it
                    // does not change the true result.
                    try
                    {
                        System.Diagnostics.Process.Start(convertFile);
                    }
                    catch
                    { }
                }

                // The title is cleared only on this path; each early return for cancellation
                // leaves it set.
                progress.Title = string.Empty;

                return true;
            }
        }


        /// <summary>
        /// Returns true only when MakeEleReport succeeds. It returns false when the largest grid
        /// count does not exceed the partition width, on cancellation, and when no groups are
        /// formed. Requires a non-empty GridDataList, because Min and Max throw on an empty list.
        /// </summary>
        private bool createEleReport(ExcelReportWriter writer, FinishedPavementCalculator calculator, ReportResult reportGrids, bool isPassFilterCreation)
        {
            int maxgridVColumnCount = 0;
            bool canRpt = false;
            // Works out the partition width in grid cells. For example, partition_size 10 and
            // gridsize 0.5 give Math.Floor(20) = 20, so a report is made only if GetMaxGridCount
            // returns more than 20.
            maxgridVColumnCount = (int)Math.Floor(partition_size / gridsize);
            if (GetMaxGridCount(calculator.GridDataList) > maxgridVColumnCount)
            {
                canRpt = true;
            }
            if (canRpt)
            {
                Func<GridData, int> getFirstIndex;
                Func<GridData, int> getSecondIndex;

                // Groups along the axis with the larger index span. For example, XIndex running
                // from 0 to 40 (span 40) and YIndex from 0 to 10 (span 10) makes XIndex the first
                // index. If the spans are equal, XIndex is chosen.
                if (((calculator.GridDataList.Max(gd => gd.XIndex) - calculator.GridDataList.Min(gd => gd.XIndex)) >= (calculator.GridDataList.Max(gd => gd.YIndex) - calculator.GridDataList.Min(gd => gd.YIndex))))
                {
                    getFirstIndex = gd => gd.XIndex;
                    getSecondIndex = gd => gd.YIndex;
                }
                else
                {
                    getFirstIndex = gd => gd.YIndex;
                    getSecondIndex = gd => gd.XIndex;
                }

                int minSecondIndex;

                List<List<GridData>> gridListArr = new List<List<GridData>>();
                int minFirstIndex = calculator.GridDataList.Min(gd => getFirstIndex(gd));

                // Outer groups are ordered by first index, and inner groups by second index within
                // each. As a result, gridListArr holds one list per distinct (first, second) index
                // pair, in row-major order along the chosen axis.
                var firstIndexGroups = from gd in calculator.GridDataList
                                       group gd by getFirstIndex(gd) into grp
                                       orderby grp.Key
                                       select grp;

                foreach (var firstIndexGroup in firstIndexGroups)
                {
                    minSecondIndex = firstIndexGroup.Min(gd => getSecondIndex(gd));
                    var secondIndexGroups = (from gd in firstIndexGroup
                                             group gd by getSecondIndex(gd) into grp
                                             orderby grp.Key
                                             select grp);

                    foreach (var secondIndexGroup in secondIndexGroups)
                    {
                        // Each added list holds every GridData that shares both index values.
                        // Usually that is one cell, but duplicate entries for the same cell stay
                        // together in one list.
                        gridListArr.Add(secondIndexGroup.ToList());
                    }
                }

                // Cancellation is checked only after all groups are built. An empty list of groups
                // also ends the report without writing anything.
                if (progress.Cancelled == true || gridListArr.Count <= 0)
                {
                    return false;
                }

                if (mx)
                {
                    // This runs only when mx is set, before the report itself is written, and
                    // receives the same grouped lists that MakeEleReport gets.
                    SaveGridToleranceTypeRealData(calculator, gridListArr);
                }

                // The last argument passed is null; createEleReport does not pass a create_target
                // value through this path.
                return MakeEleReport(writer, reportGrids, isPassFilterCreation, gridListArr, null);
            }
            return false;
        }

    }
}
