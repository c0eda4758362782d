/*
 * Builds the Finished Surface report as an Excel workbook and then as a PDF or a copied file.
 * PrepareExcelLayout registers the column layout: single fields and image fields for each
 * setting's summary, report fields for the per-record data, and an optional row-height handler run
 * on each new sheet. CreateExcelReport registers that layout and writes the header. It then walks
 * the standard settings, sums the matching isopach or grid entries into one aggregate per setting,
 * and writes it. Whenever the writer needs a new sheet, it flushes the collected legends and
 * original data. Every loop checks for cancellation, which returns false before the workbook is
 * saved.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Interfaces.ReportEngine;
using GARTEBEX.ViewModel.Helpers;
using GARTEBEX.ViewModel;
using GARTEBEX.Data.Converter;
using Brimeto.Vce.Interfaces.ProgressBar;

namespace GARTEBEX.UI.Reports
{
    /// <summary>
    /// Report for Finished Surface or Grid data.
    /// </summary>
    public partial class FinishedSurfaceReport : ReportBase
    {
        #region methods

        #region private methods

        /// <summary>
        /// Prepare layout of the excel report.
        /// </summary>
        /// <param name="excelWriter">Excel report writer.</param>
        private void PrepareExcelLayout(ExcelReportWriter excelWriter)
        {
            #region single data reporter

            // Single-field layouts map one summary value per setting to a fixed column; columns A
            // to H hold the location, grid coordinates, elevation, deviation and passing
            // preference.
            excelWriter.AddSingleFieldLayout(Columns.A, new ExcelReportWriter.FieldData(StrongTypedStringTable.TargetsFinishedSurfaceReport_LocationCoordinatesX));
            excelWriter.AddSingleFieldLayout(Columns.B, new ExcelReportWriter.FieldData(StrongTypedStringTable.TargetsFinishedSurfaceReport_LocationCoordinatesY));
            excelWriter.AddSingleFieldLayout(Columns.C, new ExcelReportWriter.FieldData(StrongTypedStringTable.TargetsFinishedSurfaceReport_LocationCoordinatesZ));
            excelWriter.AddSingleFieldLayout(Columns.D, new ExcelReportWriter.FieldData(StrongTypedStringTable.GridBasedReport_Coordinate_x));
            excelWriter.AddSingleFieldLayout(Columns.E, new ExcelReportWriter.FieldData(StrongTypedStringTable.GridBasedReport_Coordinate_y));
            // The " {0}" format placeholder is stripped so this label can be used as a plain
            // column header without a format argument.
            excelWriter.AddSingleFieldLayout(Columns.F, new ExcelReportWriter.FieldData(StrongTypedStringTable.FinishedSurface_InterpolatedFinishedSurfaceElevation.Replace(" {0}", "")));

            excelWriter.AddSingleFieldLayout(Columns.G, new ExcelReportWriter.FieldData(StrongTypedStringTable.FinishedSurfaceReport_Deviation));
            excelWriter.AddSingleFieldLayout(Columns.H, new ExcelReportWriter.FieldData(StrongTypedStringTable.GridBasedReport_PassingPreference));

            excelWriter.AddSingleFieldLayout(Columns.J, new ExcelReportWriter.FieldData(StrongTypedStringTable.FinishedSurface_ColorBasedOnDifference));
            excelWriter.AddSingleFieldLayout(Columns.I, new ExcelReportWriter.FieldData(StrongTypedStringTable.FinishedSurface_ColorBasedOnDesignStatus));
            excelWriter.AddSingleFieldLayout(Columns.K, new ExcelReportWriter.FieldData(StrongTypedStringTable.FinishedSurface_ColorBasedOnDesignCut));
            excelWriter.AddSingleFieldLayout(Columns.L, new ExcelReportWriter.FieldData(StrongTypedStringTable.FinishedSurface_ColorBasedOnDesignFill));
            excelWriter.AddSingleFieldLayout(Columns.M, new ExcelReportWriter.FieldData(StrongTypedStringTable.FinishedSurface_ColorBasedOnDesignSlope));
            excelWriter.AddSingleFieldLayout(Columns.N, new ExcelReportWriter.FieldData(StrongTypedStringTable.FinishedSurface_ColorBasedOnDesignVerticalOffset));
            excelWriter.AddSingleFieldLayout(Columns.O, new ExcelReportWriter.FieldData(StrongTypedStringTable.FinishedSurface_ColorBasedOnNumberOfPoints));

            excelWriter.AddSingleFieldLayout(Columns.Q, new ExcelReportWriter.FieldData(StrongTypedStringTable.FinishedSurfaceReport_Grid_GridElevation, false));

            // Image fields take two label strings, a flag and a number; the lowest X, Y and Z
            // extents go to columns P, R and S, around the grid elevation field in Q.
            excelWriter.AddSingleImageFieldLayout(Columns.P, new ExcelReportWriter.ImageFieldData(StrongTypedStringTable.FinishedSurfaceReport_SurfaceExtents_LowestX_ST, StrongTypedStringTable.FinishedSurfaceReport_SurfaceExtents_LowestX_L, true, 0));
            excelWriter.AddSingleImageFieldLayout(Columns.R, new ExcelReportWriter.ImageFieldData(StrongTypedStringTable.FinishedSurfaceReport_SurfaceExtents_LowestY_ST, StrongTypedStringTable.FinishedSurfaceReport_SurfaceExtents_LowestY_L, true, 0));
            excelWriter.AddSingleImageFieldLayout(Columns.S, new ExcelReportWriter.ImageFieldData(StrongTypedStringTable.FinishedSurfaceReport_SurfaceExtents_LowestZ_ST, StrongTypedStringTable.FinishedSurfaceReport_SurfaceExtents_LowestZ_L, true, 0));

            // Only the second label for column T changes: the distribution-table variant reuses
            // the rejected-data label, and the other variant uses the grid wording.
            if (m_ShowDistributionTable)
            {
                excelWriter.AddSingleImageFieldLayout(Columns.T, new ExcelReportWriter.ImageFieldData(StrongTypedStringTable.FinishedSurfaceReport_NumberRejectedData, StrongTypedStringTable.FinishedSurfaceReport_NumberRejectedData, true, 0));

            }
            else
            {
                excelWriter.AddSingleImageFieldLayout(Columns.T, new ExcelReportWriter.ImageFieldData(StrongTypedStringTable.FinishedSurfaceReport_NumberRejectedData, StrongTypedStringTable.FinishedSurfaceReport_NumberRejectedData_Grid, true, 0));
            }

            // Unlike the other image fields above, this one passes false as its flag.
            excelWriter.AddSingleImageFieldLayout(Columns.U, new ExcelReportWriter.ImageFieldData(StrongTypedStringTable.FinishedSurfaceReport_HighestElevation_ST, StrongTypedStringTable.FinishedSurfaceReport_HighestElevation_L, false, 0));

            // In CreateExcelReport, NextReport and NeedToPrepareNewSheet are checked after each
            // setting to decide when a sheet's legends and data are flushed; this limit, 4, is the
            // writer value that check works against.
            excelWriter.MaxReportCount = 4;

            #endregion single data reporter

            #region all data reporter

            // The per-record field layouts follow and are placed in the same sheet as the
            // summaries, with this row count set on the writer first.
            excelWriter.OneReportRowCount = 36;

            // Report fields describe the per-record columns: IDs, positions, slope, finish
            // settings, timestamp, grid coordinates, elevation, design status and comment.
            excelWriter.AddReportFieldLayout(Columns.A, new ExcelReportWriter.FieldData(StrongTypedStringTable.Targets_ID));
            excelWriter.AddReportFieldLayout(Columns.E, new ExcelReportWriter.FieldData(StrongTypedStringTable.PointGroups_Id));

            excelWriter.AddReportFieldLayout(Columns.K, new ExcelReportWriter.FieldData(StrongTypedStringTable.Targets_Location2DNorthing));
            excelWriter.AddReportFieldLayout(Columns.L, new ExcelReportWriter.FieldData(StrongTypedStringTable.Targets_Location2DEasting));

            excelWriter.AddReportFieldLayout(Columns.V, new ExcelReportWriter.FieldData(StrongTypedStringTable.Targets_Location));
            excelWriter.AddReportFieldLayout(Columns.W, new ExcelReportWriter.FieldData(StrongTypedStringTable.Targets_Intensity));

            excelWriter.AddReportFieldLayout(Columns.Q, new ExcelReportWriter.FieldData(StrongTypedStringTable.FinishedSurfaceReport_DesignSlopeAspectDirection));
            excelWriter.AddReportFieldLayout(Columns.R, new ExcelReportWriter.FieldData(StrongTypedStringTable.FinishedSurfaceReport_DesignSlope));

            excelWriter.AddReportFieldLayout(Columns.Y, new ExcelReportWriter.FieldData(StrongTypedStringTable.FinishedSurface_FinishType));
            excelWriter.AddReportFieldLayout(Columns.Z, new ExcelReportWriter.FieldData(StrongTypedStringTable.FinishedSurface_StopWhen));
            excelWriter.AddReportFieldLayout(Columns.AA, new ExcelReportWriter.FieldData(StrongTypedStringTable.FinishedSurface_CutOrFill));
            excelWriter.AddReportFieldLayout(Columns.G, new ExcelReportWriter.FieldData(StrongTypedStringTable.FinishedSurfaceReport_LocationLatitudeLongitude));
            excelWriter.AddReportFieldLayout(Columns.H, new ExcelReportWriter.FieldData(StrongTypedStringTable.FinishedSurfaceReport_Deviation));

            excelWriter.AddReportFieldLayout(Columns.F, new ExcelReportWriter.FieldData(StrongTypedStringTable.Targets_Timestamp));

            excelWriter.AddReportFieldLayout(Columns.O, new ExcelReportWriter.FieldData(StrongTypedStringTable.GridBasedReport_Coordinate_x));
            excelWriter.AddReportFieldLayout(Columns.P, new ExcelReportWriter.FieldData(StrongTypedStringTable.GridBasedReport_Coordinate_y));

            excelWriter.AddReportFieldLayout(Columns.N, new ExcelReportWriter.FieldData(StrongTypedStringTable.FinishedSurface_InterpolatedFinishedSurfaceElevation));

            excelWriter.AddReportFieldLayout(Columns.S, new ExcelReportWriter.FieldData(StrongTypedStringTable.FinishedSurfaceReport_DesignStatus));
            excelWriter.AddReportFieldLayout(Columns.G, new ExcelReportWriter.FieldData(StrongTypedStringTable.FinishedSurfaceReport_DesignVerticalOffset));

            excelWriter.AddReportFieldLayout(Columns.X, new ExcelReportWriter.FieldData(StrongTypedStringTable.TimePeriodFilterControl_Comment));

            #endregion all data reporter


            // These columns, AB to AE, are registered after the all-data region; AA and AB each
            // receive a second label here, after earlier registrations for the same columns.
            excelWriter.AddReportFieldLayout(Columns.AB, new ExcelReportWriter.FieldData(StrongTypedStringTable.Targets_Color));
            excelWriter.AddReportFieldLayout(Columns.AC, new ExcelReportWriter.FieldData(StrongTypedStringTable.Targets_Quality));

            excelWriter.AddReportFieldLayout(Columns.AA, new ExcelReportWriter.FieldData(StrongTypedStringTable.SettingTypeConverter_SurveyStyle));
            excelWriter.AddReportFieldLayout(Columns.AD, new ExcelReportWriter.FieldData(StrongTypedStringTable.FinishedSurfaceReport_ScanningSource));
            excelWriter.AddReportFieldLayout(Columns.AE, new ExcelReportWriter.FieldData(StrongTypedStringTable.FinishedSurfaceReport_DeviceFrequency));

            excelWriter.AddReportFieldLayout(Columns.AB, new ExcelReportWriter.FieldData(StrongTypedStringTable.SettingTypeConverter_EquipmentType));

            // The handler is attached only when the enlarged heatmap option is set, and it runs
            // each time the writer raises OnPrepareNewSheet, so the row heights apply to every
            // sheet, not only the first.
            if (m_EnlargeHeatmapArea)
            {
                excelWriter.OnPrepareNewSheet += (sender, workSheetPart) =>
                {
                    // The sender is cast back to the writer because SetRowHeight is static and
                    // needs the writer instance.
                    ExcelReportWriter ew = sender as ExcelReportWriter;
                    // set all rows between 10 and 14 to a height of 41
                    for (int i = 10; i <= 14; i++)
                    {
                        ExcelReportWriter.SetRowHeight(ew, i, (double)41);
                    }
                };
            }
        }

        /// <summary>
        /// Create excel and pdf reports.
        /// </summary>
        /// <param name="s">Finished Surface Calculator.</param>
        /// <param name="excelPath">Path of excel file.</param>
        /// <param name="pdfPath">Path of pdf file.</param>
        /// <returns>Whether the report has been created.</returns>
        private Boolean CreateExcelReport(FinishedSurfaceCalculator s, String excelPath, String pdfPath)
        {
            // Stays false on every path except full completion, including cancellation before the
            // loop starts.
            Boolean result = false;

            // The using block disposes the writer even when a cancellation check returns false
            // early, so no unsaved workbook stays open.
            using (ExcelReportWriter excelWriter = new ExcelReportWriter(excelPath))
            {
                progressControl.Title = StrongTypedStringTable.FinishedSurfaceReport_Title;
                progressControl.Description = StrongTypedStringTable.FinishedSurfaceReport_CreatingOutpuFile;
                progressControl.SetProgress(0);
                // The layout and the row-height handler must be registered before PrepareNewSheet
                // creates the first sheet, and the header is written into that sheet.
                PrepareExcelLayout(excelWriter);
                excelWriter.PrepareNewSheet(false, true);
                this.outputHeaderData(excelWriter);

                if (!progressControl.Cancelled)
                {
                    // Passed by ref to outputCalculatedResults, which may set it. It is then
                    // handed to outputResult at each flush and reset, so it only affects the next
                    // batch.
                    Boolean needRemovalFirstSheet = false;

                    // These two lists collect what has been written since the last flush: the
                    // matched isopach entries and the settings. Both are cleared after their
                    // legends and original data are written.
                    List<FinishedSurfaceCalculator.IsopachInformation> informations = new List<FinishedSurfaceCalculator.IsopachInformation>();
                    List<StandardSetting> settings = new List<StandardSetting>();

                    // Grid output uses the grid entries and any other output uses the isopach
                    // entries; either array is searched by serial number below.
                    FinishedSurfaceCalculator.IsopachInformation[] isopachInformations = IsOutputAsGrid
                        ? s.GetGridInformations() : s.GetIsopachInformations();

                    if (!progressControl.Cancelled)
                    {
                        // Progress is counted in boundary events, not in settings, and scaled to
                        // 90 percent, which leaves room for the steps after the loop. For example,
                        // 10 of 40 events gives 90*10/40 = 22 with integer division.
                        int total = _boundaryList.Count;
                        int i = 0;

                        foreach (StandardSetting setting in _standardSettings)
                        {
                            // Copied to a local so the FindAll predicate captures this iteration's
                            // setting.
                            StandardSetting currentSetting = setting;
                            // The setting is added before any match is known, so a setting with no
                            // matching entries still takes part in the next flush of standard
                            // legends and original data.
                            settings.Add(currentSetting);
                            // Selects the boundary events whose SettingName equals this setting's
                            // name; each event's key is a serial number.
                            List<KeyValuePair<UInt32, BoundaryData>> events = _boundaryList.FindAll(x => x.Value.SettingName == currentSetting.Name);



                            if (events.Count > 0)
                            {
                                FinishedSurfaceCalculator.IsopachInformation aggregatedGrid = null;
                                foreach (KeyValuePair<uint, BoundaryData> e in events)
                                {
                                    uint currentSerialNumber = e.Key;
                                    // Events whose serial number has no entry in the array are
                                    // ignored and add nothing to the aggregate.
                                    int index = Array.FindIndex(isopachInformations, x => x.SerialNumber == currentSerialNumber);

                                    if (index >= 0)
                                    {
                                        // Cancellation mid-aggregation returns false at once,
                                        // without writing this setting or saving the workbook.
                                        if (progressControl.Cancelled)
                                            return false;

                                        // Created lazily, so the aggregate stays null when no
                                        // event matched, and the check after the loop skips the
                                        // setting.
                                        if (aggregatedGrid == null)
                                            aggregatedGrid = new FinishedSurfaceCalculator.IsopachInformation();
                                        // Area, TotalZ, vertex counts, the 80 and 50 percent
                                        // counts and the rejected count are summed across the
                                        // matched entries.
                                        aggregatedGrid.Area += isopachInformations[index].Area;
                                        aggregatedGrid.TotalZ += isopachInformations[index].TotalZ;

                                        // A NaN aggregate takes the first entry's value; after
                                        // that, the larger value wins. For example, highest values
                                        // 12.3 then 15.1 give 15.1. Because comparisons with NaN
                                        // are false, a NaN entry never replaces a number already
                                        // held.
                                        if (Double.IsNaN(aggregatedGrid.HighestZ))
                                            aggregatedGrid.HighestZ = isopachInformations[index].HighestZ;
                                        else if (aggregatedGrid.HighestZ < isopachInformations[index].HighestZ)
                                            aggregatedGrid.HighestZ = isopachInformations[index].HighestZ;

                                        // Mirrors the highest-value logic with the smaller value
                                        // kept. For example, 4.0 then 2.5 gives 2.5.
                                        if (Double.IsNaN(aggregatedGrid.LowestZ))
                                            aggregatedGrid.LowestZ = isopachInformations[index].LowestZ;
                                        else if (aggregatedGrid.LowestZ > isopachInformations[index].LowestZ)
                                            aggregatedGrid.LowestZ = isopachInformations[index].LowestZ;

                                        aggregatedGrid.NumberOfVertices += isopachInformations[index].NumberOfVertices;
                                        aggregatedGrid.NumberIn80percentage += isopachInformations[index].NumberIn80percentage;
                                        aggregatedGrid.NumberIn50percentage += isopachInformations[index].NumberIn50percentage;
                                        aggregatedGrid.RejectedDataCount += isopachInformations[index].RejectedDataCount;

                                        informations.Add(isopachInformations[index]);
                                    }
                                }

                                // A setting whose events all lacked entries writes no report and
                                // does not advance the writer.
                                if (aggregatedGrid == null)
                                    continue;
                                // The summed area is replaced in priority order. First, a
                                // precomputed _valueTable entry is used when there are no check
                                // points or the inspection type is a measured one. Next comes a
                                // computed area for check-point, non-grid output of a grid
                                // inspection type. Only when neither applies is the summed area
                                // recorded as non-excluded for the frequency table.
                                if (_valueTable.Keys.Contains(setting.Name) && (m_CheckPointExist == false ||
                                    MeasuredInspectionValueType.Contains(InspectionValueType) == true))
                                {
                                    aggregatedGrid.Area = _valueTable[setting.Name];
                                }
                                else if (m_CheckPointExist == true && IsOutputAsGrid == false &&
                                    GridInspectionValueType.Contains(InspectionValueType) == true)
                                {
                                    // Every accepted or rejected vertex counts as one thinning
                                    // cell. For example, 900 vertices plus 100 rejected at
                                    // ThinningOutSize 0.5 give 1000*0.25 = 250.
                                    aggregatedGrid.Area = (aggregatedGrid.NumberOfVertices + aggregatedGrid.RejectedDataCount) * Math.Pow(ThinningOutSize, 2);
                                }
                                else if (m_OutputFrequencyTable)
                                    this.AddNonExcludedArea(setting.Name, aggregatedGrid.Area);

                                this.outputCalculatedResults(excelWriter, setting, aggregatedGrid, ref needRemovalFirstSheet);

                                // The report slot is advanced first, so NeedToPrepareNewSheet
                                // reflects whether this setting filled the current sheet.
                                excelWriter.NextReport();
                                if (informations.Count > 0)
                                {
                                    // The flush order is fixed: isopach legend, optional perimeter
                                    // legend, standard legend, optional distribution legend,
                                    // original data, and then the sheet result. Both lists are
                                    // cleared as they are consumed, so each flush covers only the
                                    // settings since the previous one.
                                    if (excelWriter.NeedToPrepareNewSheet)
                                    {
                                        this.FillIsopachLegend(excelWriter, informations.ToArray(), isopachInformations);
                                        if (this.IsXYIndicator())
                                            this.FillLiquidationPerimeterLegend(excelWriter);
                                        informations.Clear();

                                        this.FillStandardLegend(excelWriter, settings.ToArray());

                                        if (m_ShowDistributionTable)
                                            this.AddSpecialLegendInExcel(excelWriter, settings.ToArray(), isopachInformations);

                                        this.outputOriginalData(excelWriter, settings.ToArray(), isopachInformations);
                                        settings.Clear();

                                        this.outputResult(excelWriter, needRemovalFirstSheet);

                                        needRemovalFirstSheet = false;
                                    }
                                }
                            }

                            if (progressControl.Cancelled)
                                return false;

                            // Advances by this setting's event count, including events with no
                            // entry, so progress reaches 90 once all boundary events are covered.
                            i += events.Count;
                            progressControl.SetProgress(90 * i / total);
                        }

                        // Flushes the final, partly filled batch in the same order as inside the
                        // loop; this is skipped when the last setting happened to trigger a flush.
                        if (informations.Count > 0)
                        {
                            this.FillIsopachLegend(excelWriter, informations.ToArray(), isopachInformations);
                            if (this.IsXYIndicator())
                                this.FillLiquidationPerimeterLegend(excelWriter);
                            informations.Clear();

                            this.FillStandardLegend(excelWriter, settings.ToArray());

                            if (m_ShowDistributionTable)
                                this.AddSpecialLegendInExcel(excelWriter, settings.ToArray(), isopachInformations);

                            this.outputOriginalData(excelWriter, settings.ToArray(), isopachInformations);
                            settings.Clear();

                            this.outputResult(excelWriter, needRemovalFirstSheet);

                            needRemovalFirstSheet = false;
                        }

                        if (progressControl.Cancelled)
                            return false;

                        // The workbook is saved and closed before the file is converted or copied
                        // from excelPath.
                        excelWriter.RemoveFirstSheet();
                        excelWriter.Save();
                        excelWriter.Close();

                        if (m_Style == ReportContentStyles.Pdf)
                        {
                            ExcelReportWriter.ConvertExcelToPdf(excelPath, pdfPath);
                        }
                        else
                        {
                            // For other styles the workbook is copied to pdfPath, overwriting it,
                            // so pdfPath always names the final output file.
                            File.Copy(excelPath, pdfPath, true);
                        }

                        // LAS export needs both check points and the profile option.
                        if (m_CheckPointExist)
                        {
                            if (m_ExportProfileLas)
                            {
                                this.ExportToLAS(s, pdfPath);
                            }
                        }

                        if (m_OutputFrequencyTable)
                        {
                            // The frequency table and the test report are written from the
                            // calculator's original data, next to the final output path.
                            this.WriteFrequencyTable(s.OriginalData, false, pdfPath);
                        }

                        if (m_OutputTest)
                        {
                            this.CreateExcelReport(s.OriginalData, false, pdfPath);
                        }

                        if (m_OpenOutputFile)
                        {
                            try
                            {
                                // The output is opened with Process.Start on its path. Any
                                // exception is swallowed, so failing to open the file does not
                                // change a successful result.
                                Process.Start(pdfPath);
                            }
                            catch
                            {
                            }
                        }

                        // Reached only after saving, conversion and the optional exports, so true
                        // means the final output exists at pdfPath.
                        result = true;
                    }
                }
            }

            return result;
        }
        #endregion private methods

        #endregion methods
    }
}
