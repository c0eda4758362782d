/*
 * Builds a point-cloud mesh report. The rectangle given to SetExportSettings is split into square
 * cells of the configured size, and each cell that holds points becomes one row on a data sheet
 * and one coloured square on a grid map image, which goes on a second sheet. Until a project, a
 * region and a grid size are set, rendering is refused and the options command is launched.
 * CreateGridMap lays out empty cells. GridDataExport walks a filled cell array, compares each
 * cell's point count with the minimum count, flags cells beside the border or an empty neighbour
 * through IsCorner, and orders the east and north columns by the project's coordinate display
 * order.
 */
using GARTEBEX.Data.Converter;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.DiskIO;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.License;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.Controls;

namespace GARTEBEX.UI.Reports
{
    [Report, Guid("73640565-E7CC-4A43-A970-A5DDAC39E516")]
    public partial class PointCloudMeshReport : ReportBase
    {
        /// <summary>
        /// Point cloud region stored by SetExportSettings; while it is null, rendering is cancelled
        /// and ShowReport draws nothing.
        /// </summary>
        IPointCloudRegion _pcRegion;
        /// <summary>
        /// Normalised corners: start holds the minimum X and Y, end the maximum, both at HeightMax.
        /// Both are Point3D.Undefined when either input point was undefined or one-dimensional.
        /// </summary>
        Point3D _startPoint, _endPoint;
        /// <summary>
        /// Cell edge length; a NaN value blocks rendering in the same way as a missing region.
        /// </summary>
        double _gridSize;
        /// <summary>
        /// Point count threshold: a cell that has points but fewer than this many is painted red
        /// and marked invalid in the table.
        /// </summary>
        int _minCount;

        // The height the grid corners and centres are drawn at (above any surface).
        const double HeightMax = 10000.0;
        const int DefaultGridPixel = 40;
        const string LabelFontName = "Arial";
        const int LabelShiftPixel = 10;
        const int FirstIndex = 1;
        const string TempFilePrefix = "pcmod";
        const string TempFileExtension = ".xlsx";

        #region properties

        public override string Key => "262B1A64-0342-49c8-878C-A632B1B7187D";

        /// <summary>
        /// The flags combine, so the report can be written as a spreadsheet or sent to Dorsatra.
        /// </summary>
        public override ReportFormat SupportedReportFormats => ReportFormat.Xlsx | ReportFormat.Dorsatra;

        #endregion

        /// <summary>
        /// Cancels rendering when the project, region or grid size is missing, and launches the
        /// options command instead so the user can supply them.
        /// </summary>
        public override void ReportRenderingBegin(ReportRenderingBeginArgs e)
        {
            if (Project == null ||
                _pcRegion == null ||
                double.IsNaN(_gridSize))
            {
                e.Cancel = true;
                InputSettings.CommandLauncher.Launch("SetPointCloudMeshReportOptions", null);
                return;
            }
        }
        
        /// <summary>
        /// Same guard as ReportRenderingBegin, but here the call only returns without drawing, so
        /// missing settings at this point produce no output.
        /// </summary>
        public override void ShowReport(IReportRenderingContext context)
        {
            if (Project == null ||
                _pcRegion == null ||
                double.IsNaN(_gridSize))
            {
                return;
            }

            base.ShowReport(context);
        }


        #region Towiseオプション

        /// <summary>
        /// 結果をTOWISEに転送するか
        /// </summary>
        public bool OutputToDorsatra { get; set; } = false;
        /// <summary>
        /// 追加する帳票のタイトル（  タイトル書式(ファイル名最頭文字又は作業セッション名)  ）
        /// </summary>
        public string DorsatraDocumentTitle { get; set; } = string.Empty;
        /// <summary>
        /// TOWISE側でpdf変換するか
        /// </summary>
        public bool DorsatraConvertToPdf { get; set; } = false;
        /// <summary>
        /// TOWISEでpdf変換したらpdfで開くかどうか
        /// </summary>
        public bool DorsatraOpenPdf { get; set; } = false;

        /// <summary>
        /// 成功したか
        /// </summary>
        public bool Successed { get; private set; } = false;

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage { get; private set; } = string.Empty;

        #endregion

        public override PGObjectCollection GetProperties()
        {
            return null;
        }

        public PointCloudMeshReport(Project project) : base(project)
        {
        }


        #region Licence
        public override Feature[] LicenseCodes => new Feature[] { Feature.ReportPointCloud };
        #endregion

        #region フィルター

        /// <summary>
        /// Ignores both the prompt flag and the filter, so the report is offered in every case.
        /// </summary>
        public override bool IsAvailable(bool promptUser, IReportDataFilter filter)
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Stores the region, grid size and minimum count, and turns the two picked points into a
        /// lower-left and upper-right pair. For example, start (5, 10) and end (2, 3) become start
        /// (2, 3, HeightMax) and end (5, 10, HeightMax). The Z values are replaced, so only the
        /// plan extent of the picks matters.
        /// </summary>
        public void SetExportSettings(IPointCloudRegion pointCloud, Point3D startPoint, Point3D endPoint, double gridSize, int minRequiredCount)
        {
            _pcRegion = pointCloud;
            // An undefined or one-dimensional point cannot span a rectangle, so both corners are
            // reset to Undefined rather than keeping one usable corner.
            if (startPoint.IsUndefined || startPoint.Is1D || endPoint.IsUndefined || endPoint.Is1D)
            {
                _startPoint = Point3D.Undefined;
                _endPoint = Point3D.Undefined;
            }
            else
            {
                var left = Math.Min(startPoint.X, endPoint.X);
                var bottom = Math.Min(startPoint.Y, endPoint.Y);
                var top = Math.Max(startPoint.Y, endPoint.Y);
                var right = Math.Max(startPoint.X, endPoint.X);
                _startPoint = new Point3D(left, bottom, HeightMax);
                _endPoint = new Point3D(right, top, HeightMax);
            }


            _gridSize = gridSize;
            _minCount= minRequiredCount;
        }
        
        /// <summary>
        /// Writes one table row per non-empty cell and draws the grid map with cells 50 pixels
        /// square. It then saves the image to a temporary PNG and places it on a new sheet. Returns
        /// false with ErrorMessage set when the bitmap cannot be allocated, and true otherwise.
        /// </summary>
        bool GridDataExport(IProgressBarControl progressBarControl, ExcelReportWriter excelWriter, GridCell[,] grids)
        {
            // Y pixel of the column-number labels, just below the bottom edge of the YCount rows
            // of 50-pixel cells; for example, 4 rows give 201.
            var numberY = grids.GetLength(1) * 50 + 1;
            var format = new StringFormat();
            format.Alignment = StringAlignment.Center;

            var excelRow = ExcelReportWriter.ExcelHeaderRowIndex;

            int pointCount = 0;
            var XCount = grids.GetLength(0);
            var YCount = grids.GetLength(1);

            var validBrush = new SolidBrush(Color.Green);
            var invalidBrush = new SolidBrush(Color.Red);
            
            bool ISR2000 = IsR2000();
            // East and north swap between columns C3 and C4 with the display order: XY-style
            // orders put east in C3, YX-style orders put it in C4.
            var strEast = ISR2000 ? "C3" : "C4";
            var strNorth = ISR2000 ? "C4" : "C3";

            var totalCount = XCount * YCount;
            int count = 0;
            var progressCount = count = totalCount / 34;

            UnitConverter unitCon = new UnitConverter(Project);
            unitCon.AddSuffix = false;

            // ex is the table row counter shared by every SetValue call; ey numbers the non-empty
            // cells from 1 in output order.
            int ex = 1;
            int ey = 1;

            var bitmapPath = TemporalDirectory.GetTempFileName(string.Empty, ".png");
            Bitmap bitmap = null;

            #region -- 表とグリッドポイントの画像用紙作成

            // Left margin for the row-number labels, 10 pixels per digit of the largest row
            // number; for example, 12 rows give a 20-pixel margin.
            var shiftXPix = YCount.ToString().Length * 10;
            var shiftYPix = 10;

            try
            {
                // Width covers XCount cells plus the margin; height covers YCount cells plus 40
                // pixels below for the column labels. For example, 10 by 12 cells with a 20-pixel
                // margin give a 521 by 641 bitmap.
                bitmap = new Bitmap(XCount * 50 + 1 + shiftXPix, YCount * 50 + 1 + shiftYPix * 4);
            }
            catch (ArgumentException)  //Argument check is not implemented correctly in .NET Framework
            {
                // The Bitmap constructor throws on sizes it cannot allocate, so the report stops
                // with a readable message instead of an exception.
                ErrorMessage = StrongTypedStringTable.PointCloudMeshReport_Error_FailedToCreateBitmap;
                return false;
            }
            var grap = Graphics.FromImage(bitmap);

            //白に着色
            grap.FillRectangle(Brushes.White, 0, 0, bitmap.Width, bitmap.Height);
            var font2 = new Font("Arial", 15);

            for (int x = 0; x < XCount; x++)
            {
                grap.DrawString((x+1).ToString(), font2, Brushes.Black, (x + 1)*50 + 1 + shiftXPix, numberY, format);
            }
            for (int y = 0; y < YCount; y++)
            {
                // Row labels run bottom-up: the label for y = 0 is drawn in the lowest band, at
                // (YCount - 1) * 50.
                grap.DrawString((y+1).ToString(), font2, Brushes.Black, 11, (YCount - (y + 1)) * 50);
            }

            var pen = new Pen(Color.Black, 4);
            #endregion


            #region  -- テーブル作成
            excelWriter.SheetName = StrongTypedStringTable.PointCloudMeshReport_SheetName_Data;

            // Column keys C0 to C7 are shared with the data rows below and hold the count, number,
            // column, east, north, edge, pass and row values.
            ExcelReportWriter.SetValue(excelWriter, ref excelRow, "C0", ex, StrongTypedStringTable.PointCloudMeshReport_ColHeaderCount);
            ExcelReportWriter.SetValue(excelWriter, ref excelRow, "C1", ex, StrongTypedStringTable.PointCloudMeshReport_ColHeaderNo);
            ExcelReportWriter.SetValue(excelWriter, ref excelRow, "C2", ex, StrongTypedStringTable.PointCloudMeshReport_ColHeaderColumn);
            ExcelReportWriter.SetValue(excelWriter, ref excelRow, strEast, ex, StrongTypedStringTable.PointCloudMeshReport_ColHeaderEast);
            ExcelReportWriter.SetValue(excelWriter, ref excelRow, strNorth, ex, StrongTypedStringTable.PointCloudMeshReport_ColHeaderNorth);
            ExcelReportWriter.SetValue(excelWriter, ref excelRow, "C5", ex, StrongTypedStringTable.PointCloudMeshReport_ColHeaderEdge);
            ExcelReportWriter.SetValue(excelWriter, ref excelRow, "C6", ex++, StrongTypedStringTable.PointCloudMeshReport_ColHeaderPass);
            var Y = YCount - 1;
            ExcelReportWriter.SetValue(excelWriter, ref excelRow, "C7", ex, StrongTypedStringTable.PointCloudMeshReport_ColHeaderRow);

            DocumentFormat.OpenXml.Spreadsheet.Row row = null;
            
            // Walks the second index from YCount - 1 down to 0, and X from left to right within
            // it. Empty cells produce neither a table row nor a filled square.
            for (; Y >= 0; Y--)
            {
                for (int X = 0; X < XCount; X++)
                {
                    var g = grids[X, Y];

                    var count2 = g.PointCount;
                    //ポイント群が存在するか
                    if (count2 != 0)
                    {
                        // A cell is invalid only when it has points but fewer than _minCount. With
                        // a minimum of 5, a cell of 3 points is red and a cell of 5 is green.
                        bool invalid = count2 < this._minCount;


                        if (!invalid)
                        {
                            /// 有効グリッド
                            grap.FillRectangle(validBrush, X * 50 + shiftXPix, Y * 50, 50, 50);
                        }
                        else
                        {
                            /// 無効グリッド
                            grap.FillRectangle(invalidBrush, X * 50 + shiftXPix, Y * 50, 50, 50);
                        }
                        grap.DrawString(count2.ToString(), font2, Brushes.Black, X * 50 + 1 + shiftXPix, Y * 50 + 1);



                        // The row column stores YCount - Y, so cells from the first pass (Y =
                        // YCount - 1) are written as row 1; the column value is X + 1.
                        ExcelReportWriter.SetValueWithNewRow(excelWriter, ref excelRow, "C1", ex, ey++, ref row);
                        ExcelReportWriter.SetValueWithNewRow(excelWriter, ref excelRow, "C7", ex, YCount - Y, ref row);
                        ExcelReportWriter.SetValueWithNewRow(excelWriter, ref excelRow, "C2", ex, X + 1, ref row);
                        ExcelReportWriter.SetNumberValueWithNewRow(excelWriter, ref excelRow, strEast, ex, unitCon.ToCoordinateValue(g.Center.X, CoordinateType.PointX1D, 0), ref row);
                        ExcelReportWriter.SetNumberValueWithNewRow(excelWriter, ref excelRow, strNorth, ex, unitCon.ToCoordinateValue(g.Center.Y, CoordinateType.PointY1D, 0), ref row);
                        ExcelReportWriter.SetNumberValueWithNewRow(excelWriter, ref excelRow, "C0", ex, count2.ToString(), ref row);
                        // The edge and pass columns are filled only when their test holds; every
                        // other cell leaves them blank.
                        if (IsCorner(grids, Y, X))
                        {
                            ExcelReportWriter.SetValueWithNewRow(excelWriter, ref excelRow, "C5", ex, StrongTypedStringTable.PointCloudMeshReport_IsEdge, ref row);
                        }
                        if (invalid)
                        {
                            ExcelReportWriter.SetValueWithNewRow(excelWriter, ref excelRow, "C6", ex, StrongTypedStringTable.PointCloudMeshReport_InvalidMesh, ref row);
                        }
                        // Advances to the next table row only after all columns of this cell have
                        // been written.
                        ex++;

                        if (pointCount > count)
                        {
                            count += progressCount;
                            progressBarControl.SetProgress(34 * pointCount / totalCount);
                        }
                    }

                }
            }
            

            #endregion


            // Grid lines are drawn after all fills, so the 4-pixel black borders lie on top of the
            // coloured squares and the count text.
            for (int x = 0; x < XCount; x++)
            {
                for (int y = 0; y < YCount; y++)
                {
                    grap.DrawRectangle(pen, x * 50 + shiftXPix, (YCount - (y + 1)) * 50, 50, 50);
                }
            }


            // The saved file at bitmapPath is what SetImageWithImageSize reads after the sheet
            // change.
            bitmap.Save(bitmapPath);
            grap.Dispose();

            // Moves the writer to a new sheet and raises MaxReportCount by one for the added image
            // sheet.
            excelWriter.NextReport();
            excelWriter.PrepareNewSheet(true, false);


            excelWriter.MaxReportCount = excelWriter.MaxReportCount + 1;
           

            //画像追加
            excelWriter.SheetName = StrongTypedStringTable.PointCloudMeshReport_SheetName_Image;
            excelWriter.SetImageWithImageSize(0, 0, bitmapPath, StrongTypedStringTable.PointCloudMeshReport_GridMapName);
            return true;
        }

        /// <summary>
        /// Returns false for YX-ordered coordinate displays, and true for XY-ordered ones and any
        /// other value; this decides whether east is written to C3.
        /// </summary>
        bool IsR2000()
        {
            var pjtCoordType = Project.Units.Coordinate.DisplayType;
            switch (pjtCoordType)
            {
                case CoordinateOrder.YX:
                case CoordinateOrder.YXZ:
                case CoordinateOrder.YXCts:
                case CoordinateOrder.YXZCts:
                    return false;
                case CoordinateOrder.XY:
                case CoordinateOrder.XYZ:
                case CoordinateOrder.XYCts:
                case CoordinateOrder.XYZCts:
                default:
                    return true;

            }
        }

        /// <summary>
        /// 周囲のタイルが欠けているか
        /// </summary>
        bool IsCorner(GridCell[,] Tiles, int Y, int X)
        {
            // A cell counts as an edge when any of the four bounds tests fails, or when any cell
            // in the 3×3 block centred on it has no points. Returning early on a bounds failure
            // keeps the neighbour loop from indexing outside the array.
            var xCount = Tiles.GetLength(0);
            var yCount = Tiles.GetLength(1);
            var upper = Y < yCount - 1;
            bool left = X > 0;
            bool right = Y > 0;
            bool lower = X < xCount - 1;
            if (!upper ||
                !left || !right || !lower)
                return true;


            // The block includes the cell itself; GridDataExport calls this only for cells with
            // points, so the centre never triggers the return.
            for (int y = -1; y <= 1; y++)
            {
                for (int x = -1; x <= 1; x++)
                {
                    if (!Tiles[X + x, Y + y].PointExist)
                    {
                        return true;
                    }
                }
            }


            return false;
        }

        /// <summary>
        /// グリッドマップを作成する
        /// </summary>
        GridCell[,] CreateGridMap(double Height, double Width, double Left, double Bottom, IProgressBarControl progressBarControl)
        {
            // Lays out empty cells of _gridSize starting from (Left, Bottom). Each outer pass
            // starts a new band one grid size lower, and the inner loop steps right by one grid
            // size per cell. Each cell spans from its start point one size right and one size
            // down, at HeightMax. Returns null as soon as the progress bar reports cancellation.
            GridCell[,] fus = null;
            double gridMapXStart = Left;
            double gridMapYStart = Bottom;

            int YCount = (int)Math.Ceiling((Height - Left) / _gridSize);
            int XCount = (int)Math.Ceiling((Bottom - Width) / _gridSize);

            // Progress runs on a 0 to 34 scale, reaching just under 34 after the last band.
            progressBarControl.SetProgress(0);
            progressBarControl.Description = StrongTypedStringTable.PointCloudMeshReport_ComputingMesh;
            fus = new GridCell[YCount, XCount];
            for (int x = 0; x < XCount; x++)
            {
                double gridMapX = gridMapXStart;
                for (int y = 0; y < YCount; y++)
                {
                    var gridStartPos = new Point3D(gridMapX, gridMapYStart, HeightMax);
                    var gridEndPos = new Point3D(gridStartPos.X + _gridSize, gridStartPos.Y - _gridSize, gridStartPos.Z);
                    fus[y, x] = new GridCell(y, x, gridStartPos, gridEndPos);
                    gridMapX += _gridSize;
                }
                gridMapYStart -= _gridSize;
                if (progressBarControl.Cancelled)
                {
                    return null; 
                }
                progressBarControl.SetProgress(34 * x / XCount);
            }
            return fus;
        }

        /// <summary>
        /// One mesh cell: fixed corners and centre, plus a list of points added through AddPoint,
        /// from which the count and the existence check are derived.
        /// </summary>
        class GridCell 
        {
            public GridCell(int x, int y, Point3D start, Point3D end)
            {
                XIndex = x;
                YIndex = y;
                UpperLeft = start;
                BottomRight = end;
                // The centre is the midpoint of the two corners at HeightMax; for example, corners
                // (0, 10) and (2, 8) give (1, 9).
                Center = new Point3D((UpperLeft.X + BottomRight.X) / 2, (UpperLeft.Y + BottomRight.Y) / 2, HeightMax);
            }
            /// <summary>
            /// Returns an array of null entries; the cells themselves must be constructed
            /// separately.
            /// </summary>
            public GridCell[,] CreateGridArray(int XCount, int YCount)
            {
                return new GridCell[XCount, YCount];
            }

            public int XIndex { get; private set; }
            public int YIndex { get; private set; }
            public Point3D UpperLeft { get; private set; }
            public Point3D BottomRight { get; private set; }

            public Point3D Center { get; }

            List<Point3D> _points = new List<Point3D>();
            

            public void AddPoint(Point3D point)
            {
                _points.Add(point);
            }

            public int PointCount { get => _points.Count; }
            /// <summary>
            /// Same test as PointCount &gt; 0; IsCorner relies on it to find empty neighbours.
            /// </summary>
            public bool PointExist { get => _points.Any(); }

        }
    }
}
