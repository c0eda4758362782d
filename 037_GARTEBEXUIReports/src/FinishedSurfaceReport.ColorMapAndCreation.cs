/*
 * Builds the color-map images for the finished-surface report and drives the creation of the whole
 * report. The Add and Remove methods fill three pieces of shared state: the standard settings, the
 * boundaries and a per-setting area table. They must run before CreateReport. CreateReport checks
 * that Excel can be written, and that PDF conversion works when the style is Pdf. It then
 * registers every boundary with a FinishedSurfaceCalculator and either builds grid information or
 * creates one isopach per boundary whose setting matches. Finally it writes the Excel report from
 * a temporary copy of the active layout. BuildColorMapImage redraws a rendered PNG in place,
 * painting grid cells and optional outlines through a transform matrix.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Brimeto.DiskIO;
using Brimeto.Sdk.Utilities;
using Brimeto.Sdk.Construction;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.ProgressBar;
using GARTEBEX.ViewModel.Helpers;
using GARTEBEX.Data.Converter;
using GARTEBEX.UI.Reports.FilterBySE;
using Point = Brimeto.Vce.Geometry.Point3D;
using System.Drawing.Imaging;

namespace GARTEBEX.UI.Reports
{
  public partial class FinishedSurfaceReport : ReportBase
  {
    #region Methoden

    /// <summary>
    /// Overwrites the PNG at tmpPngFilePath with a copy that has each grid cell filled in its own
    /// color and, when the scale allows, outlined; if the file does not exist nothing happens.
    /// </summary>
    private void BuildColorMapImage(string tmpPngFilePath, FinishedSurfaceCalculator.GridInformation[] gridInformation, Matrix4D matrix)
    {
      if (!File.Exists(tmpPngFilePath))
        return;
      Image image = Image.FromFile(tmpPngFilePath);
      // The canvas is one pixel larger in each direction than the source, and the source is
      // stretched to fill it.
      Bitmap bitmap = new Bitmap(image.Width + 1, image.Height + 1);
      Graphics graphics = Graphics.FromImage((Image) bitmap);
      Rectangle destRect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
      ImageAttributes imageAttr = new ImageAttributes();
      // The threshold pushes each color channel to its maximum or to zero on either side of 0.95,
      // so only very bright parts of the source stay bright.
      imageAttr.SetThreshold(0.95f, ColorAdjustType.Bitmap);
      graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttr);

      // A unit segment along X, once transformed, gives the drawing scale in pixels per model
      // unit.
      Brimeto.Vce.Geometry.Point3D[] points = new Brimeto.Vce.Geometry.Point3D[2]
      {
        new Brimeto.Vce.Geometry.Point3D(0.0, 0.0, 0.0),
        new Brimeto.Vce.Geometry.Point3D(1.0, 0.0, 0.0)
      };
      Matrix4D.TransformPoints(matrix, ref points);
      double distance = Brimeto.Vce.Geometry.Point3D.Distance2D(ref points[0], ref points[1]);
      // widthInMeter is the on-image size of one thinned-out cell; e.g. a scale of 20 with
      // ThinningOutSize 2 gives 40, so the pen width num is 40 × 0.185 = 7.4.
      double widthInMeter = distance * ThinningOutSize;
      double num = distance * ThinningOutSize * 0.185;
      if (num < 1.0)
        num = 1.0;
      // Cells smaller than 10 on the image, or DoNotShowGrid, set num to 0, which makes the
      // outline step below skip.
      if (widthInMeter < 10.0 || DoNotShowGrid)
        num = 0.0;
      foreach (FinishedSurfaceCalculator.GridInformation grid in gridInformation)
      {
        foreach (GridData gridData1 in grid.GridData)
        {
          SolidBrush solidBrush = new SolidBrush(gridData1.Color);
          // The corners are listed in order around the cell so the filled polygon does not cross
          // itself.
          Brimeto.Vce.Geometry.Point3D[] points_move = new Brimeto.Vce.Geometry.Point3D[4]
          {
            gridData1.UpperLeft,
            gridData1.UpperRight,
            gridData1.BottomRight,
            gridData1.BottomLeft
          };
          Matrix4D.TransformPoints(matrix, ref points_move);
          PointF[] array = points_move.Select(x => new PointF((float) x.X, (float) x.Y)).ToArray();
          graphics.FillPolygon((Brush) solidBrush, array);
        }
        // Outlines are drawn after all fills of the same grid, so neighbouring fills cannot cover
        // them.
        if (num >= 1.0)
        {
          Pen pen = new Pen(Color.DimGray, (float) num);
          foreach (GridData gridData in grid.GridData)
          {
            Brimeto.Vce.Geometry.Point3D[] points_move = new Brimeto.Vce.Geometry.Point3D[4]
            {
              gridData.UpperLeft,
              gridData.UpperRight,
              gridData.BottomRight,
              gridData.BottomLeft
            };
            Matrix4D.TransformPoints(matrix, ref points_move);
            PointF[] array = points_move.Select(x => new PointF((float) x.X, (float) x.Y)).ToArray();
            graphics.DrawPolygon(pen, array);
          }
        }
      }
      // The source image is disposed before saving because Image.FromFile keeps the file open, and
      // the save goes to that same path.
      graphics.Dispose();
      image.Dispose();
      bitmap.Save(tmpPngFilePath);
    }

    private void AddColorMapImageToReport(ExcelReportWriter excelStub, string tmpPngFilePath)
    {
      excelStub.SetSingleImage(14, tmpPngFilePath);
    }

    /// <summary>
    /// Opens the metafile at emfFilePath against a 34×34 device context and draws a fixed set of
    /// short segments into it through a matrix that depends on ViewDirection.Angle; it returns true
    /// whenever no exception is thrown.
    /// </summary>
    private bool EMFs2bmp(string emfFilePath)
    {
      using (Bitmap bitmap1 = new Bitmap(34, 34))
      {
        using (Graphics graphics = Graphics.FromImage((Image) bitmap1))
        {
          IntPtr hdc = graphics.GetHdc();
          using (Metafile image = new Metafile(emfFilePath, hdc, EmfType.EmfOnly))
          {
            // The device context is only needed to create the metafile, so it is released right
            // after.
            graphics.ReleaseHdc(hdc);
            using (Graphics graphic = Graphics.FromImage((Image) image))
            {
              Point3D point1 = new Point3D(2.0, 2.0, 0.0);
              Matrix4D mtrx = Matrix4D.BuildTransformMatrix(point1, point1, 16.125663706143591 - ViewDirection.Angle, 1.0, 0.4, 1.0);
              Action<double, double, double, double> action = (x0, y0, x1, y1) =>
              {
                // Segments with any coordinate above 17 are skipped; the fixed calls below all
                // stay within that limit.
                if (x0 > 17.0 || x1 > 17.0 || y0 > 17.0 || y1 > 17.0)
                  return;
                Point3D[] linePoints = new Point3D[2]
                {
                  new Point3D(x0, y0, 0.0),
                  new Point3D(x1, y1, 0.0)
                };
                Matrix4D.TransformPoints(mtrx, ref linePoints);
                graphic.DrawLine(new Pen(Color.Black, 0.02f), (float) linePoints[0].X, (float) linePoints[0].Y, (float) linePoints[1].X, (float) linePoints[1].Y);
              };
              action(2.0, 2.0, 9.0, 2.0);
              action(2.0, 10.0, 2.0, 7.0);
              action(2.0, 7.0, 3.5, 9.0);
              action(3.5, 9.0, 5.0, 10.5);
              action(11.5, 1.5, 11.5, 3.0);
              action(11.5, 3.0, 13.0, 1.5);
              action(13.0, 1.5, 13.0, 3.0);
            }
          }
        }
      }
      return true;
    }

    private void AddColorMapEMFsImageToReport(ExcelReportWriter excelStub, string tmpPngFilePath)
    {
      excelStub.SetSingleImage(17, tmpPngFilePath);
    }

    /// <summary>
    /// Finds the project's report definition whose GUID equals this class's type GUID and converts
    /// its stored content style (0 if unset) into a display string; returns an empty string when no
    /// such definition exists.
    /// </summary>
    public static string GetStyleName(Project project)
    {
      ReportDefinition reportDefinition = ReportManager.GetReportDefinitions((Brimeto.Vce.Interfaces.Client.IProject) project).FirstOrDefault<ReportDefinition>((Func<ReportDefinition, bool>) (d => d.ReportDefinitionGuid == typeof (FinishedSurfaceReport).GUID));
      return reportDefinition == null ? string.Empty : new ReportContentStyleTypeConverter(typeof (string)).ConvertToString((object) (ReportContentStyles) reportDefinition.GetInt(FinishedSurfaceReport.ContentStyleKey, 0));
    }

    public bool IsUpToDate()
    {
      return true;
    }
    public void RemoveAllStandardSettings()
    {
      this._standardSettings.Clear();
    }

    public void AddStandardSetting(StandardSetting setting)
    {
      // Stores a new StandardSetting built from the argument rather than the caller's instance.
      this._standardSettings.Add(new StandardSetting(setting));
    }

    public void RemoveAllBoundaries()
    {
        this._boundaryList.Clear();
    }

    public void AddBoundary(uint serialNumber, uint[] holeSerialNumbers, string standardSettingName)
    {
      // The serial number is kept as the key beside its BoundaryData; CreateReport passes that key
      // to SetTargetArea and CreateIsopach.
      _boundaryList.Add(new KeyValuePair<uint, BoundaryData>(serialNumber, new BoundaryData(serialNumber, holeSerialNumbers, standardSettingName)));
    }

    public void AddNonExcludedArea(string settingName, double realArea)
    {
      // Sums areas per setting name: the first call creates the entry and later calls add to it,
      // e.g. 12.5 and then 7.5 for one name give 20.
      if (!_valueTable.Keys.Contains(settingName))
      {
        _valueTable.Add(settingName, realArea);
        return;
      }
      _valueTable[settingName] += realArea;
    }

    public void CreateReport(IProgressBarControl progressBar)
    {
      FinishedSurfaceCalculator surfaceCalculation = null;
      FinishedSurfaceReport.ColorMappingSettings colorMappingSettings = null;
      ErrorMessage = string.Empty;
      progressControl = progressBar;
      // These checks come before any file or progress work, so a failure leaves nothing to clean
      // up.
      if (!ExcelReportWriter.IsWritableExcel())
      {
        VceMessageBox.ShowError(StrongTypedStringTable.FinishedSurfaceReport_Error_CannotWriteExcel);
        return;
      }
      if (m_Style == ReportContentStyles.Pdf && !ExcelReportWriter.IsConvertableToPdf())
      {
        VceMessageBox.ShowError(StrongTypedStringTable.FinishedSurfaceReport_Error_CannotConvertToPdf);
        return;
      }
      string colorMappingEmfFilePath;
      // Besides choosing the output file, this yields the EMF path later handed to
      // CreateExcelReport.
      if (!SetOutputFileName(out colorMappingEmfFilePath))
        return;
      progressControl.Title = StrongTypedStringTable.FinishedSurfaceReport_Title;
      progressControl.Description = StrongTypedStringTable.FinishedSurfaceReport_Computing;
      progressControl.SetProgress(0);
      surfaceCalculation = new FinishedSurfaceCalculator((Project) this.Project, this, progressControl);
      // Every boundary is registered as a target area before either output path runs.
      foreach (KeyValuePair<uint, BoundaryData> boundary in _boundaryList)
        surfaceCalculation.SetTargetArea(boundary.Key, boundary.Value.HoleSerials);
      progressControl.SetProgress(0);
      if (IsOutputAsGrid)
      {
        if (!CreateGridInformations(surfaceCalculation))
          return;
      }
      else
      {
        int num = 0;
        int count = _boundaryList.Count;
        foreach (KeyValuePair<uint, BoundaryData> boundaryPair in _boundaryList)
        {
          if (progressControl.Cancelled)
            return;
          // The computing stage fills progress 0 to 34, using the count before incrementing; e.g.
          // with 4 boundaries the steps are 0, 8, 17 and 25.
          int total = 34 * num / count;
          ++num;
          // A false return from SetProgress ends creation in the same way as Cancelled.
          if (!progressControl.SetProgress(total))
            return;
          // Boundaries whose setting name matches no stored standard setting are skipped.
          bool ExistStandardSetting(StandardSetting setting) => setting.Name == boundaryPair.Value.SettingName;
          int index = this._standardSettings.FindIndex(ExistStandardSetting);
          if (index < 0)
            continue;
          colorMappingSettings = this.GetMappingSettings(this._standardSettings[index]);
          surfaceCalculation.CreateIsopach(boundaryPair.Key, boundaryPair.Value.HoleSerials, this._standardSettings[index], colorMappingSettings);
        }
        surfaceCalculation.UpdateIsopachInformations(this._standardSettings);
        if (progressControl.Cancelled)
          return;
        // If no isopach was produced, ErrorMessage is set and no report is written.
        if (surfaceCalculation.GetIsopachInformations().Count<FinishedSurfaceCalculator.IsopachInformation>() == 0)
        {
          ErrorMessage = StrongTypedStringTable.FinishedSurfaceReport_NoPpointInBoundary;
          return;
        }
      }
      progressControl.SetProgress(34);
      string sfilePath = base.ReportDefinition.ActiveLayoutFile;
      // The report is written into a temporary copy so the active layout file itself is left
      // unchanged.
      string tempFileName = TemporalDirectory.GetTempFileName("api-ms-win-core-heap-obsolete-l1-1-0", "api-ms-win-core-kernel32-legacy-l1-1-0");
      try
      {
        System.IO.File.Copy(sfilePath, tempFileName, true);
        this.m_Success = this.CreateExcelReport(surfaceCalculation, tempFileName, colorMappingEmfFilePath);
      }
      catch (Exception ex)
      {
        // Errors from copying or writing are shown to the user instead of being rethrown, and
        // m_Success is not assigned in that case.
        VceMessageBox.ShowError(ex.Message);
      }
      finally
      {
        // The temporary copy is removed whether writing succeeded or failed.
        if (System.IO.File.Exists(tempFileName))
          System.IO.File.Delete(tempFileName);
      }
    }
    #endregion //Methoden
  }
}
