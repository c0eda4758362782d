/*
 * Builds a road-surface flatness report as an Excel workbook from point-cloud data sampled at
 * regular stations along a centre line. CreateReport drives the whole run. MakeCheckStations
 * places CheckedStation objects along CenterLine, and then every point of TargetRegion is offered
 * to those stations, which collect the elevations that fall inside their radius. Each interior
 * station's displacement from the mean of its two neighbours feeds a standard-deviation flatness
 * value. OutputFlatnessReport then writes that value into a copy of the active layout file, one
 * sheet per group of stations. The nested properties class edits five settings that the report
 * persists through ReportDefinition.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Brimeto.Vce;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Gem.TrimesModel;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.UI.Controls;
using static Brimeto.Vce.UI.Controls.InputSettings;
using Brimeto.Vce.UI.Controls.Properties;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.License;
using Brimeto.Vce.Units;
using System.Globalization;
using System.IO;

namespace GARTEBEX.UI.Reports
{
    /// <summary>
    /// Report class for generate field inspection report for surface runout
    /// </summary>
    [Guid("4418B1E6-E2F5-452D-B31E-67545431C5F2")]
    [Report]
    public class FlatnessInspectionReport : ReportBase
    {
        /// <summary>
        /// Default number of stations placed on one sheet when splitting into sheets is enabled; it
        /// is used both as the fallback when reading settings and as the field's initial value.
        /// </summary>
        private const int DefaultSeparatedDataCount = 11;

        /// <summary>
        /// Setting keys under which the five user options are stored in the report definition;
        /// InitializeSettings reads them and the Set* methods write them.
        /// </summary>
        private static readonly string DefaultStationPrefixKey = "DefaultStationPrefix";
        private static readonly string StationIntervalKey = "StationInterval";
        private static readonly string MeasurementRangeKey = "MeasurementRange";
        private static readonly string IsEachRangeSheetKey = "IsEachRangeSheet";
        private static readonly string SeparatedDataCountKey = "SeparatedDataCount";

        /// <summary>
        /// Working copies of the persisted settings. m_meas is the full measurement diameter; each
        /// station uses half of it as its search radius.
        /// </summary>
        private string m_prefix = "";
        private double m_stationInterval = 3;
        private double m_meas = 12;
        private bool m_isEachRangeSheet;
        private int m_separatedDataCount = DefaultSeparatedDataCount;
        /// <summary>
        /// Created lazily by GetProperties and reused afterwards, so the property grid always edits
        /// the same object.
        /// </summary>
        private ReportProperties m_myProperties;

        /// <summary>
        /// Point cloud whose points are sampled; CreateReport reads its Integration for the point
        /// count and for enumeration.
        /// </summary>
        public IPointCloudRegion TargetRegion { get; set; }

        /// <summary>
        /// Optional design model. When a station's XY cannot be picked on it, or it is null, that
        /// station's coordinate Z becomes NaN.
        /// </summary>
        public Model3D DesignSurface { get; set; }

        /// <summary>
        /// BeginStation and EndStation are used only for the header text and the distance cell;
        /// station placement always starts at zero along CenterLine.
        /// </summary>
        public double BeginStation { get; set; }

        public double EndStation { get; set; }

        public string ConstructionName { get; set; }

        public DateTime? SurveyDate { get; set; }

        public PolySeg CenterLine { get; set; }

        /// <summary>
        /// Polylines that decide which stations can collect points. Each CheckedStation keeps only
        /// those near or around it, and this list must not be null when stations are built.
        /// </summary>
        public List<PolySeg> RemoveArea { get; set; }

        /// <summary>
        /// Set only at the end of a full CreateReport run; any early return leaves its previous
        /// value.
        /// </summary>
        public bool Successed { get; private set; }

        /// <summary>
        /// Accumulates user-facing messages with +=, so messages from a failed run are appended to,
        /// not replacing, earlier text.
        /// </summary>
        public string Message { get; private set; } = string.Empty;

        public FlatnessInspectionReport(Project project)
            : base(project)
        {
            m_Name = StrongTypedStringTable.FlatnessInspectionReport_Name;
            m_Description = StrongTypedStringTable.FlatnessInspectionReport_Description;
        }

        /// <summary>
        /// Interval between stations
        /// </summary>
        public double StationInterval { get { return m_stationInterval; } }
        /// <summary>
        /// Buffer of measurement points
        /// </summary>
        public double MeasurementRange { get { return m_meas; } }

        /// <summary>
        /// The report is offered only when the report-generation module feature is licensed.
        /// </summary>
        public override Feature[] LicenseCodes
        {
            get
            {
                return new Feature[] { Feature.ModuleReportGeneration };
            }
        }
        public override string Key
        {
            get { return "026B4D4D-2129-4A36-98E7-86D0D387938K"; }
        }

        public override ReportFormat SupportedReportFormats
        {
            get { return ReportFormat.Html; }
        }

        /// <summary>
        /// Loads every setting from the definition, falling back to the built-in defaults (prefix
        /// from the string table, range 12, interval 3, sheet splitting off) when a key is absent.
        /// </summary>
        public override void InitializeSettings(IReportDefinition definition)
        {
            base.InitializeSettings(definition);
            m_prefix = definition.GetString(DefaultStationPrefixKey, StrongTypedStringTable.FlatnessInspectionReport_Prop_DefaultStationPrefix);
            m_meas = definition.GetDouble(MeasurementRangeKey, 12);
            m_separatedDataCount = definition.GetInt(SeparatedDataCountKey, DefaultSeparatedDataCount);
            m_isEachRangeSheet = definition.GetBool(IsEachRangeSheetKey, false);
            m_stationInterval = definition.GetDouble(StationIntervalKey, 3);
        }

        /// <summary>
        /// Each Set* method persists only on an actual change: it writes the key, saves the
        /// definition at once, and then updates the field, so an unchanged value causes no disk
        /// write.
        /// </summary>
        private void SetDefaultPrefix(string prefix)
        {
            if (prefix.Equals(m_prefix) == false)
            {
                ReportDefinition.SetValue(DefaultStationPrefixKey, prefix);
                ReportDefinition.SaveSettings();
                m_prefix = prefix;
            }
        }

        private void SetStationInterval(double interval)
        {
            if (m_stationInterval != interval)
            {
                ReportDefinition.SetValue(StationIntervalKey, interval);
                ReportDefinition.SaveSettings();
                m_stationInterval = interval;
            }
        }

        private void SetMeasurementRange(double value)
        {
            if (m_meas != value)
            {
                ReportDefinition.SetValue(MeasurementRangeKey, value);
                ReportDefinition.SaveSettings();
                m_meas = value;
            }
        }

        private void SetIsEachRangeSheet(bool value)
        {
            if (m_isEachRangeSheet != value)
            {
                ReportDefinition.SetValue(IsEachRangeSheetKey, value);
                ReportDefinition.SaveSettings();
                m_isEachRangeSheet = value;
            }
        }

        private void SetSeparateDataCount(int count)
        {
            if (m_separatedDataCount != count)
            {
                ReportDefinition.SetValue(SeparatedDataCountKey, count);
                ReportDefinition.SaveSettings();
                m_separatedDataCount = count;
            }
        }

        /// <summary>
        /// The report is available whenever a project is attached; the prompt flag and filter are
        /// not consulted.
        /// </summary>
        public override bool IsAvailable(bool promptUser, IReportDataFilter filter)
        {
            return Project != null;
        }

        /// <summary>
        /// Cancels the framework's own rendering and opens the reports settings command instead, so
        /// normal rendering never produces output; the workbook is produced only through
        /// CreateReport.
        /// </summary>
        public override void ReportRenderingBegin(ReportRenderingBeginArgs e)
        {
            e.Cancel = true;
            CommandLauncher.Launch(Brimeto.Vce.Commands.CommandId.ReportsSettings, null);
        }

        /// <summary>
        /// ShowReport and Write are intentionally empty because this report produces no stream or
        /// on-screen rendering.
        /// </summary>
        public override void ShowReport(IReportRenderingContext context)
        {
        }

        public override void Write(IReportStream stream, IReportRenderingContext context)
        {
        }

        /// <summary>
        /// Runs the full report: check Excel availability, ask for a target path, build stations,
        /// stream every point, compute displacements and flatness, copy the layout to the path,
        /// fill it, and then open or delete the file. The caller must have set TargetRegion,
        /// CenterLine and RemoveArea first.
        /// </summary>
        public void CreateReport(IProgressBarControl progressBar)
        {
            Action<PointInfo> accessor = null;

            // Stops before any prompt when Excel output cannot be written, so no file is created.
            if (!ExcelReportWriter.IsWritableExcel())
            {
                VceMessageBox.ShowError(StrongTypedStringTable.FinishedSurfaceReport_Error_CannotWriteExcel);
                return;
            }

            string path = string.Empty;
            if (!PromptSaveExcelFile(out path))
                return;

            // Stations must exist before points are streamed, because the accessor below hands
            // each point to them.
            FlatnessInspectionReport.CheckedStation[] array_stations = this.MakeCheckStations();

            progressBar.Title = Name;

            // データ取得
            progressBar.Description = StrongTypedStringTable.FlatnessInspectionReport_GettingPointFromPointCloud;

            // Progress is reported roughly every one percent of points. onePercent is computed
            // with long division, so 12,345 points give a step of 123 points, and fewer than 100
            // points give a step of 0, which updates on every point.
            long total = TargetRegion.Integration.PointCount;
            int processed = 0;
            double onePercent = total / 100;
            double border = onePercent;

            // Called once per point by GetPointInfos. Any stops at the first station that accepts
            // the point, so each point contributes to at most one station, the earliest in station
            // order.
            accessor = (info) =>
            {
                //測点との垂直距離を元に、平坦性を計算
                array_stations.Any(x => x.AddPointCloudPoint(info));
                // Cancellation is checked only at progress steps. Returning early skips the
                // processed increment, so after a cancel every later point re-enters this branch
                // and returns immediately.
                if (processed >= border)
                {
                    if (progressBar.Cancelled == true)
                        return;
                    progressBar.SetProgress((int)(100.0 * processed / total));
                    border += onePercent;
                }
                processed++;
            };
            TargetRegion.Integration.GetPointInfos(accessor);

            // A cancelled run ends here without writing a file, and Successed stays unchanged.
            if (progressBar.Cancelled) return;

            progressBar.SetProgress(100);

            int stationCount = array_stations.Count();

            // At least three stations are needed, because a displacement needs a station with a
            // neighbour on each side.
            if (stationCount < 3)
            {
                Message += StrongTypedStringTable.FlatnessInspectionReport_MoreStaitonNeed;
                return;
            }
            UnitConverter unit = new UnitConverter((Project)Project);
            unit.AddSuffix = false;
            // The first and last stations are never visited, so their Displacement stays NaN.
            for (int i = 1; i < stationCount - 1; i++)
            {
                // Index increases by one per attempted station even when no point was found on the
                // centre line, so a gap in Index marks a skipped position. A station gets a
                // displacement only when both neighbours are consecutive.
                if (array_stations[i].Index - array_stations[i - 1].Index <= 1 &&
                    array_stations[i + 1].Index - array_stations[i].Index <= 1)
                {
                    // Example: rounded elevations 10.000, 10.010 and 10.000 for stations 1, 2 and
                    // 3 give an average of 10.000 and a displacement of 0.010 for station 2. If
                    // any neighbour collected no points, its Elevation is NaN and the result is
                    // NaN.
                    double elevation = unit.RoundElevation(array_stations[i].Elevation, 0);
                    double elevation_before = unit.RoundElevation(array_stations[i - 1].Elevation, 0);
                    double elevation_after = unit.RoundElevation(array_stations[i + 1].Elevation, 0);
                    double ave = (elevation_before + elevation_after) / 2.0;

                    array_stations[i].Displacement = elevation - ave;
                }
            }

            //nanを除いたものを、平坦性の計算につかう
            IEnumerable<FlatnessInspectionReport.CheckedStation> tmp_stations = array_stations.Where(x => !double.IsNaN(x.Displacement));

            // The sample deviation divides by count minus one, so at least two valid displacements
            // are required.
            if (tmp_stations.Count() <= 1)
            {
                Message += StrongTypedStringTable.FlatnessInspectionReport_MoreStaitonNeed; return;

            }
            double flatness = FlatnessAvarage(tmp_stations);

            //報告書作成
            File.Copy(ReportDefinition.ActiveLayoutFile, path, true);
            Successed = OutputFlatnessReport(path, flatness, array_stations, progressBar);

            // On success the workbook is opened with the shell's associated application; failures
            // to open are ignored.
            if (Successed)
            {
                //開く
                try
                {
                    progressBar.Description = StrongTypedStringTable.FlatnessInspectionReport_OpeningReport;
                    Process.Start(path);
                }
                catch
                {
                    // Nope, do not complain
                }
            }
            else
            {
                // On failure or cancellation during writing, the partly written copy is removed.
                // If deletion fails, the path is reported through Message instead.
                try
                {
                    File.Delete(path);
                }
                catch
                {
                    Message += (StrongTypedStringTable.FlatnessInspectionReport_NotCreatingFileDeleted + Environment.NewLine + path);
                }
            }
        }

        /// <summary>
        /// Suggests the project name without extension as the file name. It returns false when the
        /// user cancels, and in that case path is empty.
        /// </summary>
        private bool PromptSaveExcelFile(out string path)
        {
            path = string.Empty;
            string filter = StrongTypedStringTable.FinishedSurfaceReport_ExcelFilter;
            string fileName = string.Empty;
            Project project = Project as Project;
            if (project != null)
                fileName = Path.GetFileNameWithoutExtension(project.ProjectName);

            string filePath = null;
            if (!ReportFileService.InputSaveFileName(filter, fileName, out filePath))
                return false;

            path = filePath;
            return true;
        }
        /// <summary>
        /// Places a station every StationInterval along CenterLine, starting at zero and numbering
        /// from 1. The 1e-6 tolerance keeps a station that lands on the end. Example: a length of
        /// 10 with an interval of 3 gives stations 0, 3, 6 and 9 with Index 1 to 4, and 12 ends the
        /// loop.
        /// </summary>
        private CheckedStation[] MakeCheckStations()
        {
            List<CheckedStation> station_list = new List<CheckedStation>();

            double centerLineLength = CenterLine.Length();
            // Stationing is recomputed and the begin station forced to zero, so the station values
            // used below are distances from the line start.
            CenterLine.ComputeStationing();
            CenterLine.BeginStation = 0;
            int count = 1;
            double beginStation = 0;
            while (beginStation - centerLineLength < 0.000001)
            {
                Point3D pos1;
                // Positions the line cannot resolve add no station but still consume an Index,
                // which the displacement step relies on to detect gaps.
                if (CenterLine.FindPointFromStation(beginStation, out pos1))
                {
                    Point3D pos2;
                    // The station coordinate takes its Z from the design surface when available.
                    // Otherwise Z is NaN, which WriteStations shows as an empty cell.
                    if (DesignSurface != null && DesignSurface.PickSurface(pos1, out pos2))
                    {
                        pos1 = pos2;
                    }
                    else
                    {
                        pos1.Z = double.NaN;
                    }

                    // Half of MeasurementRange is passed as the radius within which points count
                    // for this station.
                    station_list.Add(new CheckedStation(count, beginStation, this.MeasurementRange / 2.0, pos1, RemoveArea));
                }

                count++;
                beginStation += StationInterval;
            }

            return station_list.ToArray();
        }

        /// <summary>
        /// Sample standard deviation of the displacements: sqrt((Σd² − (Σd)²/n)/(n − 1)). Example:
        /// d = 0.010, −0.010 and 0 gives Σd² = 0.0002, Σd = 0 and n = 3, so the result is
        /// sqrt(0.0001) = 0.01. The input is enumerated three times.
        /// </summary>
        private double FlatnessAvarage(IEnumerable<CheckedStation> station_list)
        {
            int cnt = station_list.Count();
            double st = station_list.Sum(x => Math.Pow(x.Displacement, 2));
            double sa = Math.Pow(station_list.Sum(x => x.Displacement), 2);
            return Math.Sqrt(((st - (sa / cnt)) / (cnt - 1)));
        }

        /// <summary>
        /// Splits the stations into sheet groups and writes a header and station table for each. It
        /// returns false only when cancelled between sheets. The row index is shared by reference
        /// across all Write calls.
        /// </summary>
        private bool OutputFlatnessReport(string filePath, double flatness, CheckedStation[] station_list, IProgressBarControl progressBar)
        {
            UnitConverter conv = new UnitConverter((Project)Project);
            conv.AddSuffix = false;
            int excelRowIndex = 0;

            progressBar.Description = StrongTypedStringTable.FlatnessInspectionReport_CreatingReport;
            progressBar.SetProgress(0);
            int index;

            using (ExcelReportWriter writer = new ExcelReportWriter(filePath))
            {
                //一枚の報告書に納められる計測点数
                List<CheckedStation[]> array_checkedStations = new List<CheckedStation[]>();
                // Splitting happens only when enabled and there are more stations than the group
                // size. Example: 25 stations with size 11 give groups of 11, 11 and 3; with 11 or
                // fewer stations there is one group.
                if (this.m_isEachRangeSheet && station_list.Count() > m_separatedDataCount)
                {
                    List<CheckedStation> arry = new List<CheckedStation>();

                    int cnt = 0;
                    foreach (var item in station_list)
                    {
                        arry.Add(item);
                        cnt++;

                        if (cnt >= m_separatedDataCount)
                        {
                            cnt = 0;
                            array_checkedStations.Add(arry.ToArray());
                            arry = new List<CheckedStation>();
                        }
                    }
                    if (arry.Any())
                        array_checkedStations.Add(arry.ToArray());
                }
                else
                {
                    array_checkedStations.Add(station_list);
                }

                index = 1;
                // Number formats are registered once per workbook and reused by every sheet.
                FormatParameters param = Prepare(writer);

                int totalParts = array_checkedStations.Count;

                // A header is written once before the first PrepareNewSheet, and the first sheet
                // is removed at the end, so only the per-group sheets remain.
                WriteHeader(ref excelRowIndex, writer, conv, index, totalParts);
                writer.PrepareNewSheet(false, false);

                //決められた樹の計測点ごとに、Excel sheetを使いまわす
                foreach (var checkedStations in array_checkedStations)
                {
                    // Every group after the first moves the writer to a new report sheet and
                    // raises MaxReportCount by one.
                    if (index != 1)
                    {
                        writer.NextReport();
                        writer.PrepareNewSheet(false, false);
                        writer.MaxReportCount += 1;
                    }

                    writer.SheetName = index.ToString();

                    WriteHeader(ref excelRowIndex, writer, conv, index, totalParts);

                    WriteStations(ref excelRowIndex, writer, flatness, checkedStations, conv, param, index, totalParts);

                    // Returning here skips saving, and CreateReport then deletes the file.
                    if (progressBar.Cancelled) return false;
                    // Progress after each sheet is an integer percentage. Example: sheet 2 of 3
                    // gives 66.
                    progressBar.SetProgress(100 * index / totalParts);

                    index++;
                }

                writer.RemoveFirstSheet();

                // The workbook is saved unprotected and closed before the writer is disposed.
                writer.NonProtectSave();
                writer.Close();
            }

            progressBar.SetProgress(100);

            return true;
        }

        /// <summary>
        /// Fills rows 2 to 8 of columns A and B with the title, construction name, begin and end
        /// stations with the prefix, distance, survey date and sheet label, and then the table
        /// headings.
        /// </summary>
        private void WriteHeader(ref int excelrowidx, ExcelReportWriter writer, UnitConverter conv, int index, int totalParts)
        {
            string bstation = null;
            string estation = null;
            DateTime? surveyDate = null;
            // The ja-JP culture with the Japanese calendar makes the "gy" format produce the era
            // name with its year. Month and day are filled into the string-table date format
            // separately.
            CultureInfo culture = new CultureInfo("ja-JP");

            culture.DateTimeFormat.Calendar = new JapaneseCalendar();
            ExcelReportWriter.SetValue(writer, ref excelrowidx, "A", 2, StrongTypedStringTable.FlatnessInspectionReport_Item_Title);
            ExcelReportWriter.SetPairValue(writer, ref excelrowidx, "A", "B", 3, StrongTypedStringTable.FlatnessInspectionReport_Item_ConstructionName, ConstructionName);

            bstation = m_prefix + ((IUnit<LinearType, double>)Project.Units.Station).Format(BeginStation);
            ExcelReportWriter.SetPairValue(writer, ref excelrowidx, "A", "B", 4, StrongTypedStringTable.FlatnessInspectionReport_Item_StartStaiton, bstation);

            estation = m_prefix + ((IUnit<LinearType, double>)Project.Units.Station).Format(EndStation);
            ExcelReportWriter.SetPairValue(writer, ref excelrowidx, "A", "B", 5, StrongTypedStringTable.FlatnessInspectionReport_Item_EndStaiton, estation);

            // The distance is the only header value written with a unit suffix. The suffix is
            // switched off again because the same converter is used later for bare numbers.
            conv.AddSuffix = true;
            ExcelReportWriter.SetPairValue(writer, ref excelrowidx, "A", "B", 6, StrongTypedStringTable.FlatnessInspectionReport_Item_StationDistance, conv.ToLinearValue(EndStation - BeginStation));
            conv.AddSuffix = false;

            ExcelReportWriter.SetValue(writer, ref excelrowidx, "A", 8, StrongTypedStringTable.FlatnessInspectionReport_Item_SheetNum);

            surveyDate = this.SurveyDate;
            string newDate = surveyDate.HasValue ? string.Format(StrongTypedStringTable.ReportCommon_DateTimeFormat, surveyDate.Value.ToString("gy", culture), surveyDate.Value.Month, surveyDate.Value.Day) : "";
            ExcelReportWriter.SetPairValue(writer, ref excelrowidx, "A", "B", 7, StrongTypedStringTable.FlatnessInspectionReport_Item_SurveyDate, newDate);

            CellHeader(ref excelrowidx, writer);
        }

        /// <summary>
        /// Writes the two heading rows (9 and 10) of the station table.
        /// </summary>
        private void CellHeader(ref int excelrowidx, ExcelReportWriter writer)
        {
            ExcelReportWriter.SetValue(writer, ref excelrowidx, "A", 9, StrongTypedStringTable.FlatnessInspectionReport_Item_StationNum);
            ExcelReportWriter.SetValue(writer, ref excelrowidx, "B", 9, StrongTypedStringTable.FlatnessInspectionReport_Item_StationCoordinate);
            ExcelReportWriter.SetValue(writer, ref excelrowidx, "C", 9, StrongTypedStringTable.FlatnessInspectionReport_Item_Elevation);
            ExcelReportWriter.SetValue(writer, ref excelrowidx, "D", 9, StrongTypedStringTable.FlatnessInspectionReport_Item_ChangeValue);
            ExcelReportWriter.SetValue(writer, ref excelrowidx, "E", 9, StrongTypedStringTable.FlatnessInspectionReport_Item_SqChangeValue);
            ExcelReportWriter.SetValue(writer, ref excelrowidx, "A", 10, StrongTypedStringTable.FlatnessInspectionReport_Item_X);
            ExcelReportWriter.SetValue(writer, ref excelrowidx, "B", 10, StrongTypedStringTable.FlatnessInspectionReport_Item_Y);
            ExcelReportWriter.SetValue(writer, ref excelrowidx, "C", 10, StrongTypedStringTable.FlatnessInspectionReport_Item_Z);
        }

        /// <summary>
        /// Returns false for the east-first and X-first display orders and true for every other
        /// order. When true, the Y value goes in column A and X in column B, and Prepare swaps
        /// their decimals the same way.
        /// </summary>
        private bool CheckNEZOrder()
        {
            CoordinateOrder order = ((IUnit<CoordinateOrder, Point3D>)Project.Units.Coordinate).DisplayType;

            switch (order)
            {
                case CoordinateOrder.EastNorthElevation:
                case CoordinateOrder.EastNorthHeight:
                case CoordinateOrder.XYZ:
                case CoordinateOrder.XYH:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Writes one row per station starting at row 11, which the variable named sheetColCount
        /// actually counts. The rows are followed by the count and sum row, the flatness row and
        /// the note row. Layout rows are replaced, inserted or removed depending on where the
        /// station falls in its group and whether its group is first or last.
        /// </summary>
        private void WriteStations(ref int excelrowidx, ExcelReportWriter writer, double flatness, CheckedStation[] stations, UnitConverter conv, FormatParameters param, int sheetIndex, int totalPart)
        {
            int sheetColCount = 11;
            int stationCount = stations.Count();
            double sumDisplacement = 0.0;
            double sumSqareDisplacement = 0.0;

            // Overwrites the sheet-number cell A8 written by the header with "index/total".
            // Example: sheet 2 of 3 shows "2/3".
            ExcelReportWriter.SetValue(writer, ref excelrowidx, "A", 8, sheetIndex.ToString() + "/" + totalPart.ToString());

            for (int i = 0; i < stationCount; i++)
            {
                CheckedStation station_data = stations[i];
                // Only the very first station of the whole report gets the begin label. The first
                // row of a later sheet copies row 12 over row 11 and is numbered instead.
                if (i == 0 && sheetIndex == 1)
                {
                    ExcelReportWriter.SetValue(writer, ref excelrowidx, "D", sheetColCount, StrongTypedStringTable.FlatnessInspectionReport_Item_BeginPoint);
                }
                else if (i == 0 && stationCount != 1)
                {
                    ExcelReportWriter.ReplaceRow(writer, (uint)sheetColCount, (uint)(sheetColCount + 1));
                    // Continuous numbering across sheets: i plus the stations on earlier sheets.
                    // Example: group size 11, sheet 2 and i = 3 gives 14.
                    ExcelReportWriter.SetValue(writer, ref excelrowidx, "D", sheetColCount, (i + (sheetIndex - 1) * m_separatedDataCount).ToString());
                }
                else if (i == stationCount - 1 && sheetIndex == totalPart)
                {
                    if (i <= 1)
                    {
                        ExcelReportWriter.RemoveRow(writer, (uint)sheetColCount);

                        if (i == 0)
                        {
                            ExcelReportWriter.RemoveRow(writer, (uint)sheetColCount);
                        }
                    }
                    ExcelReportWriter.SetValue(writer, ref excelrowidx, "D", sheetColCount, StrongTypedStringTable.FlatnessInspectionReport_Item_EndPoint);
                }
                else if (i == stationCount - 1)
                {
                    ExcelReportWriter.ReplaceRow(writer, (uint)sheetColCount, (uint)(sheetColCount - 1));
                    ExcelReportWriter.SetValue(writer, ref excelrowidx, "D", sheetColCount, (i + (sheetIndex - 1) * m_separatedDataCount).ToString());
                }
                else
                {
                    if (i != 1)
                    {
                        // Middle rows from the third station on get a fresh row inserted from the
                        // previous row; the second station reuses an existing row.
                        ExcelReportWriter.InsertRow(writer, (uint)sheetColCount, (uint)(sheetColCount - 1));
                    }
                    ExcelReportWriter.SetValue(writer, ref excelrowidx, "D", sheetColCount, (i + (sheetIndex - 1) * m_separatedDataCount).ToString());
                }
                // Coordinates come from the design-surface position, while the G column holds the
                // averaged point-cloud elevation.
                Point3D temp = conv.RoundCoordinate(station_data.StationPoint, 0);
                if (CheckNEZOrder())
                {
                    ExcelReportWriter.SetNumberValue(writer, ref excelrowidx, "A", sheetColCount, temp.Y, param.YFormat);
                    ExcelReportWriter.SetNumberValue(writer, ref excelrowidx, "B", sheetColCount, temp.X, param.XFormat);
                }
                else
                {
                    ExcelReportWriter.SetNumberValue(writer, ref excelrowidx, "A", sheetColCount, temp.X, param.XFormat);
                    ExcelReportWriter.SetNumberValue(writer, ref excelrowidx, "B", sheetColCount, temp.Y, param.YFormat);
                }
                if (!double.IsNaN(temp.Z))
                {
                    ExcelReportWriter.SetNumberValue(writer, ref excelrowidx, "C", sheetColCount, temp.Z, param.ZFormat);
                }
                else
                {
                    ExcelReportWriter.SetValue(writer, ref excelrowidx, "C", sheetColCount, "");
                }

                double elevation = conv.RoundElevation(station_data.Elevation, 0);

                if (!double.IsNaN(elevation))
                {
                    ExcelReportWriter.SetNumberValue(writer, ref excelrowidx, "G", sheetColCount, elevation, param.ZFormat);
                }
                else
                {
                    ExcelReportWriter.SetValue(writer, ref excelrowidx, "G", sheetColCount, "");
                }

                // Displacements are rounded and multiplied by 1000 before display, and the sums
                // use those scaled values. Example: 0.010 becomes 10, with a square of 100. NaN
                // displacements leave both cells empty and are excluded from the sums.
                if (!double.IsNaN(station_data.Displacement))
                {
                    double disp = conv.RoundElevation(station_data.Displacement, 1) * 1000;
                    ExcelReportWriter.SetNumberValue(writer, ref excelrowidx, "D", sheetColCount, disp, param.Displacement);

                    sumDisplacement += disp;

                    double sqDisp = Math.Pow(disp, 2);
                    ExcelReportWriter.SetNumberValue(writer, ref excelrowidx, "E", sheetColCount, sqDisp, param.SquaredDisplacement);

                    sumSqareDisplacement += sqDisp;
                }
                else
                {
                    ExcelReportWriter.SetValue(writer, ref excelrowidx, "D", sheetColCount, "");
                    ExcelReportWriter.SetValue(writer, ref excelrowidx, "E", sheetColCount, "");
                }
                sheetColCount++;
            }

            ExcelReportWriter.SetValue(writer, ref excelrowidx, "D", sheetColCount, StrongTypedStringTable.FlatnessInspectionReport_Item_DataCount);
            // The data count covers only stations with a valid displacement, which on each sheet
            // excludes at least the report's first and last stations if they fall there.
            int count = stations.Count(x => !double.IsNaN(x.Displacement));
            ExcelReportWriter.SetNumberValue(writer, ref excelrowidx, "A", sheetColCount, count, -1);
            ExcelReportWriter.SetValue(writer, ref excelrowidx, "G", sheetColCount, StrongTypedStringTable.FlatnessInspectionReport_Item_Sum);
            ExcelReportWriter.SetNumberValue(writer, ref excelrowidx, "D", sheetColCount, sumDisplacement, param.Displacement);
            ExcelReportWriter.SetNumberValue(writer, ref excelrowidx, "E", sheetColCount, sumSqareDisplacement, param.SquaredDisplacement);

            sheetColCount++;

            //最後に、平坦性を書いておく
            ExcelReportWriter.SetValue(writer, ref excelrowidx, "D", sheetColCount, StrongTypedStringTable.FlatnessInspectionReport_Item_Flatness);
            // Flatness is the value for the whole report, not per sheet, and it is scaled by 1000
            // like the displacements.
            ExcelReportWriter.SetNumberValue(writer, ref excelrowidx, "A", sheetColCount, flatness * 1000, param.Flatness);
            sheetColCount++;

            ExcelReportWriter.SetValue(writer, ref excelrowidx, "D", sheetColCount, StrongTypedStringTable.FlatnessInspectionReport_Item_Note);
        }

        #region format for Excel

        /// <summary>
        /// Holds the cell-format ids created by Prepare. A value of zero or less is passed through
        /// unchanged when AddNumberFormat did not yield a positive id.
        /// </summary>
        private class FormatParameters
        {
            public int Flatness { get; private set; }
            public int XFormat { get; private set; }
            public int YFormat { get; private set; }
            public int ZFormat { get; private set; }
            public int Displacement { get; private set; }
            public int SquaredDisplacement { get; private set; }
            public FormatParameters(int f, int x, int y, int z, int d, int sd) { Flatness = f; XFormat = x; YFormat = y; ZFormat = z; Displacement = d; SquaredDisplacement = sd; }
        }

        /// <summary>
        /// Registers number formats for flatness (2 decimals), the coordinates (at least 3 decimals
        /// each) and displacement. The displacement decimals equal the Z decimals minus 2, and the
        /// squared displacement uses twice that. Example: Z with 3 decimals gives 1 and 2.
        /// </summary>
        private FormatParameters Prepare(ExcelReportWriter writer)
        {
            // Flatness
            int i = writer.AddNumberFormat(2);
            int numFmt_flatness = i > 0 ? writer.CreateCellFormatiWithNumFormat((uint)i, "0.0;[Red]-0.0") : i;
            Coordinate csc = (Coordinate)Project.Units.Coordinate;
            int xFormatDecimal;
            int yFormatDecimal;
            if (this.CheckNEZOrder())
            {
                xFormatDecimal = csc.Find(CoordinateType.Y).NumberOfDecimals;
                yFormatDecimal = csc.Find(CoordinateType.X).NumberOfDecimals;
            }
            else
            {
                xFormatDecimal = csc.Find(CoordinateType.X).NumberOfDecimals;
                yFormatDecimal = csc.Find(CoordinateType.Y).NumberOfDecimals;
            }
            int zFormatDecimal = csc.Find(CoordinateType.Z).NumberOfDecimals;

            // Coordinate decimals below 3 are raised to 3, so displacementDecimal is never below
            // 1.
            if (xFormatDecimal < 3) xFormatDecimal = 3;
            if (yFormatDecimal < 3) yFormatDecimal = 3;
            if (zFormatDecimal < 3) zFormatDecimal = 3;

            i = writer.AddNumberFormat(xFormatDecimal);
            int numFmt_x = i > 0 ? writer.CreateCellFormatiWithNumFormat((uint)i, "0.###;[Red]-0.###") : i;

            i = writer.AddNumberFormat(yFormatDecimal);
            int numFmt_y = i > 0 ? writer.CreateCellFormatiWithNumFormat((uint)i, "0.###;[Red]-0.###") : i;

            i = writer.AddNumberFormat(zFormatDecimal);
            int numFmt_z = i > 0 ? writer.CreateCellFormatiWithNumFormat((uint)i, "0.###;[Red]-0.###") : i;

            int displacementDecimal = zFormatDecimal - 3 + 1;

            i = writer.AddNumberFormat(displacementDecimal);
            int numFmt_dis = i > 0 ? writer.CreateCellFormatiWithNumFormat((uint)i, "0.000;[Red]-0.000") : i;

            i = writer.AddNumberFormat(displacementDecimal * 2);
            int numFmt_squareDis = i > 0 ? writer.CreateCellFormatiWithNumFormat((uint)i, "0.0000000;[Red]-0.0000000") : i;

            return new FormatParameters(numFmt_flatness, numFmt_x, numFmt_y, numFmt_z, numFmt_dis, numFmt_squareDis);
        }
        #endregion

        #region Properties

        /// <summary>
        /// The same properties object is returned on every call after the first.
        /// </summary>
        public override PGObjectCollection GetProperties()
        {
            if (m_myProperties == null)
                m_myProperties = new FlatnessInspectionReportProperties(this);
            return m_myProperties;
        }

        #endregion Properties

        #region nested class - properties

        /// <summary>
        /// Property-grid page for the report. It removes six inherited entries and adds the prefix,
        /// interval, measurement range, separate-sheet flag and group size, in that display order.
        /// </summary>
        private class FlatnessInspectionReportProperties : ReportProperties
        {

            private PGObjectData m_defaultstationprefix;
            private PGObjectData m_stationInterval;
            private PGObjectData m_measurementRange;
            private PGObjectData m_isSeparateSheet;
            private PGObjectData m_separateDataCount;

            public FlatnessInspectionReportProperties(ReportBase report)
                : base(report)
            {
                Remove(m_PGOAutomaticDisplayOptions);
                Remove(m_PGOReportSelection);
                Remove(m_PGOReportHeader);
                Remove(m_PGOReportFooter);
                Remove(m_PGOShowViewFloated);
                Remove(m_PGOSaveReportDataToDisk);

                // The group-size entry is created first so its handlers are attached early, but it
                // is added to the list last so it shows below the separate-sheet flag.
                m_separateDataCount = new PGObjectData(((FlatnessInspectionReport)m_Report).m_separatedDataCount, StrongTypedStringTable.FlatnessInspectionReport_Prop_SeparateDataCount, StrongTypedStringTable.FlatnessInspectionReport_Prop_SeparateDataCountDesc, "", null, false);
                m_separateDataCount.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(this.ChangeSeparateDataCount);
                m_separateDataCount.ValidateValueEvent += new PGObjectData.ValidateValueEventDelegate(this.ValidateSeparateDataCount);

                List<PGObjectData> list = new List<PGObjectData>();

                m_defaultstationprefix = new PGObjectData(((FlatnessInspectionReport)m_Report).m_prefix, StrongTypedStringTable.FlatnessInspectionReport_Prop_StationPrefix, StrongTypedStringTable.FlatnessInspectionReport_Prop_StationPrefixDesc, "", null, false);
                m_defaultstationprefix.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(this.ChangeStationPrefix);
                list.Add(m_defaultstationprefix);

                m_stationInterval = new PGObjectData(((FlatnessInspectionReport)m_Report).m_stationInterval, StrongTypedStringTable.FlatnessInspectionReport_Prop_StationInterval, StrongTypedStringTable.FlatnessInspectionReport_Prop_StationIntervalDesc, "", null, false);
                m_stationInterval.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(this.ChangeStationInterval);
                m_stationInterval.ValidateValueEvent += new PGObjectData.ValidateValueEventDelegate(this.ValidateStationInterval);
                list.Add(m_stationInterval);

                m_measurementRange = new PGObjectData(((FlatnessInspectionReport)m_Report).m_meas, StrongTypedStringTable.FlatnessInspectionReport_Prop_MeasurementRange, StrongTypedStringTable.FlatnessInspectionReport_Prop_MeasurementRangeDesc, "", null, false);
                m_measurementRange.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(this.ChangeMeasurementRange);
                m_measurementRange.ValidateValueEvent += new PGObjectData.ValidateValueEventDelegate(this.ValidateMeasurementRange);
                list.Add(m_measurementRange);

                // The flag uses a Boolean type converter attribute for its grid display.
                List<Attribute> attributes = new List<Attribute> { new TypeConverterAttribute(typeof(Brimeto.Properties.BooleanConverter)) };
                m_isSeparateSheet = new PGObjectData(((FlatnessInspectionReport)m_Report).m_isEachRangeSheet, StrongTypedStringTable.FlatnessInspectionReport_Prop_SeparateSheet, StrongTypedStringTable.FlatnessInspectionReport_Prop_SeparateSheetDesc, "", attributes, false);
                m_isSeparateSheet.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(this.ChangeIsSeparateSheet);
                list.Add(m_isSeparateSheet);
                list.Add(m_separateDataCount);

                AddPropertyObjects(list);
            }

            /// <summary>
            /// Each change handler pushes the new value through the report's setter, which saves
            /// the definition when the value differs, and then marks the page dirty.
            /// </summary>
            private void ChangeStationPrefix(object obj)
            {
                ((FlatnessInspectionReport)m_Report).SetDefaultPrefix((string)m_defaultstationprefix.Value);
                SetDirty();
            }

            private void ChangeStationInterval(object obj)
            {
                ((FlatnessInspectionReport)m_Report).SetStationInterval((double)m_stationInterval.Value);
                SetDirty();
            }

            /// <summary>
            /// Accepts an interval that is not NaN and not smaller than the current measurement
            /// range.
            /// </summary>
            private bool ValidateStationInterval(object obj, object value)
            {
                return !double.IsNaN((double)value) && ((double)value < ((FlatnessInspectionReport)m_Report).MeasurementRange) == false;
            }

            private void ChangeMeasurementRange(object obj)
            {
                ((FlatnessInspectionReport)m_Report).SetMeasurementRange((double)m_measurementRange.Value);
                SetDirty();
            }

            /// <summary>
            /// Accepts a range that is not NaN and not larger than the current station interval, so
            /// together with the interval check the interval is never below the range.
            /// </summary>
            private bool ValidateMeasurementRange(object obj, object value)
            {
                return !double.IsNaN((double)value) && ((double)value > ((FlatnessInspectionReport)m_Report).StationInterval) == false;
            }
            private void ChangeIsSeparateSheet(object obj)
            {
                ((FlatnessInspectionReport)m_Report).SetIsEachRangeSheet((bool)m_isSeparateSheet.Value);
                SetDirty();
            }

            private void ChangeSeparateDataCount(object obj)
            {
                ((FlatnessInspectionReport)m_Report).SetSeparateDataCount((int)m_separateDataCount.Value);
                SetDirty();
            }

            /// <summary>
            /// The group size must be at least 1. The sheet splitting in OutputFlatnessReport
            /// depends on a positive size to make progress.
            /// </summary>
            private bool ValidateSeparateDataCount(object obj, object value)
            {
                return (int)value > 0;
            }

            /// <summary>
            /// Copies all five grid values straight into the report's fields without calling the
            /// setters, so this step itself does not write the definition.
            /// </summary>
            protected override bool Save()
            {
                ((FlatnessInspectionReport)m_Report).m_prefix = (string)m_defaultstationprefix.Value;
                ((FlatnessInspectionReport)m_Report).m_meas = (double)m_measurementRange.Value;
                ((FlatnessInspectionReport)m_Report).m_stationInterval = (double)m_stationInterval.Value;
                ((FlatnessInspectionReport)m_Report).m_isEachRangeSheet = (bool)m_isSeparateSheet.Value;
                ((FlatnessInspectionReport)m_Report).m_separatedDataCount = (int)m_separateDataCount.Value;
                return base.Save();
            }

        }
        #endregion

        #region Class

        /// <summary>
        /// One sampling position on the centre line. It gathers Z values of nearby point-cloud
        /// points and gives their mean as Elevation. Displacement is assigned later by CreateReport
        /// and stays NaN otherwise.
        /// </summary>
        private class CheckedStation
        {
            #region Field and Property

            private List<PolySeg> _polyseg_list;
            private List<double> _elevations;
            /// <summary>
            /// NaN marks "not yet computed". Elevation computes the mean on first read and caches
            /// it, so all points must be added before Elevation is read; points added later are
            /// ignored.
            /// </summary>
            private double _elevation_sum = double.NaN;
            private readonly int _index;
            private readonly double _station;
            private readonly Point3D _stationPoint;
            private double _displacement = double.NaN;
            /// <summary>
            /// Horizontal search radius in the same units as the coordinates, set to half the
            /// measurement range by MakeCheckStations.
            /// </summary>
            private double _pointPitch = double.NaN;

            public int Index { get { return _index; } }
            public double Station { get { return _station; } }
            public Point3D StationPoint { get { return _stationPoint; } }
            public double Displacement { get { return _displacement; } set { _displacement = value; } }

            public double Elevation { get { if (double.IsNaN(_elevation_sum)) { Calculate(); } return _elevation_sum; } }

            #endregion Field and Property

            #region Constructor
            /// <summary>
            /// Keeps only those polylines whose face contains the station point, or whose nearest
            /// point lies within the radius in XY. A polyline meeting both tests is kept twice,
            /// which changes nothing in the lookups.
            /// </summary>
            public CheckedStation(int index, double station, double pointPitch, Point3D stationPoint, List<PolySeg> removeArea)
            {
                _index = index;
                _station = station;
                _pointPitch = pointPitch;
                _stationPoint = stationPoint;

                _elevations = new List<double>();
                _polyseg_list = new List<PolySeg>();

                // removeArea is enumerated directly, so it must not be null.
                foreach (var item in removeArea)
                {
                    var result = item.PointInPolyseg(stationPoint);
                    if (result == Primitive.Face)
                        _polyseg_list.Add(item);

                    // Check distance as well
                    Point3D onCenter;
                    double dummy;
                    if (item.FindPointFromPoint(stationPoint, out onCenter, out dummy) && Point3D.Distance2D(ref stationPoint, ref onCenter) < _pointPitch)
                        _polyseg_list.Add(item);
                }

            }

            #endregion Constructor

            /// <summary>
            /// 点群をセット
            /// </summary>
            public bool AddPointCloudPoint(PointInfo info)
            {
                // The do/while(false) block lets each failed test break out to the single false
                // return.
                do
                {
                    Point3D point = info.Coordinates;
                    // A point counts only when it lies inside the face of one of the kept
                    // polylines. A station that kept none therefore never collects points, and its
                    // Elevation stays NaN.
                    if (_polyseg_list.Any(x => x.PointInPolyseg(new Point3D(point.X, point.Y, point.Z)) == Primitive.Face) == false)
                        break;

                    //X-Y直径半径以内の座標に界する場合、Elevationを登録する。
                    Point3D p = this.StationPoint;
                    // The second test is the 2D distance to the station point, strictly less than
                    // the radius. Example: a radius of 6 accepts points up to just under 6 away.
                    if (!(Math.Sqrt(Math.Pow(p.X - point.X, 2) + Math.Pow(p.Y - point.Y, 2)) < _pointPitch))
                        break;

                    _elevations.Add(point.Z);

                    // True tells the caller's Any to stop offering this point to later stations.
                    return true;
                } while (false);
                return false;
            }

            private void Calculate()
            {
                // With no collected points the result stays NaN, and the mean is recomputed, again
                // as NaN, on each read.
                if (_elevations.Count == 0)
                {
                    _elevation_sum = double.NaN; return;
                }
                // Arithmetic mean of the collected Z values. Example: 10.01, 10.03 and 10.02 give
                // 10.02.
                _elevation_sum = _elevations.Sum() / _elevations.Count;
            }
        }
        #endregion
    }

}
