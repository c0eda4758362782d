/*
 * Builds the legend images of the finished surface report and places them in the Excel writer.
 * Each Fill method draws into a temporary EMF file, hands the file to the writer only when drawing
 * succeeded, and then deletes it in a finally block. The standard legend is drawn here as a column
 * of localized texts beside a column of heatmap color squares. Its first and last entries are
 * dropped when the standard settings lack a minimum or maximum tolerance. The isopach and
 * liquidation perimeter legends pass their drawing and insertion to other members of the class.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Brimeto.DiskIO;
using Brimeto.Sdk.DiskIO;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.DataManager;
using Brimeto.Vce.Interface.Data;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.ReportEngine.ExcelHelper;
using Brimeto.Vce.UI.Framework;
using GARTEBEX.ViewModel.Bridge.Controls;
using GARTEBEX.ViewModel.Helpers;

namespace GARTEBEX.UI.Reports;

public partial class FinishedSurfaceReport : ReportBase
{
	private void SetLogo(ExcelReportWriter writer, string imagePath)
	{
		// The logo goes to image slot 40 of the writer, and the standard legend goes to slot 41.
		writer.SetSingleImage(40, imagePath);
	}

	private void FillStandardLegend(ExcelReportWriter writer, StandardSetting[] legend)
	{
		string tempFileName = TemporalDirectory.GetTempFileName("FinishedSurface_GridReportLegend", ".emf");
		// The legend is inserted only if the EMF was drawn, and the finally block removes the temp
		// file even when insertion throws.
		if (TryStandardLegendEmfFile(tempFileName, legend))
		{
			try
			{
				SetStandardLegend(writer, tempFileName);
			}
			finally
			{
				if (File.Exists(tempFileName))
				{
					File.Delete(tempFileName);
				}
			}
		}
	}

	private bool TryStandardLegendEmfFile(string reportFile, StandardSetting[] localizedLegend)
	{
		Bitmap bitmap = null;
		Graphics graphics = null;
		IntPtr intPtr = IntPtr.Zero;
		Metafile metafile = null;
		// A 1x1 bitmap supplies a reference device context for the new metafile. The handle is
		// released before any drawing happens through Graphics.FromImage.
		bitmap = new Bitmap(1, 1);
		graphics = Graphics.FromImage(bitmap);
		intPtr = graphics.GetHdc();
		metafile = new Metafile(reportFile, intPtr, EmfType.EmfOnly);
		graphics.ReleaseHdc(intPtr);
		bool drawn = TryStandardLegend(metafile, localizedLegend);
		// Disposing the metafile closes the EMF file before SetStandardLegend hands it to the
		// writer.
		metafile.Dispose();
		graphics.Dispose();
		bitmap.Dispose();
		return drawn;
	}

	private bool TryStandardLegend(Metafile metafile, StandardSetting[] localizedLegend)
	{
		// Each flag becomes true if any setting has a NaN tolerance on that side, and the scan
		// stops once both are set. An empty array leaves both flags false.
		bool noMinimumTolerance = false;
		bool noMaximumTolerance = false;
		foreach (StandardSetting standardSetting in localizedLegend)
		{
			double minimumTolerance = standardSetting.MinimumTolerance;
			double maximumTolerance = standardSetting.MaximumTolerance;
			if (double.IsNaN(minimumTolerance))
			{
				noMinimumTolerance = true;
			}
			if (double.IsNaN(maximumTolerance))
			{
				noMaximumTolerance = true;
			}
			if (noMinimumTolerance && noMaximumTolerance)
			{
				break;
			}
		}
		using Graphics graphics = Graphics.FromImage(metafile);
		string[] legendTexts = new string[16]
		{
			StrongTypedStringTable.FinishedSurfaceReport_LegendHeaderGlyphs,
			StrongTypedStringTable.FinishedSurfaceReport_LegendHeaderFill,
			StrongTypedStringTable.FinishedSurfaceReport_LegendHeaderRange,
			StrongTypedStringTable.FinishedSurfaceReport_LegendLowerThenRange,
			StrongTypedStringTable.FinishedSurfaceReport_LegendGreaterThenRange,
			StrongTypedStringTable.FinishedSurfaceReport_LegendValueRange,
			StrongTypedStringTable.FinishedSurfaceReport_LegendInsufficientRange,
			StrongTypedStringTable.FinishedSurfaceReport_LegendToleranceRange,
			StrongTypedStringTable.FinishedSurfaceReport_LegendStateDataNotFound,
			StrongTypedStringTable.FinishedSurfaceReport_LegendStateNotCalculated,
			StrongTypedStringTable.FinishedSurfaceReport_LegendStateManualExcluded,
			StrongTypedStringTable.FinishedSurfaceReport_LegendStateLiquidationZone,
			StrongTypedStringTable.FinishedSurfaceReport_LegendStateLiquidationCollection,
			StrongTypedStringTable.FinishedSurfaceReport_LegendStateFeathering,
			StrongTypedStringTable.FinishedSurfaceReport_LegendStateComputed,
			StrongTypedStringTable.FinishedSurfaceReport_LegendStateComputedInvalid
		};
		Font font = new Font(StrongTypedStringTable.FinishedSurfaceReport_LegendFontName, 10f);
		// Texts are measured with the same skipping rules as the drawing loop. The column width
		// and row height therefore come from the widest and tallest drawn string, and never go
		// below 11.
		float textWidth = 11f;
		float textHeight = 11f;
		string[] array2 = legendTexts;
		foreach (string text in array2)
		{
			// Strings are compared by value against the first and last entries, so those positions
			// are left out when the matching tolerance is missing.
			if (text == legendTexts[0] && noMinimumTolerance)
			{
				continue;
			}
			if (text == legendTexts[legendTexts.Length - 1] && noMaximumTolerance)
			{
				continue;
			}
			SizeF sizeF = graphics.MeasureString(text, font);
			if (sizeF.Width > textWidth)
			{
				textWidth = sizeF.Width;
			}
			if (sizeF.Height > textHeight)
			{
				textHeight = sizeF.Height;
			}
		}
		Color[] colors = HeatmapColorsetting.Colors.ToArray();
		// Worked example: a textHeight of 15 gives a margin of 3, a rowHeight of 18 and a first
		// text y of 3 + 18 - 5 = 16. The color squares start at y = 3.
		float margin = textHeight / 5f;
		float rowHeight = textHeight * 1.2f;
		float x = margin;
		float y = margin + rowHeight - textHeight / 3f;
		StringFormat stringFormat = new StringFormat();
		stringFormat.Alignment = StringAlignment.Near;
		stringFormat.LineAlignment = StringAlignment.Center;
		array2 = legendTexts;
		foreach (string s in array2)
		{
			if (s == legendTexts[0] && noMinimumTolerance)
			{
				continue;
			}
			if (s == legendTexts[legendTexts.Length - 1] && noMaximumTolerance)
			{
				continue;
			}
			RectangleF layoutRectangle = new RectangleF(x, y, textWidth, textHeight);
			graphics.DrawString(s, font, Brushes.Black, layoutRectangle, stringFormat);
			y += rowHeight;
		}
		// Color squares with sides of rowHeight stack in a second column to the right of the
		// texts. The first and last colors are skipped under the same tolerance flags as the
		// texts.
		x = margin + textWidth + margin;
		y = margin;
		for (int j = 0; j < colors.Length; j++)
		{
			Color color = colors[j];
			if (j == 0 && noMinimumTolerance)
			{
				continue;
			}
			if (j == colors.Length - 1 && noMaximumTolerance)
			{
				continue;
			}
			graphics.FillRectangle(new SolidBrush(color), x, y, rowHeight, rowHeight);
			y += rowHeight;
		}
		graphics.Dispose();
		return true;
	}

	private void SetStandardLegend(ExcelReportWriter writer, string reportFile)
	{
		writer.SetSingleImage(41, reportFile);
	}

	private void FillIsopachLegend(ExcelReportWriter writer, FinishedSurfaceCalculator.IsopachInformation[] reportInformation, FinishedSurfaceCalculator.IsopachInformation[] legend)
	{
		string tempFileName = TemporalDirectory.GetTempFileName("FinishedSurface_IsopachReportLine", ".emf");
		bool flag = false;
		// The grid target map is used only when grid output is on and every entry is
		// GridInformation. All returns true for an empty array, so an empty array also takes this
		// path.
		if (IsOutputAsGrid && reportInformation.All((FinishedSurfaceCalculator.IsopachInformation x) => x is FinishedSurfaceCalculator.GridInformation))
		{
			FinishedSurfaceCalculator.GridInformation[] reportInformation2 = (from x in reportInformation
				select x).Cast<FinishedSurfaceCalculator.GridInformation>().ToArray();
			flag = CreateTargetMap(reportInformation2, tempFileName);
		}
		else
		{
			flag = RenderBoundaryTopogrpahy(reportInformation, legend, tempFileName);
		}
		// The image is inserted and the temp file deleted only after a successful render.
		if (flag)
		{
			try
			{
				AddColorMapImageToReport(writer, tempFileName);
			}
			finally
			{
				if (File.Exists(tempFileName))
				{
					File.Delete(tempFileName);
				}
			}
		}
	}

	private void FillLiquidationPerimeterLegend(ExcelReportWriter writer)
	{
		string tempFileName = TemporalDirectory.GetTempFileName("FinishedSurface_LiquidationPerimeterLegend", ".emf");
		// The perimeter legend is added to the report only when EMFs2bmp reports success, and the
		// temp file is removed afterwards.
		if (EMFs2bmp(tempFileName))
		{
			try
			{
				AddColorMapEMFsImageToReport(writer, tempFileName);
			}
			finally
			{
				if (File.Exists(tempFileName))
				{
					File.Delete(tempFileName);
				}
			}
		}
	}

	private Layer getLayer(LayerCollection layers)
	{
		// Adds a new layer to the collection under the Layer type GUID, then sets it white, with
		// line style 1 and visible, before returning it.
		Layer layer = layers.Add(typeof(Layer).GUID) as Layer;
		layer.DefaultColor = Color.White;
		layer.LineStyle = 1u;
		layer.Visible = true;
		return layer;
	}
}
