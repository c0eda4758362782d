/*
 * Builds a grid (mesh) earthwork volume between two surfaces and writes the result as a
 * spreadsheet report with a rendered map of the cells. Calculate adds a SurfaceVolumeGrid to the
 * project's model container, configures it from the spacing, origin, surfaces and optional
 * boundary, then copies its volumes, areas and elevations into the shared result. WriteDetail must
 * run after a successful Calculate, because it reads the grid stored in m_VisualizeObject. It
 * calls WriteHeader for the summary block, then writes one row per valid cell while painting the
 * same cell into a bitmap, and finally places that bitmap on its own sheet.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Brimeto.DiskIO;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI.Controls;
using Row = DocumentFormat.OpenXml.Spreadsheet.Row;

namespace GARTEBEX.UI.Reports.EarthworkCalculator
{
    /// <summary>
    /// Mesh variant of the earthwork calculator; the grid cell edge length (spacing) drives the
    /// grid resolution, each cell's area and the cell-center coordinates in the report.
    /// </summary>
    public class MeshEarthwrokCalculator : EarthWorkReportCalculator
    {
        /// <summary>
        /// Pixel edge length of one cell in the map bitmap; WriteDetail halves it when the
        /// full-size bitmap cannot be created, and the halved value stays in the field for later
        /// calls on this instance.
        /// </summary>
        private int mapCellSize = 52;
        private const string FontName = "Arial";
        /// <summary>
        /// Label font size, also used as the pixel width allowed per digit of the row-number
        /// margin; it is halved together with mapCellSize.
        /// </summary>
        private int fontSize = 10;
        /// <summary>
        /// Pen width for the cell outlines drawn over the filled map.
        /// </summary>
        private const int CharacterPointStroke = 1;
        /// <summary>
        /// Cell edge length in model units; it is only changed through Spacing, which keeps it
        /// positive.
        /// </summary>
        private double spacing = Constants.DefaultGridSpacing;
        private Point3D origin = Point3D.Zero;

        /// <summary>
        /// When false, fillCell stays an empty action, so the map shows only cell numbers and
        /// outlines.
        /// </summary>
        internal bool m_OutputColorHeatmap;
        /// <summary>
        /// Passed to the grid object in Calculate; in WriteDetail, GV_Elevation selects banded
        /// elevation colors and any other value selects the three-color cut/fill/zero scheme.
        /// </summary>
        internal GridVolumeColorMap m_ColorMap;

        public MeshEarthwrokCalculator(Project project, Model3D initial, Model3D final)
            : base(project, initial, final)
        {
            m_OutputColorHeatmap = true;
        }

        /// <summary>
        /// Zero, negative and NaN values fail the value &gt; 0 test and are ignored, leaving the
        /// previous spacing in place.
        /// </summary>
        public double Spacing
        {
            get
            {
                return spacing;
            }

            set
            {
                if (value > 0)
                {
                    spacing = value;
                }
            }
        }

        /// <summary>
        /// Only X and Y are checked for NaN; Z is stored as given, although Calculate places the
        /// grid at Z 0.
        /// </summary>
        public Point3D MeshOrigin
        {
            get
            {
                return origin;
            }

            set
            {
                if (!double.IsNaN(value.X) && !double.IsNaN(value.Y))
                {
                    origin = value;
                }
            }
        }

        internal override ComputationMethodType ComputationMethod => ComputationMethodType.Mesh;

        protected override string ComputationMethodName => StrongTypedStringTable.JapaneseEarthworkReport_MethodName_Mesh;

        /// <summary>
        /// Leaves m_CalculationSucceeded untouched and m_VisualizeObject unset when the grid
        /// produces no values, so callers can tell an empty result apart from a successful one.
        /// </summary>
        internal override void Calculate()
        {
            base.Calculate();

            // The grid is added to the project's Models container before any of its properties are
            // set.
            var gridObject = m_Project.GetMemberContainer(MandatoryContainers.Models).Add<SurfaceVolumeGrid>();
            SurfaceVolumeGrid surfaceGridObject = gridObject;

            gridObject.Name = string.Empty;
            // Shifts the grid half a cell back from the origin; WriteDetail adds half a cell to
            // GridOrigin again to report cell centers. Example: origin (100, 200) with spacing 2
            // gives position (99, 199).
            gridObject.Position = new Point3D((origin.X - (spacing / 2)), (origin.Y - (spacing / 2)), 0);
            gridObject.DrapeSurface = true;
            gridObject.ColorMap = m_ColorMap;
            gridObject.RenderingType = GridVolumeRenderingType.RTTopColor;
            gridObject.InitialSurfaceSerialNumber = m_InitialSurface.SerialNumber;
            gridObject.FinalSurfaceSerialNumber = m_FinalSurface.SerialNumber;
            gridObject.Rotation = 0;
            gridObject.Resolution = Spacing;
            gridObject.RebuildMethod = SurfaceRebuildMethod.Lateral;

            // The boundary serial is added to the grid's boundary selection only when a serial is
            // set and the boundary object exists and is closed; otherwise the grid is left
            // unclipped.
            if (BoundarySerial != 0u)
            {
                if (m_Boundary != null && m_Boundary.IsClosed)
                {
                    var selection = (StaticSelection)ModelBoundaries.GetModelBoundaries(m_Project, surfaceGridObject.SerialNumber, true);
                    selection.Add(BoundarySerial);
                }
            }
            surfaceGridObject.Message(NotificationMessage.Update, null);

            // Returning here means no cell could be evaluated, for example when the surfaces do
            // not overlap inside the boundary.
            if (surfaceGridObject.GridValues?.Values == null || surfaceGridObject.GridValues.Values.Count == 0)
            {
                return;
            }

            m_VisualizeObject = surfaceGridObject;
            m_EarthworkResult.CutVolume = surfaceGridObject.VolumesCut;
            // A zero Volume is replaced by fill minus cut. Example: fill 120 and cut 30 give a
            // computed volume of 90.
            if (surfaceGridObject.Volume == 0)
            {
                m_EarthworkResult.ComputedVolume = surfaceGridObject.VolumesFill - surfaceGridObject.VolumesCut;
            }
            else
            {
                m_EarthworkResult.ComputedVolume = surfaceGridObject.Volume;
            }
            m_EarthworkResult.FillVolume = surfaceGridObject.VolumesFill;
            m_EarthworkResult.MaxElevation = surfaceGridObject.MaxElevation;
            m_EarthworkResult.MinElevation = surfaceGridObject.MinElevation;
            m_EarthworkResult.EvaluatedArea = surfaceGridObject.AreaCut + surfaceGridObject.AreaFill + surfaceGridObject.AreaZero;

            // The average height is computed only when the area is non-zero, so it is never a
            // division by zero. Example: 90 over an evaluated area of 300 gives 0.3.
            if (m_EarthworkResult.EvaluatedArea != 0)
            {
                m_EarthworkResult.AverageHeight = m_EarthworkResult.ComputedVolume / m_EarthworkResult.EvaluatedArea;
            }

            m_CalculationSucceeded = true;
        }

        /// <summary>
        /// Returns false only when the map bitmap cannot be allocated even at half size; otherwise
        /// it returns true, with or without the map sheet.
        /// </summary>
        internal override bool WriteDetail(ExcelReportWriter writer, bool isForward)
        {
            var row = 1;
            var column = 0;
            var unitconv = new UnitConverter(m_Project);

            var xSuffix = StrongTypedStringTable.JapaneseEarthworkReport_SuffixEast;
            var ySuffix = StrongTypedStringTable.JapaneseEarthworkReport_SuffixNorth;

            // For the non-forward axis order, the X values go under the north column and the Y
            // values under the east column; WriteHeader applies the same swap to its header labels
            // so the headers match.
            if (!isForward)
            {
                xSuffix = StrongTypedStringTable.JapaneseEarthworkReport_SuffixNorth;
                ySuffix = StrongTypedStringTable.JapaneseEarthworkReport_SuffixEast;
            }

            var sgv = m_VisualizeObject as SurfaceVolumeGrid;

            // mash map
            int nRow = sgv.GridValues.Height;
            int nColumn = sgv.GridValues.Width;

            writer.SheetName = ComputationMethodName;
            WriteHeader(writer, ref column, ref row, isForward, unitconv);

            int count = 0;
            int gridNumber = 1;
            column = 0;
            var gridValue = sgv.GridValues;
            Row newRow = null;
            // The area of one cell, used for every per-cell volume. Example: spacing 2 gives an
            // area of 4.
            double gridArea = Math.Pow(spacing, 2);
            var gridOrigin = sgv.GridOrigin;
            // Coordinates of the center of the first cell; column c and row r add c and r
            // multiples of spacing.
            double x = gridOrigin.X + (spacing / 2);
            double y = gridOrigin.Y + (spacing / 2);
            double[] baseElevation = sgv.BaseElevation;
            // Set after WriteHeader, which turns suffixes on for its summary values, so the
            // per-cell rows hold bare numbers; swapping the order would add unit suffixes to the
            // detail cells.
            unitconv.AddSuffix = false;

            var number = gridValue.Values.Count;
            // Progress is reported about every 1 percent of the cells. With fewer than 100 values
            // the step is 0, so progress is updated after every cell.
            int checkpointValue = number / 100;
            int nextCheckpoint = checkpointValue;

            string reportBitmapPath = TemporalDirectory.GetTempFileName("MeshMap", ".png");
            // Left margin wide enough for the widest row number. Example: 30 rows have two-digit
            // labels, so the margin is 2 × 10 = 20 px.
            int xOffset = nRow.ToString().Length * this.fontSize;
            var labelFontSize = this.fontSize;

            var bmp = default(Bitmap);
            int bitmapSizeCount = 0;
            // Tries at most twice. Example: 40 columns by 30 rows first gives 40×52+1+20 = 2101 by
            // 30×52+1+20 = 1581 px; if Bitmap rejects the size, the second try uses 26 px cells
            // and a 5 pt font.
            while (bmp == null && bitmapSizeCount < 2)
            {
                try
                {
                    bitmapSizeCount = bitmapSizeCount + 1;
                    bmp = new Bitmap((nColumn * this.mapCellSize) + 1 + xOffset, (nRow * this.mapCellSize) + 1 + (labelFontSize * 2));
                }
                catch (ArgumentException)
                {
                    this.mapCellSize = this.mapCellSize / 2;
                    this.fontSize = this.fontSize / 2;
                    xOffset = nRow.ToString().Length * this.fontSize;
                    labelFontSize = this.fontSize;
                }
            }

            // Both sizes were rejected, so the area is reported as too wide and no detail rows are
            // written.
            if (bmp == null)
            {
                VceMessageBox.ShowError(StrongTypedStringTable.JapaneseEarthworkReport_TargetAreaTooWide);
                return false;
            }

            var g = Graphics.FromImage(bmp);
            g.FillRectangle(Brushes.White, 0, 0, bmp.Width, bmp.Height);
            var pen = new Pen(Color.Black, CharacterPointStroke);
            var font = new Font(FontName, this.fontSize);

            // The default no-op is used when the heatmap is off; each branch below replaces it
            // with a painter that takes the value and the cell's column and row.
            Action<double, int, int> fillCell = (elev, c, r) =>
            {
            };

            if (m_OutputColorHeatmap)
            {
                var elevations = sgv.ElevationDisplayBands;
                var elevationColors = sgv.ElevationDisplayColors;
                // Falls back to the grid's default bands and colors when either set is missing or
                // their counts differ.
                if (elevations == null ||
                    elevationColors == null ||
                    elevations.Count() != elevationColors.Count())
                {
                    bool defaultColors = false;
                    sgv.GetDefaultElevationColors(ref defaultColors, ref elevations, ref elevationColors);
                }

                // Brushes are created once and captured by the fill lambda, indexed in the same
                // order as the colors.
                var brushes = new SolidBrush[elevationColors.Count()];
                for (int i = 0; i < elevationColors.Count(); i++)
                {
                    brushes[i] = new SolidBrush(elevationColors[i]);
                }

                // Banded painter: the value picks the band whose lower bound it exceeds.
                if (m_ColorMap == GridVolumeColorMap.GV_Elevation)
                {
                    fillCell = (elev, c, r) =>
                    {
                        // 行き過ぎるまでインクリメント
                        int colorIndex = elevations.Count() - 1;
                        // Example with bands [0, 1, 2, 3]: 1.5 first meets 1.5 <= 2 at index 2,
                        // giving color 1. A value of -1 stops at index 0 and gives color 0. A
                        // value of 5 matches no band and keeps the last color, 3.
                        for (int i = 0; i < elevations.Count(); i++)
                        {
                            if (elev <= elevations[i])
                            {
                                colorIndex = i > 0 ? i - 1 : 0;
                                break;
                            }
                        }

                        // Rows are flipped so that row 0 is drawn at the bottom. Example: with a
                        // height of 30, row 0 is drawn at y = 29 × 52 = 1508, and the x position
                        // is shifted right by the label margin.
                        g.FillRectangle(brushes[colorIndex], (c * this.mapCellSize) + xOffset, (gridValue.Height - (r + 1)) * this.mapCellSize, this.mapCellSize, this.mapCellSize);
                    };
                }
                else
                {
                    var redBrush = new SolidBrush(Color.Red);
                    var blueBrush = new SolidBrush(Color.Blue);
                    var greenBrush = new SolidBrush(Color.Green);
                    // Uses the same tolerance test as the volume type column: above the tolerance
                    // is painted blue and matches Fill, below the negative tolerance is painted
                    // red and matches Cut, and anything in between is painted green and matches
                    // Zero.
                    fillCell = (a, c, r) =>
                    {
                        if (a > this.ErrorTolerance)
                        {
                            g.FillRectangle(blueBrush, (c * this.mapCellSize) + xOffset, (gridValue.Height - (r + 1)) * this.mapCellSize, this.mapCellSize, this.mapCellSize);
                        }
                        else if (a < -this.ErrorTolerance)
                        {
                            g.FillRectangle(redBrush, (c * this.mapCellSize) + xOffset, (gridValue.Height - (r + 1)) * this.mapCellSize, this.mapCellSize, this.mapCellSize);
                        }
                        else
                        {
                            g.FillRectangle(greenBrush, (c * this.mapCellSize) + xOffset, (gridValue.Height - (r + 1)) * this.mapCellSize, this.mapCellSize, this.mapCellSize);
                        }
                    };
                }
            }

            // column number
            int offsetY = (nRow * this.mapCellSize) + 1;

            // Column labels go in the strip below the cells, whose top is at nRow × mapCellSize +
            // 1.
            for (int c = 0; c < nColumn; c++)
            {
                g.DrawString((c + 1).ToString(), font, Brushes.Black, (c * this.mapCellSize) + 1 + xOffset, offsetY);
            }

            // row number
            for (int r = 0; r < nRow; r++)
            {
                // Row labels go in the left margin, flipped like the cells so that label 1 sits at
                // the bottom.
                g.DrawString((r + 1).ToString(), font, Brushes.Black, 1, ((nRow - (r + 1)) * this.mapCellSize));
            }

            // Values and baseElevation are read row-major with one shared counter, so the cell at
            // row r and column c is index r × Width + c.
            for (int r = 0; r < nRow; r++)
            {
                for (int c = 0; c < nColumn; c++)
                {
                    var elev = gridValue.Values.ElementAt(count);
                    // The counter advances before the NaN test, so skipped cells still consume
                    // their index and later cells stay aligned with both arrays.
                    var offset = baseElevation[count++];

                    // NaN cells get no fill, no number and no spreadsheet row, but their outline
                    // is still drawn later.
                    if (double.IsNaN(elev))
                    {
                        continue;
                    }

                    fillCell(elev, c, r);

                    // セル番号を書いておく
                    g.DrawString(gridNumber.ToString(), font, Brushes.Black, (c * this.mapCellSize) + 1 + xOffset, ((nRow - (r + 1)) * this.mapCellSize) + 1);

                    writer.OneReportRowCount++;
                    // gridNumber advances only for valid cells, so the numbers on the map and in
                    // the No column run consecutively over valid cells and match each other.
                    ExcelReportWriter.SetValueWithNewRow(writer, ref column, StrongTypedStringTable.JapaneseEarthworkReport_No, row, (double)gridNumber++, ref newRow);
                    ExcelReportWriter.SetValueWithNewRow(writer, ref column, StrongTypedStringTable.JapaneseEarthworkReport_Row, row, (double)(r + 1), ref newRow);
                    ExcelReportWriter.SetValueWithNewRow(writer, ref column, StrongTypedStringTable.JapaneseEarthworkReport_Column, row, (double)(c + 1), ref newRow);
                    ExcelReportWriter.SetNumberValueWithNewRow(writer, ref column, xSuffix, row, unitconv.ToCoordinateValue(x + (c * spacing), CoordinateType.X, 0), ref newRow);
                    ExcelReportWriter.SetNumberValueWithNewRow(writer, ref column, ySuffix, row, unitconv.ToCoordinateValue(y + (r * spacing), CoordinateType.Y, 0), ref newRow);
                    ExcelReportWriter.SetNumberValueWithNewRow(writer, ref column, StrongTypedStringTable.JapaneseEarthworkReport_InitialSurfaceElev, row, unitconv.ToCoordinateValue(offset, CoordinateType.Z, 0), ref newRow);
                    // The stored value is the difference from the base elevation, so the final
                    // elevation is the value plus the base. Example: base 10.0 and value 0.5 give
                    // a final elevation of 10.5.
                    ExcelReportWriter.SetNumberValueWithNewRow(writer, ref column, StrongTypedStringTable.JapaneseEarthworkReport_FinalSurfaceElev, row, unitconv.ToCoordinateValue(elev + offset, CoordinateType.Z, 0), ref newRow);
                    ExcelReportWriter.SetNumberValueWithNewRow(writer, ref column, StrongTypedStringTable.JapaneseEarthworkReport_Difference, row, unitconv.ToLinearValue(elev, LinearType.Z, 0), ref newRow);
                    // Per-cell volume is cell area times difference. Example: area 4 and
                    // difference 0.5 give 2; a negative difference gives a negative (cut) volume.
                    ExcelReportWriter.SetNumberValueWithNewRow(writer, ref column, StrongTypedStringTable.JapaneseEarthworkReport_VolumeHeader, row, unitconv.ToVolumeValue(gridArea * elev), ref newRow);

                    // The same tolerance bands are used by WriteHeader's cut/fill counts, so those
                    // totals agree with these labels.
                    if (elev > this.ErrorTolerance)
                    {
                        ExcelReportWriter.SetValueWithNewRow(writer, ref column, StrongTypedStringTable.JapaneseEarthworkReport_VolumeType, row, StrongTypedStringTable.JapaneseEarthworkReport_VolumeTypeFill, ref newRow);
                    }
                    else if (elev < -this.ErrorTolerance)
                    {
                        ExcelReportWriter.SetValueWithNewRow(writer, ref column, StrongTypedStringTable.JapaneseEarthworkReport_VolumeType, row, StrongTypedStringTable.JapaneseEarthworkReport_VolumeTypeCut, ref newRow);
                    }
                    else
                    {
                        ExcelReportWriter.SetValueWithNewRow(writer, ref column, StrongTypedStringTable.JapaneseEarthworkReport_VolumeType, row, StrongTypedStringTable.JapaneseEarthworkReport_VolumeTypeZero, ref newRow);
                    }

                    row = row + 1;

                    // Example: with 1000 values the step is 10, so progress is set after counts
                    // 11, 21 and so on, reaching values such as 1, 2 and so on up to 100.
                    if (count > nextCheckpoint)
                    {
                        nextCheckpoint = nextCheckpoint + checkpointValue;
                        Progress = (100 * count) / number;
                    }
                }
            }

            // Outlines are drawn after all fills and numbers so the grid lines sit on top, and
            // they cover every cell, including NaN ones.
            for (int r = 0; r < nRow; r++)
            {
                for (int c = 0; c < nColumn; c++)
                {
                    g.DrawRectangle(pen, (c * this.mapCellSize) + xOffset, (gridValue.Height - (r + 1)) * this.mapCellSize, this.mapCellSize, this.mapCellSize);
                }
            }

            // Write bitmap file
            bmp.Save(reportBitmapPath);
            g.Dispose();

            // If the image file was not written, the detail sheet stands alone and the method
            // still reports success.
            if (!File.Exists(reportBitmapPath))
            {
                return true;
            }

            // The map goes on a new sheet, and MaxReportCount is raised by one to account for the
            // extra report.
            writer.NextReport();
            writer.PrepareNewSheet(true, false);
            writer.MaxReportCount++;
            writer.SheetName = StrongTypedStringTable.JapaneseEarthworkReport_GridMapName;
            writer.SetImageWithImageSize(0, 0, reportBitmapPath, StrongTypedStringTable.JapaneseEarthworkReport_GridMapName);

            return true;
        }

        /// <summary>
        /// Writes the title, the surface and grid settings, the cell counts and result totals, and
        /// then the column headings of the per-cell list. It advances row past everything it
        /// writes, so that WriteDetail starts its data rows right below the headings.
        /// </summary>
        private void WriteHeader(ExcelReportWriter writer, ref int column, ref int row, bool isForward, UnitConverter unitconv)
        {
            var sgv = m_VisualizeObject as SurfaceVolumeGrid;
            // Summary labels and values are written into the columns keyed for the detail list's
            // No and Row fields, so the summary lines up with the first two list columns.
            var labelColumn = StrongTypedStringTable.JapaneseEarthworkReport_No;
            var valueColumn = StrongTypedStringTable.JapaneseEarthworkReport_Row;

            double gridArea = Math.Pow(spacing, 2);
            // Summary values carry unit suffixes; WriteDetail turns suffixes off again after this
            // returns.
            unitconv.AddSuffix = true;

            ExcelReportWriter.SetValue(writer, ref column, labelColumn, row++, StrongTypedStringTable.JapaneseEarthworkReport_Title);
            row = row + 1;

            ExcelReportWriter.SetPairValue(writer, ref column, labelColumn, valueColumn, row++, StrongTypedStringTable.JapaneseEarthworkReport_InitialSurface, m_InitialSurface.Name);
            ExcelReportWriter.SetPairValue(writer, ref column, labelColumn, valueColumn, row++, StrongTypedStringTable.JapaneseEarthworkReport_FinalSurface, m_FinalSurface.Name);
            ExcelReportWriter.SetPairValue(writer, ref column, labelColumn, valueColumn, row++, StrongTypedStringTable.JapaneseEarthworkReport_ComputationMethod, ComputationMethodName);
            ExcelReportWriter.SetPairValue(writer, ref column, labelColumn, valueColumn, row++, StrongTypedStringTable.JapaneseEarthworkReport_NumOfRow, (object)sgv.GridValues.Height);
            ExcelReportWriter.SetPairValue(writer, ref column, labelColumn, valueColumn, row++, StrongTypedStringTable.JapaneseEarthworkReport_NumOfColumn, (object)sgv.GridValues.Width);
            ExcelReportWriter.SetPairValue(writer, ref column, labelColumn, valueColumn, row++, StrongTypedStringTable.JapaneseEarthworkReport_GridSpacing, unitconv.ToLinearValue(spacing, LinearType.Z, 0));
            ExcelReportWriter.SetPairValue(writer, ref column, labelColumn, valueColumn, row++, StrongTypedStringTable.JapaneseEarthworkReport_PerGridArea, unitconv.ToAreaValue(gridArea));

            // Counts only non-NaN cells. Cells within the tolerance are valid but neither cut nor
            // fill, so the zero count is validCount minus cutCount minus fillCount.
            int validCount = 0;
            int cutCount = 0;
            int fillCount = 0;
            foreach (var value in sgv.GridValues.Values)
            {
                if (double.IsNaN(value))
                {
                    continue;
                }

                validCount++;
                if (value < -this.ErrorTolerance)
                {
                    cutCount++;
                }
                else if (value > this.ErrorTolerance)
                {
                    fillCount++;
                }
            }

            ExcelReportWriter.SetPairValue(writer, ref column, labelColumn, valueColumn, row++, StrongTypedStringTable.JapaneseEarthworkReport_NumOfValidGrid, (object)validCount);
            ExcelReportWriter.SetPairValue(writer, ref column, labelColumn, valueColumn, row++, StrongTypedStringTable.JapaneseEarthworkReport_NumOfCutGrid, (object)cutCount);
            ExcelReportWriter.SetPairValue(writer, ref column, labelColumn, valueColumn, row++, StrongTypedStringTable.JapaneseEarthworkReport_NumOfFillGrid, (object)fillCount);
            ExcelReportWriter.SetPairValue(writer, ref column, labelColumn, valueColumn, row++, StrongTypedStringTable.JapaneseEarthworkReport_EvaluatedArea, unitconv.ToAreaValue(m_EarthworkResult.EvaluatedArea));
            ExcelReportWriter.SetPairValue(writer, ref column, labelColumn, valueColumn, row++, StrongTypedStringTable.JapaneseEarthworkReport_TotalCutVolume, unitconv.ToVolumeValue(m_EarthworkResult.CutVolume));
            ExcelReportWriter.SetPairValue(writer, ref column, labelColumn, valueColumn, row++, StrongTypedStringTable.JapaneseEarthworkReport_TotalFillVolume, unitconv.ToVolumeValue(m_EarthworkResult.FillVolume));
            ExcelReportWriter.SetPairValue(writer, ref column, labelColumn, valueColumn, row++, StrongTypedStringTable.JapaneseEarthworkReport_ComputedVolume, unitconv.ToVolumeValue(m_EarthworkResult.ComputedVolume));
            ExcelReportWriter.SetPairValue(writer, ref column, labelColumn, valueColumn, row++, StrongTypedStringTable.JapaneseEarthworkReport_MaxDifferenceHeight, unitconv.ToLinearValue(m_EarthworkResult.MaxElevation, LinearType.Z, 0));
            ExcelReportWriter.SetPairValue(writer, ref column, labelColumn, valueColumn, row++, StrongTypedStringTable.JapaneseEarthworkReport_MinDifferenceHeight, unitconv.ToLinearValue(m_EarthworkResult.MinElevation, LinearType.Z, 0));
            ExcelReportWriter.SetPairValue(writer, ref column, labelColumn, valueColumn, row++, StrongTypedStringTable.JapaneseEarthworkReport_AverageDiff, unitconv.ToLinearValue(m_EarthworkResult.AverageHeight, LinearType.Z, 0));
            row = row + 1;

            ExcelReportWriter.SetValue(writer, ref column, labelColumn, row++, StrongTypedStringTable.JapaneseEarthworkReport_ValidGridList);

            ExcelReportWriter.SetValue(writer, ref column, labelColumn, row, StrongTypedStringTable.JapaneseEarthworkReport_No);
            ExcelReportWriter.SetValue(writer, ref column, valueColumn, row, StrongTypedStringTable.JapaneseEarthworkReport_Row);
            ExcelReportWriter.SetValue(writer, ref column, StrongTypedStringTable.JapaneseEarthworkReport_Column, row, StrongTypedStringTable.JapaneseEarthworkReport_Column);

            var eastColumn = StrongTypedStringTable.JapaneseEarthworkReport_SuffixEast;
            var northColumn = StrongTypedStringTable.JapaneseEarthworkReport_SuffixNorth;

            // The same swap as in WriteDetail, so the East and North headings sit over the columns
            // that actually receive the X and Y values.
            if (!isForward)
            {
                eastColumn = StrongTypedStringTable.JapaneseEarthworkReport_SuffixNorth;
                northColumn = StrongTypedStringTable.JapaneseEarthworkReport_SuffixEast;
            }

            ExcelReportWriter.SetValue(writer, ref column, eastColumn, row, StrongTypedStringTable.JapaneseEarthworkReport_East);
            ExcelReportWriter.SetValue(writer, ref column, northColumn, row, StrongTypedStringTable.JapaneseEarthWorkReport_North);
            ExcelReportWriter.SetValue(writer, ref column, StrongTypedStringTable.JapaneseEarthworkReport_InitialSurfaceElev, row, StrongTypedStringTable.JapaneseEarthworkReport_InitialSurfaceElev);
            ExcelReportWriter.SetValue(writer, ref column, StrongTypedStringTable.JapaneseEarthworkReport_FinalSurfaceElev, row, StrongTypedStringTable.JapaneseEarthworkReport_FinalSurfaceElev);
            ExcelReportWriter.SetValue(writer, ref column, StrongTypedStringTable.JapaneseEarthworkReport_Difference, row, StrongTypedStringTable.JapaneseEarthworkReport_Difference);
            ExcelReportWriter.SetValue(writer, ref column, StrongTypedStringTable.JapaneseEarthworkReport_VolumeHeader, row, StrongTypedStringTable.JapaneseEarthworkReport_Volume);
            ExcelReportWriter.SetValue(writer, ref column, StrongTypedStringTable.JapaneseEarthworkReport_VolumeType, row, StrongTypedStringTable.JapaneseEarthworkReport_VolumeType);
            row = row + 1;
        }
    }
}
