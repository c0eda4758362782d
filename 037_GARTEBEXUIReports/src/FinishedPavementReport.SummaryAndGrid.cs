/*
 * Fills the pavement report's summary fields and adds its pictures. WriteSumary writes labels,
 * measured heights, counts and tolerances into numbered fields of the writer and puts the error
 * text in a check's field for each check that fails, also setting the caller's hasError.
 * WriteGridDataToSheet draws the cells as a red and green map into a temporary file, puts it in
 * field 50 and deletes the file. WriteGridProjectionView does the same with the front view
 * metafile in field 51.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using GARTEBEX.ViewModel;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.ReportEngine;

namespace GARTEBEX.UI.Reports
{
    public partial class FinishedPavementReport : ReportBase
    {
        #region Private method

        /// <summary>
        /// Values go to numbered fields, so their order here does not matter. hasError is only ever
        /// set to true, never cleared, so a caller can pass in a flag that is already set.
        /// </summary>
        void WriteSumary(ExcelReportWriter writer, ReportResult reportResult, ref bool hasError)
        {
            writer.SetReportValue(0, ToCalculationMethodString(calculation_method));

            // The least number of data the tolerance asks for, derived from the measured area;
            // field 1600 shows it and field 5300 checks against it.
            int minCount = tolerance_setting.ComputeMinRequiredDataCount(reportResult.Area);
            double averageZ = reportResult.AverageZ;
            double highestZ = reportResult.HighestZ;
            double lowestZ = reportResult.LowestZ;
            writer.SetReportValue(900, StrongTypedStringTable.FinishedSurfaceReport_AreaLabel);
            writer.SetReportValue(1000, FinishedSurfaceReport.ToAreaString(reportResult.Area));
            writer.SetReportValue(1100, StrongTypedStringTable.FinishedSurfaceReport_DataCountLabel);
            writer.SetReportValue(1200, StrongTypedStringTable.FinishedSurfaceReport_RejectedDataCountLabel);
            writer.SetReportValue(100, StrongTypedStringTable.FinishedSurfaceReport_AverageElevationLabel);
            writer.SetReportValue(200, FinishedSurfaceReport.ToElevationString(averageZ));
            // The data count shown counts rejected data too, and the count, rejectable-count and
            // minimum checks below use the same total.
            writer.SetReportValue(300, FinishedSurfaceReport.ToPointNumberString(reportResult.NumberOfPoint + reportResult.RejectedDataCount));
            writer.SetReportValue(400, StrongTypedStringTable.FinishedSurfaceReport_MaximumElevationLabel);
            writer.SetReportValue(500, FinishedSurfaceReport.ToElevationString(highestZ));
            writer.SetReportValue(600, FinishedSurfaceReport.ToPointNumberString(reportResult.RejectedDataCount));
            writer.SetReportValue(700, FinishedSurfaceReport.ToElevationString(lowestZ));
            writer.SetReportValue(800, StrongTypedStringTable.FinishedSurfaceReport_MinimumElevationLabel);
            // Field 4000 holds the average tolerance. When both limits are set and equal in size
            // (for example +10 and -10), one standard string is made from the maximum. When both
            // are set but differ (+10 and -5), the field gets two lines, maximum then minimum.
            // Otherwise it gets whichever limit is set, and nothing when neither is set.
            if (!double.IsNaN(tolerance_setting.MaxAverageTolerance) && !double.IsNaN(tolerance_setting.MinAverageTolerance) && Math.Abs(tolerance_setting.MaxAverageTolerance) == Math.Abs(tolerance_setting.MinAverageTolerance))
            {
                writer.SetReportValue(4000, FinishedSurfaceReport.ToStandardEleavtionToleranceString(tolerance_setting.MaxAverageTolerance));
            }
            else if (!double.IsNaN(tolerance_setting.MaxAverageTolerance) && !double.IsNaN(tolerance_setting.MinAverageTolerance))
            {
                writer.SetReportValue(4000, FinishedSurfaceReport.ToElevationString(tolerance_setting.MaxAverageTolerance) + Environment.NewLine + FinishedSurfaceReport.ToElevationString(tolerance_setting.MinAverageTolerance));
            }
            else if (!double.IsNaN(tolerance_setting.MaxAverageTolerance))
            {
                writer.SetReportValue(4000, FinishedSurfaceReport.ToElevationString(tolerance_setting.MaxAverageTolerance));
            }
            else if (!double.IsNaN(tolerance_setting.MinAverageTolerance))
            {
                writer.SetReportValue(4000, FinishedSurfaceReport.ToElevationString(tolerance_setting.MinAverageTolerance));
            }

            if (!double.IsNaN(tolerance_setting.MaximumTolerance))
            {
                writer.SetReportValue(1300, FinishedSurfaceReport.ToElevationString(tolerance_setting.MaximumTolerance));
            }

            if (!double.IsNaN(tolerance_setting.MinimumTolerance))
            {
                writer.SetReportValue(4300, FinishedSurfaceReport.ToElevationString(tolerance_setting.MinimumTolerance));
            }

            // Puts the setting's own required count beside the count derived from the area.
            writer.SetReportValue(1600, FinishedSurfaceReport.ToStandardRequiredDataCountString(tolerance_setting.MinRequiredDataCount, minCount));
            // The rejectable count is derived from the total count. The ratio is shown as a
            // percentage, for example 0.05 shows as 5.
            int rejectableCount = tolerance_setting.ComputeRejectableCount(reportResult.NumberOfPoint + reportResult.RejectedDataCount);
            writer.SetReportValue(1900, FinishedSurfaceReport.ToStandardRejectableDataPercentString(tolerance_setting.MaxRejectableDataRatio * 100, rejectableCount));
            writer.SetReportValue(4700, "");

            // A negative average is checked only against the lower average limit, and zero or a
            // positive average only against the upper one. For example, an average of -0.02 with a
            // lower limit of -0.01 fails and marks field 5000. A missing limit passes.
            if (averageZ < 0)
            {
                if (double.IsNaN(tolerance_setting.MinAverageTolerance) || averageZ >= tolerance_setting.MinAverageTolerance)
                {
                }
                else
                {
                    writer.SetReportValue(5000, StrongTypedStringTable.FinishedSurfaceReport_HasErrorText);
                    hasError = true;
                }
            }
            else
            {
                if (!double.IsNaN(tolerance_setting.MaxAverageTolerance) && averageZ > tolerance_setting.MaxAverageTolerance)
                {
                    writer.SetReportValue(5000, StrongTypedStringTable.FinishedSurfaceReport_HasErrorText);
                    hasError = true;
                }
            }

            // Highest and lowest heights are compared with the point tolerances as they stand; a
            // missing limit passes.
            if (!double.IsNaN(tolerance_setting.MaximumTolerance) && highestZ > tolerance_setting.MaximumTolerance)
            {
                writer.SetReportValue(5100, StrongTypedStringTable.FinishedSurfaceReport_HasErrorText);
                hasError = true;
            }

            if (!double.IsNaN(tolerance_setting.MinimumTolerance) && lowestZ < tolerance_setting.MinimumTolerance)
            {
                writer.SetReportValue(5200, StrongTypedStringTable.FinishedSurfaceReport_HasErrorText);
                hasError = true;
            }

            if (reportResult.NumberOfPoint + reportResult.RejectedDataCount < minCount)
            {
                writer.SetReportValue(5300, StrongTypedStringTable.FinishedSurfaceReport_HasErrorText);
                hasError = true;
            }

            writer.SetReportValue(5400, "");

            // Too many rejected data, measured against the count the ratio allows, marks field
            // 5500.
            if (reportResult.RejectedDataCount > rejectableCount)
            {
                writer.SetReportValue(5500, StrongTypedStringTable.FinishedSurfaceReport_HasErrorText);
                hasError = true;
            }
        }

        /// <summary>
        /// The map is only written when it could be drawn. The finally block deletes the temporary
        /// file even when writing the picture throws.
        /// </summary>
        void WriteGridDataToSheet(ExcelReportWriter writer, List<GridData> gridList, List<GridData> rejectedGridList)
        {
            string filePath = Brimeto.DiskIO.TemporalDirectory.GetTempFileName(StrongTypedStringTable.FinishedSurfaceReport_ProfileImageName2, StrongTypedStringTable.FinishedSurfaceReport_ProfileGridColorKey);
            if (this.CreateGridColorMappedImage(gridList, rejectedGridList, filePath))
            {
                try
                {
                    this.WriteGridColorMappedImage(writer, filePath);
                }
                finally
                {
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                }
            }
        }

        /// <summary>
        /// maxZ and minZ are the extent in X, and maxX and minX the extent in Y, taken from the
        /// cells' corners. A zero width or height gives no picture.
        /// </summary>
        bool CreateGridColorMappedImage(List<GridData> gridList, List<GridData> rejectedGridList, string outputFilePath)
        {
            double maxZ = gridList.Max(x => x.BottomRight.X);
            double maxX = gridList.Max(x => x.UpperLeft.Y);
            double minZ = gridList.Min(x => x.UpperLeft.X);
            double minX = gridList.Min(x => x.BottomRight.Y);
            double width = maxZ - minZ;
            double height = maxX - minX;
            if (width == 0 || height == 0)
            {
                return false;
            }

            // Create image.
            double pivotVal = (width < height) ? height : width;
            int scale = (int)Math.Round(1000 / pivotVal);
            if (scale == 0)
            {
                scale = 1;
            }

            int imageWidth = (int)(pivotVal * scale);
            // The margin around the map is a tenth of its width, but not less than 10 pixels.
            int frameOffset2 = imageWidth / 10;
            if (frameOffset2 < 10)
            {
                frameOffset2 = 10;
            }

            int outputImageSize = imageWidth + (10 + frameOffset2) * 2;
            Bitmap image = new Bitmap(outputImageSize, outputImageSize);
            Graphics graphics = Graphics.FromImage(image);
            Pen pen = new Pen(Color.Black, 2f);
            graphics.DrawRectangle(pen, 10, 10, outputImageSize - 10 - 1, outputImageSize - 10 - 1);

            double scaleX1 = imageWidth / width;
            double scaleX2 = imageWidth / height;
            // The smaller of the two fits keeps the whole extent inside the image width.
            double gridScale = (scaleX1 > scaleX2) ? scaleX2 : scaleX1;
            // The transform takes the centre of the extent to the centre of the bitmap and flips
            // Y, as the negative scale shows. A changed view direction passes 270 minus its angle
            // instead of 0.
            Point3D upperLeftPosition = new Point3D((maxZ + minZ) / 2, (maxX + minX) / 2, 0);
            Point3D offSet = new Point3D(outputImageSize / 2.0, outputImageSize / 2.0, 0);
            Matrix4D rotateMatrix;
            if (this.IsViewDirectionChanged())
            {
                rotateMatrix = Matrix4D.BuildTransformMatrix(upperLeftPosition, offSet, 270.0 - view_direction.Angle, gridScale, -gridScale, 270.0);
            }
            else
            {
                rotateMatrix = Matrix4D.BuildTransformMatrix(upperLeftPosition, offSet, 0.0, gridScale, -gridScale, 270.0);
            }

            // The same four-corner array is refilled for each cell, in the order upper left, upper
            // right, bottom right, bottom left, so the polygon does not cross itself.
            Point3D[] transGridPoints = new Point3D[4];
            SolidBrush redBrush = new SolidBrush(Color.Red);
            SolidBrush greenBrush = new SolidBrush(Color.Green);
            foreach (GridData gridData in gridList)
            {
                transGridPoints[0] = gridData.UpperLeft;
                transGridPoints[1] = gridData.UpperRight;
                transGridPoints[2] = gridData.BottomRight;
                transGridPoints[3] = gridData.BottomLeft;
                Matrix4D.TransformPoints(rotateMatrix, ref transGridPoints);
                // Cells in the rejected list are painted red and all others green.
                SolidBrush brush = rejectedGridList.Contains(gridData) ? redBrush : greenBrush;
                graphics.FillPolygon(brush, (from x in transGridPoints
                                             select new PointF((float)x.X, (float)x.Y)).ToArray<PointF>());
            }

            graphics.Dispose();
            image.Save(outputFilePath);
            return true;
        }

        void WriteGridColorMappedImage(ExcelReportWriter writer, string filePath)
        {
            writer.SetSingleImage(50, filePath);
        }

        void WriteGridProjectionView(ExcelReportWriter writer, ReportResult reportResult)
        {
            string filePath = Brimeto.DiskIO.TemporalDirectory.GetTempFileName(StrongTypedStringTable.FinishedSurfaceReport_ProfileImageName, StrongTypedStringTable.FinishedSurfaceReport_ProfileFrontViewKey);
            if (this.CreateFrontView(reportResult, filePath))
            {
                try
                {
                    this.WriteFrontViewImage(writer, filePath);
                }
                finally
                {
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                }
            }
        }

        /// <summary>
        /// The metafile needs a device context to be made against, so a 1×1 bitmap provides one.
        /// Its handle is released before drawing, while GDI+ holds the graphics.
        /// </summary>
        bool CreateFrontView(ReportResult reportResult, string outputFilePath)
        {
            Bitmap prepareImage = new Bitmap(1, 1);
            Graphics graphics = Graphics.FromImage(prepareImage);
            IntPtr hdc = graphics.GetHdc();
            Metafile metafile = new Metafile(outputFilePath, hdc, EmfType.EmfOnly);
            graphics.ReleaseHdc(hdc);

            // When DrawFrontView returns false, the result holds no point and the caller writes no
            // picture.
            bool result = this.DrawFrontView(reportResult, metafile);
            // Disposing the metafile finishes writing the file before the caller reads it into the
            // sheet.
            metafile.Dispose();
            graphics.Dispose();
            prepareImage.Dispose();
            return result;
        }

        #endregion
    }
}
