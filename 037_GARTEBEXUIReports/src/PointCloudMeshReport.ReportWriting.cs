using System;
using System.Collections.Generic;
using System.Diagnostics;
using Brimeto.DiskIO;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.ProgressBar;

namespace GARTEBEX.UI.Reports
{
    /// <summary>
    /// The report's writer, which its panel runs with the progress bar: the point cloud's points counted on a grid over
    /// the chosen range (the cloud's extent when none is chosen),
    /// the grid written to a workbook, which is then handed to Dorsatra or opened.
    /// </summary>
    public partial class PointCloudMeshReport
    {
        public void CreateReport(IProgressBarControl progressBarControl)
        {
            // Reset first, so a result or message from an earlier run never survives an early
            // return.
            Successed = false;
            ErrorMessage = string.Empty;

            if (Project == null || _pcRegion == null || double.IsNaN(_gridSize))
            {
                ErrorMessage = StrongTypedStringTable.PointCloudMeshReport_Error_NoSettings;
                return;
            }

            var points = new List<Point3D>();
            _pcRegion.Integration.GetPoints(point => points.Add(point));

            double left = _startPoint.X, bottom = _startPoint.Y, right = _endPoint.X, top = _endPoint.Y;
            // With no points, the bounds stay inverted when they reach CreateGridMap: left and
            // bottom at double.MaxValue, right and top at double.MinValue.
            if (_startPoint.IsUndefined)
            {
                progressBarControl.Description = StrongTypedStringTable.PointCloudMeshReport_Prgress_ComputingSize;
                left = bottom = double.MaxValue;
                right = top = double.MinValue;
                foreach (var point in points)
                {
                    left = Math.Min(left, point.X);
                    bottom = Math.Min(bottom, point.Y);
                    right = Math.Max(right, point.X);
                    top = Math.Max(top, point.Y);
                }
            }

            // The bounds go in as right, bottom, left, top. A null grid ends the run with
            // Successed still false.
            GridCell[,] grids = CreateGridMap(right, bottom, left, top, progressBarControl);
            if (grids == null)
                return;

            int columns = grids.GetLength(0);
            int rows = grids.GetLength(1);
            foreach (var point in points)
            {
                // The range edges are inclusive. Points outside the chosen range are dropped
                // rather than clamped.
                if (point.X < left || point.X > right || point.Y < bottom || point.Y > top)
                    continue;
                // Points on the right or bottom edge of the range would index one past the last
                // cell, so the clamp folds them into the edge cell. For example, with left 0, a
                // grid size of 2.5 and 4 columns, X 10 gives 4, which is clamped to 3. Rows count
                // down from top, so row 0 is the top strip.
                int column = Math.Min((int)((point.X - left) / _gridSize), columns - 1);
                int row = Math.Min((int)((top - point.Y) / _gridSize), rows - 1);
                grids[column, row].AddPoint(point);
            }

            string path = TemporalDirectory.GetTempFileName(TempFilePrefix, TempFileExtension);
            using (ExcelReportWriter excelWriter = new ExcelReportWriter(path, true))
            {
                // Returning here disposes the writer without saving. The temp file is left behind
                // and Successed stays false.
                if (!GridDataExport(progressBarControl, excelWriter, grids))
                    return;
                excelWriter.Save();
                excelWriter.Close();
            }

            // Here success is whatever the Dorsatra export returns, and the workbook is not opened
            // locally.
            if (OutputToDorsatra)
            {
                Successed = ExportReportToDorsatraExtension.ExportExcelToDorsatra(Project, path, DorsatraConvertToPdf, DorsatraDocumentTitle, DorsatraOpenPdf);
                return;
            }

            // Set before opening, so a failure to open the file still counts as a written report.
            Successed = true;
            try
            {
                Process.Start(path);
            }
            catch
            {
                // The report is written; nothing opens it here.
            }
        }
    }
}
