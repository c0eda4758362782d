using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.IO;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.ReportEngine;

namespace GARTEBEX.UI.Reports
{
    /// <summary>
    /// The label and sheet options the report's properties page saves, the page's constructor and option rows (their texts
    /// are plain choices), the settings' other names, the pictures, the condition check, the workbook writing, the
    /// previews, the method captions and the default height offset.
    /// </summary>
    public partial class FinishedPavementReport
    {
        private bool mCheakStation;
        private bool mCheakLabelTri;
        private bool mCheakLabelNotTri;
        private bool mCheakLableArea;
        private bool mCheakSheetArea;
        private bool mCheakLableAvgElevation;
        private bool mCheakLableElevation;
        private ReportContentStyles mContentStyle;

        /// <summary>The report's settings under the names other versions of its files read them by: the tolerance, the
        /// calculation method and the heat map colours.</summary>
        private PavementToleranceSetting m_setting => tolerance_setting;
        private CalculationMethodType m_calculationMethod => calculation_method;
        private HeatmapColorSetting m_colors => heatmap_colorsetting;

        /// <summary>The station range the report is limited to (none until one is set) and the text put before each station
        /// (nothing sets it: empty).</summary>
        private double m_bgnSta = double.NaN;
        private double m_endSta = double.NaN;
        private string m_constructionName = string.Empty;

        /// <summary>The factor the tolerances are scaled by before they are compared with the grid errors (the tolerances are
        /// millimetres, as the report writes them, the errors metres) and what is added to a rounded coordinate written to LAS
        /// (a choice: 0).</summary>
        private const double _UnitScale = 0.001;
        private const double _Tolerance = 0.0;

        /// <summary>Whether linear member types show in the captured plan (nothing sets it) and the scale of the first picture
        /// drawn (the later ones are brought to it).</summary>
        private bool show_linear_types;
        private double first_picture_scale = double.NaN;

        /// <summary>
        /// A working copy of the view filter, with its member type and layer settings, kept in the project's view filters
        /// while the view is captured: the caller changes the copy and removes it afterwards.
        /// </summary>
        private IViewFilter CreateCopyOfViewFilter(IViewFilter filter)
        {
            var filters = (ViewFilterCollection)base.Project.GetMemberContainer(MandatoryContainers.ViewFilters);
            var copy = filters.Add<ViewFilter>();
            foreach (ITypeBasedRendering type in filter.ImitationTypeOverrides)
            {
                copy.ImitationTypeOverrides.Add(type.ImitationTypeSerial);
                copy.ImitationTypeOverrides[type.ImitationTypeSerial].Visible = type.Visible;
            }
            foreach (ILayerBasedRendering layer in filter.LayerOverrides)
            {
                copy.LayerOverrides.Add(layer.LayerSerial);
                copy.LayerOverrides[layer.LayerSerial].Visible = layer.Visible;
            }
            return copy;
        }

        /// <summary>The cells' heat map as a picture: the captured plan with the cells painted in their colours.</summary>
        private bool GenerateTrianglePavementHeatMapImageFile(List<GridData> grid, string imagePath)
            => grid != null && grid.Count > 0 && GenerateMapImage(grid, imagePath);

        /// <summary>Puts the heat map picture on the pavement sheet.</summary>
        private void WriteTrianglePavementHeatMap(ExcelReportWriter wr, string fileName) => WritingPictureOnExcelRpt(wr, fileName);

        /// <summary>The distribution table of the whole result (the preview's total) drawn into a metafile; false when there
        /// is no result yet.</summary>
        private bool GenerateDistributionTableImageFile(string filePath)
        {
            var result = preview?.TotalResult;
            if (result == null || result.NumberOfPoint + result.RejectedDataCount == 0)
                return false;
            using (var bitmap = new Bitmap(1, 1))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                IntPtr hdc = graphics.GetHdc();
                bool written;
                using (var metafile = new Metafile(filePath, hdc, EmfType.EmfOnly))
                {
                    graphics.ReleaseHdc(hdc);
                    written = WriteDistributionTable(result, metafile);
                }
                return written;
            }
        }

        /// <summary>Puts the distribution table picture in its field (a choice: field 42, beside the legend's 40 and 41).</summary>
        private void WriteDistributionTableImage(ExcelReportWriter wr, string fileName) => wr.SetSingleImage(42, fileName);

        /// <summary>Puts the front view picture in its field (a choice: field 51, beside the colour-mapped plan's 50).</summary>
        private void WriteFrontViewImage(ExcelReportWriter writer, string filePath) => writer.SetSingleImage(51, filePath);

        /// <summary>
        /// The result seen from the front: the errors' range (highest, average and lowest) as lines between the tolerance
        /// limits, on a scale from the lowest to the highest of them. False when the result holds no point.
        /// </summary>
        private bool DrawFrontView(ReportResult result, Metafile metafile)
        {
            if (result == null || result.NumberOfPoint == 0)
                return false;
            double upper = tolerance_setting == null ? double.NaN : tolerance_setting.MaximumTolerance * _UnitScale;
            double lower = tolerance_setting == null ? double.NaN : tolerance_setting.MinimumTolerance * _UnitScale;
            var values = new[] { result.HighestZ, result.AverageZ, result.LowestZ, upper, lower }.Where(v => !double.IsNaN(v)).ToList();
            double top = values.Max(), bottom = values.Min();
            if (top == bottom) { top += 0.001; bottom -= 0.001; }
            const int width = 400, height = 300, margin = 20;
            using (var graphics = Graphics.FromImage(metafile))
            {
                Func<double, float> y = v => (float)(margin + (top - v) / (top - bottom) * (height - 2 * margin));
                graphics.DrawRectangle(Pens.Black, 0, 0, width - 1, height - 1);
                foreach (var limit in new[] { upper, lower })
                    if (!double.IsNaN(limit))
                        graphics.DrawLine(Pens.Red, margin, y(limit), width - margin, y(limit));
                graphics.DrawLine(Pens.Blue, margin, y(result.HighestZ), width - margin, y(result.HighestZ));
                graphics.DrawLine(Pens.Green, margin, y(result.AverageZ), width - margin, y(result.AverageZ));
                graphics.DrawLine(Pens.Blue, margin, y(result.LowestZ), width - margin, y(result.LowestZ));
            }
            return true;
        }

        /// <summary>The index of the metafile kind the location picture is written with (a choice: 3, the EMF-only kind the
        /// front view uses).</summary>
        private const int bb = 3;

        /// <summary>Draws lines of the location picture through its transform.</summary>
        private class LocationViewDrawing
        {
            public Graphics g;
            public Matrix4D mtrx;

            public void DrawLine(double x1, double y1, double x2, double y2)
            {
                var points = new[] { new Point3D(x1, y1, 0.0), new Point3D(x2, y2, 0.0) };
                if (mtrx != null)
                    Matrix4D.TransformPoints(mtrx, ref points);
                g.DrawLine(Pens.Black, (float)points[0].X, (float)points[0].Y, (float)points[1].X, (float)points[1].Y);
            }
        }

        /// <summary>Gathers the preview's results: one for each sheet when computed per sheet, else only the sheets' count.</summary>
        private class PreviewComputation
        {
            public FinishedPavementReport report;
            public PreviewData previewData;
            private int sheets;

            public void ComputePerSheetSummary(List<GridData> sheet)
            {
                previewData.AddResult(report.CreateResult(report.tolerance_setting, report.gridsize, sheet, out _));
                previewData.NumberOfSheets = ++sheets;
            }

            public void ComputeOverallSummary(List<GridData> sheet)
            {
                previewData.NumberOfSheets = ++sheets;
            }
        }

        /// <summary>
        /// Whether the report can be made: the design and inspection data are chosen, the grid has a size, and an output file
        /// is given (its path comes back). The reason it cannot goes to the error message.
        /// </summary>
        private bool CheckCondition(out string filePath)
        {
            filePath = string.Empty;
            if (initial_surface_serial_number == 0 || inspection_entity_serial_number == 0)
            {
                error_message = StrongTypedStringTable.FinishedPavementReport_PointCloudNotExsit;
                return false;
            }
            if (double.IsNaN(gridsize) || gridsize <= 0.0)
            {
                error_message = StrongTypedStringTable.FinishedPavementReport_GridCreateFail;
                return false;
            }
            return GetOutputFilePath(out filePath);
        }

        /// <summary>
        /// Writes the report into the copy of its layout and puts it at the output path (as PDF when that is the style): the
        /// summary, the cells' colour map and heat map, the distribution table when asked, then the original data and the
        /// frequency table files beside it when asked.
        /// </summary>
        private bool WriteReportToExcel(FinishedPavementCalculator calculator, string layoutFile, string outputFile)
        {
            bool hasError = false;
            bool failed;
            var result = CreateResult(tolerance_setting, gridsize, calculator.GridDataList, out failed);
            preview = new PreviewData(tolerance_setting, calculation_method, range_text, show_distribution_table, result);
            using (var writer = new ExcelReportWriter(layoutFile))
            {
                progress.Description = StrongTypedStringTable.FinishedSurfaceReport_CreatingOutpuFile;
                writer.PrepareNewSheet(false, true);
                WriteSumary(writer, result, ref hasError);
                var rejected = calculator.GridDataList.Where(g => !double.IsNaN(g.InspectionData)
                    && ((!double.IsNaN(tolerance_setting.MinimumTolerance) && g.InspectionData < tolerance_setting.MinimumTolerance * _UnitScale)
                        || (!double.IsNaN(tolerance_setting.MaximumTolerance) && g.InspectionData > tolerance_setting.MaximumTolerance * _UnitScale))).ToList();
                WriteGridDataToSheet(writer, calculator.GridDataList, rejected);
                WriteTrianglePavementHeatMap(writer, calculator.GridDataList);
                if (show_distribution_table)
                    WriteDistributionTableImage(writer);
                if (progress.Cancelled)
                    return false;
                writer.RemoveFirstSheet();
                writer.Save();
                writer.Close();
            }
            if (content_style == ReportContentStyles.Pdf)
                ExcelReportWriter.ConvertExcelToPdf(layoutFile, outputFile);
            else
                File.Copy(layoutFile, outputFile, true);
            if (output_original_data)
                CreateReportOfOriginalData(calculator.OriginalData, compute_per_sheet, outputFile, hasError || failed);
            if (output_frequency_table)
                ProcessCalculation(calculator.OriginalData, compute_per_sheet, outputFile);
            return true;
        }

        /// <summary>The cells split into square sheets of the partition size (from the lowest corner of the cells), each
        /// handed to the summary; false when there is none.</summary>
        private bool CreateFilePreview(PreviewData previewData, FinishedPavementCalculator calculator, Action<List<GridData>> computeSummary)
        {
            var grids = calculator.GridDataList;
            if (grids.Count == 0 || double.IsNaN(partition_size) || partition_size <= 0.0)
                return false;
            double x0 = grids.Min(g => g.CenterPoint.X), y0 = grids.Min(g => g.CenterPoint.Y);
            var sheets = grids.GroupBy(g => ((int)Math.Floor((g.CenterPoint.X - x0) / partition_size), (int)Math.Floor((g.CenterPoint.Y - y0) / partition_size)))
                .OrderBy(s => s.Key.Item2).ThenBy(s => s.Key.Item1).ToList();
            foreach (var sheet in sheets)
                computeSummary(sheet.ToList());
            return sheets.Count > 0;
        }

        /// <summary>The cells split by station along the cross-section target, one table for each partition-size interval,
        /// each handed to the summary; false when there is none.</summary>
        private bool CreateTablesPreview(PreviewData previewData, FinishedPavementCalculator calculator, Action<List<GridData>> computeSummary)
        {
            var axis = create_target?.ToPoint3DArray();
            if (axis == null || axis.Length < 2 || double.IsNaN(partition_size) || partition_size <= 0.0)
                return false;
            var tables = calculator.GridDataList.GroupBy(g => (int)Math.Floor(StationAlong(axis, g.CenterPoint) / partition_size))
                .OrderBy(t => t.Key).ToList();
            foreach (var table in tables)
            {
                if (progress.Cancelled)
                    return false;
                computeSummary(table.ToList());
            }
            return tables.Count > 0;
        }

        /// <summary>The distance along the line to the point's foot on its nearest segment.</summary>
        private static double StationAlong(Point3D[] axis, Point3D p)
        {
            double best = double.MaxValue, station = 0.0, run = 0.0;
            for (int i = 0; i + 1 < axis.Length; i++)
            {
                double dx = axis[i + 1].X - axis[i].X, dy = axis[i + 1].Y - axis[i].Y, len = Math.Sqrt(dx * dx + dy * dy);
                double t = len == 0.0 ? 0.0 : Math.Max(0.0, Math.Min(1.0, ((p.X - axis[i].X) * dx + (p.Y - axis[i].Y) * dy) / (len * len)));
                double fx = axis[i].X + t * dx - p.X, fy = axis[i].Y + t * dy - p.Y, d = fx * fx + fy * fy;
                if (d < best) { best = d; station = run + t * len; }
                run += len;
            }
            return station;
        }

        /// <summary>The caption of a calculation method (along the design: the thickness caption, as it measures thickness).</summary>
        public static string ToCalculationMethodString(CalculationMethodType method)
        {
            return method == CalculationMethodType.Altitude
                ? StrongTypedStringTable.FinishedPavementReport_CalculationMethodAltitude
                : StrongTypedStringTable.FinishedPavementReport_CalculationMethodThickness;
        }

        /// <summary>Default values of the report's settings.</summary>
        internal static class Parameters
        {
            /// <summary>No height correction (the calculator takes a missing offset as zero too).</summary>
            public const double DEFAULT_HEIGHT_OFFSET = 0.0;
        }

        private partial class ReportProperties
        {
            private readonly PGObjectData stationLabel, elevationLabel, averageElevationLabel, areaLabel, triangleLabel, otherLabel, areaSheet, contentStyle;

            public ReportProperties(ReportBase report) : base(report)
            {
                var owner = (FinishedPavementReport)report;
                contentStyle = new PGObjectData(owner.mContentStyle, "Content style", "How the report is written.", string.Empty,
                    new List<System.Attribute> { new System.ComponentModel.TypeConverterAttribute(typeof(ReportContentStyleTypeConverter)) }, true);
                stationLabel = new PGObjectData(owner.mCheakStation, "Station", "Label the stations.", string.Empty);
                elevationLabel = new PGObjectData(owner.mCheakLableElevation, "Elevation", "Label the elevations.", string.Empty);
                averageElevationLabel = new PGObjectData(owner.mCheakLableAvgElevation, "Average elevation", "Label the average elevations.", string.Empty);
                areaLabel = new PGObjectData(owner.mCheakLableArea, "Area", "Label the areas.", string.Empty);
                triangleLabel = new PGObjectData(owner.mCheakLabelTri, "Triangle labels", "Label the triangles.", string.Empty);
                otherLabel = new PGObjectData(owner.mCheakLabelNotTri, "Other labels", "Label what is not a triangle.", string.Empty);
                areaSheet = new PGObjectData(owner.mCheakSheetArea, "Area sheet", "Write the areas on their own sheet.", string.Empty);
                AddPropertyObjects(new List<PGObjectData> { contentStyle, stationLabel, elevationLabel, averageElevationLabel, areaLabel, triangleLabel, otherLabel, areaSheet });
            }
        }
    }
}
