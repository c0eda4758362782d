/*
 * Draws report images with GDI+ into metafiles and hands them to an ExcelReportWriter.
 * WriteDistributionTable lays out a two-row table, one row for the 80 counts and one for the 50
 * counts, each with a proportion and a count. It measures every cell, makes cells in a row share a
 * height and cells in a column share a width, then draws the texts and grid lines. WriteColor
 * builds a legend: titles are drawn right-aligned down one column, with color squares from the
 * heat map color setting in a column to their right. The first and last entries depend on whether
 * tolerances are set. The writer-taking wrappers get a temporary file name and call a Generate
 * method; only when it returns true do they pass the file to the writer, and they delete the file
 * in a finally block even if the writer throws.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using Brimeto.Vce.ReportEngine;
using Brimeto.DiskIO;
using GARTEBEX.UI.Reports.Properties;

namespace GARTEBEX.UI.Reports
{
	public partial class FinishedPavementReport : ReportBase
	{
		/// <summary>
		/// Writes the Distribution Table in the report
		/// </summary>
		/// <param name="surfaceInitialReportData">The pavement initial report data.</param>
		/// <param name="imageMetafile">The image metafile.</param>
		private bool WriteDistributionTable(ReportResult surfaceInitialReportData, Metafile imageMetafile)
		{
			// Drawing through this Graphics is recorded into the metafile, so every draw call
			// below becomes part of the image.
			Graphics imageGraphics = Graphics.FromImage(imageMetafile);
			Font fontBig = new Font(StrongTypedStringTable.FinishedSurfaceReport_DistributionTableBigFontName, 8);
			Font fontSmall = new Font(StrongTypedStringTable.FinishedSurfaceReport_DistributionTableSmallFontName, 9);

			int NumberIn80percentage = surfaceInitialReportData.NumberIn80percentage;
			int NumberIn50Percentage = surfaceInitialReportData.NumberIn50percentage;
			int np = surfaceInitialReportData.NumberOfPoint;
			int rdc = surfaceInitialReportData.RejectedDataCount;
			// Percentages are taken over accepted points plus rejected ones; if both counts are
			// zero, the integer divisions below throw DivideByZeroException.
			int TotalSurfaceNumber = np + rdc;
			TitleStructure distributionTableRow = new TitleStructure();
			//the title
			string stringDisplay = string.Concat(ToCalculationMethodString(calculation_method), Environment.NewLine, StrongTypedStringTable.FinishedSurfaceReport_DistributionTable_SettingTitle);
			SizeF sizeTemp = imageGraphics.MeasureString(stringDisplay, fontBig);
			distributionTableRow.title.text = stringDisplay;
			// Measured sizes get fixed padding (26 here, 37 for the small-font cells); the title
			// height set here is later replaced by the sum of both row heights.
			distributionTableRow.title.width = (int)sizeTemp.Width + 26;
			distributionTableRow.title.height = (int)sizeTemp.Height + 26;
			//in 80 Proportion
			stringDisplay = StrongTypedStringTable.FinishedSurfaceReport_DistributionTable_NumberIn80PercentageProportion;
			sizeTemp = imageGraphics.MeasureString(stringDisplay, fontSmall);
			distributionTableRow.in80PercentageTitle.text = stringDisplay;
			distributionTableRow.in80PercentageTitle.width = (int)sizeTemp.Width + 37;
			distributionTableRow.in80PercentageTitle.height = (int)sizeTemp.Height + 37;
			// Integer arithmetic truncates before formatting, e.g. 37 of 120 gives 3700 / 120 =
			// 30, shown as "30%".
			stringDisplay = string.Format("{0:0}%", 100 * NumberIn80percentage / TotalSurfaceNumber);
			sizeTemp = imageGraphics.MeasureString(stringDisplay, fontSmall);
			distributionTableRow.in80Percentage.text = stringDisplay;
			distributionTableRow.in80Percentage.width = (int)sizeTemp.Width + 37;
			distributionTableRow.in80Percentage.height = (int)sizeTemp.Height + 37;

			//in 80
			stringDisplay = StrongTypedStringTable.FinishedSurfaceReport_DistributionTable_NumberIn80percentage;
			sizeTemp = imageGraphics.MeasureString(stringDisplay, fontSmall);
			distributionTableRow.in80title.text = stringDisplay;
			distributionTableRow.in80title.width = (int)sizeTemp.Width + 37;
			distributionTableRow.in80title.height = (int)sizeTemp.Height + 37;
			stringDisplay = string.Format("{0:0}", NumberIn80percentage);
			sizeTemp = imageGraphics.MeasureString(stringDisplay, fontSmall);
			distributionTableRow.in80number.text = stringDisplay;
			distributionTableRow.in80number.width = (int)sizeTemp.Width + 37;
			distributionTableRow.in80number.height = (int)sizeTemp.Height + 37;
			//in 50 Proportion
			stringDisplay = StrongTypedStringTable.FinishedSurfaceReport_DistributionTable_NumberIn50PercentageProportion;
			sizeTemp = imageGraphics.MeasureString(stringDisplay, fontSmall);
			distributionTableRow.in50PercentageTitle.text = stringDisplay;
			distributionTableRow.in50PercentageTitle.width = (int)sizeTemp.Width + 37;
			distributionTableRow.in50PercentageTitle.height = (int)sizeTemp.Height + 37;
			stringDisplay = string.Format("{0:0}%", 100 * NumberIn50Percentage / TotalSurfaceNumber);
			sizeTemp = imageGraphics.MeasureString(stringDisplay, fontSmall);
			distributionTableRow.in50Percentage.text = stringDisplay;
			distributionTableRow.in50Percentage.width = (int)sizeTemp.Width + 37;
			distributionTableRow.in50Percentage.height = (int)sizeTemp.Height + 37;
			//in 50
			stringDisplay = StrongTypedStringTable.FinishedSurfaceReport_DistributionTable_NumberIn50percentage;
			sizeTemp = imageGraphics.MeasureString(stringDisplay, fontSmall);
			distributionTableRow.in50title.text = stringDisplay;
			distributionTableRow.in50title.width = (int)sizeTemp.Width + 37;
			distributionTableRow.in50title.height = (int)sizeTemp.Height + 37;
			stringDisplay = string.Format("{0:0}", NumberIn50Percentage);
			sizeTemp = imageGraphics.MeasureString(stringDisplay, fontSmall);
			distributionTableRow.in50number.text = stringDisplay;
			distributionTableRow.in50number.width = (int)sizeTemp.Width + 37;
			distributionTableRow.in50number.height = (int)sizeTemp.Height + 37;

			// A row's height is the taller of its two title cells; the measured heights of the
			// value cells are not considered.
			int in50height = distributionTableRow.in50title.height > distributionTableRow.in50PercentageTitle.height ? distributionTableRow.in50title.height : distributionTableRow.in50PercentageTitle.height;
			int in80height = distributionTableRow.in80title.height > distributionTableRow.in80PercentageTitle.height ? distributionTableRow.in80title.height : distributionTableRow.in80PercentageTitle.height;
			distributionTableRow.in50PercentageTitle.height = in50height;
			distributionTableRow.in50Percentage.height = in50height;
			distributionTableRow.in50title.height = in50height;
			distributionTableRow.in50number.height = in50height;
			distributionTableRow.in80PercentageTitle.height = in80height;
			distributionTableRow.in80Percentage.height = in80height;
			distributionTableRow.in80title.height = in80height;
			distributionTableRow.in80number.height = in80height;

			// The title cell spans both rows, so its height is the two row heights added together.
			distributionTableRow.title.height = in50height + in80height;

			StringFormat drawStringFormat = new StringFormat();
			drawStringFormat.Alignment = StringAlignment.Center;
			drawStringFormat.LineAlignment = StringAlignment.Center;

			// The proportion-title cells of both rows share one column, so both take the wider of
			// the two.
			if (distributionTableRow.in80PercentageTitle.width >= distributionTableRow.in50PercentageTitle.width)
			{
				distributionTableRow.in50PercentageTitle.width = distributionTableRow.in80PercentageTitle.width;
			}
			else
			{
				distributionTableRow.in80PercentageTitle.width = distributionTableRow.in50PercentageTitle.width;
			}

			if (distributionTableRow.in80Percentage.width >= distributionTableRow.in50Percentage.width)
			{
				distributionTableRow.in50Percentage.width = distributionTableRow.in80Percentage.width;
			}
			else
			{
				distributionTableRow.in80Percentage.width = distributionTableRow.in50Percentage.width;
			}

			// These locals hold the wider of each column's two cells, even though they are named
			// after the 80 row.
			int in80title = distributionTableRow.in80title.width >= distributionTableRow.in50title.width ? distributionTableRow.in80title.width : distributionTableRow.in50title.width;
			int in80number = distributionTableRow.in80number.width >= distributionTableRow.in50number.width ? distributionTableRow.in80number.width : distributionTableRow.in50number.width;
			distributionTableRow.in80title.width = in80title;
			distributionTableRow.in50title.width = in80title;
			distributionTableRow.in80number.width = in80number;
			distributionTableRow.in50number.width = in80number;

			// Origin is (23,23). Columns run left to right: title, proportion title, proportion,
			// count title, count; the 80 row is on top and the 50 row starts at 23 plus the 80 row
			// height. E.g. with widths 100, 80 and 40, the count-title column starts at x = 243.
			imageGraphics.DrawString(distributionTableRow.title.text, fontBig, Brushes.Black, new RectangleF(23, 23, distributionTableRow.title.width, distributionTableRow.title.height), drawStringFormat);
			imageGraphics.DrawString(distributionTableRow.in80PercentageTitle.text, fontSmall, Brushes.Black, new RectangleF(23 + distributionTableRow.title.width, 23, distributionTableRow.in80PercentageTitle.width, distributionTableRow.in80PercentageTitle.height), drawStringFormat);
			imageGraphics.DrawString(distributionTableRow.in80Percentage.text, fontSmall, Brushes.Black, new RectangleF(23 + distributionTableRow.title.width + distributionTableRow.in80PercentageTitle.width, 23, distributionTableRow.in80Percentage.width, distributionTableRow.in80Percentage.height), drawStringFormat);
			imageGraphics.DrawString(distributionTableRow.in50PercentageTitle.text, fontSmall, Brushes.Black, new RectangleF(23 + distributionTableRow.title.width, 23 + distributionTableRow.in80PercentageTitle.height, distributionTableRow.in50PercentageTitle.width, distributionTableRow.in50PercentageTitle.height), drawStringFormat);
			imageGraphics.DrawString(distributionTableRow.in50Percentage.text, fontSmall, Brushes.Black, new RectangleF(23 + distributionTableRow.title.width + distributionTableRow.in50PercentageTitle.width, 23 + distributionTableRow.in80PercentageTitle.height, distributionTableRow.in50Percentage.width, distributionTableRow.in50Percentage.height), drawStringFormat);
			imageGraphics.DrawString(distributionTableRow.in80title.text, fontSmall, Brushes.Black, new RectangleF(23 + distributionTableRow.title.width + distributionTableRow.in80PercentageTitle.width + distributionTableRow.in80Percentage.width, 23, distributionTableRow.in80title.width, distributionTableRow.in80title.height), drawStringFormat);
			imageGraphics.DrawString(distributionTableRow.in80number.text, fontSmall, Brushes.Black, new RectangleF(23 + distributionTableRow.title.width + distributionTableRow.in80PercentageTitle.width + distributionTableRow.in80Percentage.width + distributionTableRow.in80title.width, 23, distributionTableRow.in80number.width, distributionTableRow.in80number.height), drawStringFormat);
			imageGraphics.DrawString(distributionTableRow.in50title.text, fontSmall, Brushes.Black, new RectangleF(23 + distributionTableRow.title.width + distributionTableRow.in50PercentageTitle.width + distributionTableRow.in50Percentage.width, 23 + distributionTableRow.in80title.height, distributionTableRow.in50title.width, distributionTableRow.in50title.height), drawStringFormat);
			imageGraphics.DrawString(distributionTableRow.in50number.text, fontSmall, Brushes.Black, new RectangleF(23 + distributionTableRow.title.width + distributionTableRow.in50PercentageTitle.width + distributionTableRow.in50Percentage.width + distributionTableRow.in50title.width, 23 + distributionTableRow.in80title.height, distributionTableRow.in50number.width, distributionTableRow.in50number.height), drawStringFormat);

			// Top border spanning the sum of all five column widths.
			imageGraphics.DrawLine(Pens.Black, 23, 23, 23 + distributionTableRow.title.width + distributionTableRow.in80title.width + distributionTableRow.in80number.width + distributionTableRow.in80PercentageTitle.width + distributionTableRow.in80Percentage.width, 23);
			// Left border over the full height of both rows.
			imageGraphics.DrawLine(Pens.Black, 23, 23, 23, 23 + distributionTableRow.in80title.height + distributionTableRow.in50title.height);
			// Divider to the right of the title column.
			imageGraphics.DrawLine(Pens.Black, 23 + distributionTableRow.title.width, 23, 23 + distributionTableRow.title.width, 23 + distributionTableRow.in80title.height + distributionTableRow.in50title.height);
			imageGraphics.DrawLine(Pens.Black, 23 + distributionTableRow.title.width + distributionTableRow.in80PercentageTitle.width, 23, 23 + distributionTableRow.title.width + distributionTableRow.in80PercentageTitle.width, 23 + distributionTableRow.in80title.height + distributionTableRow.in50title.height);
			imageGraphics.DrawLine(Pens.Black, 23 + distributionTableRow.title.width + distributionTableRow.in80PercentageTitle.width + distributionTableRow.in80Percentage.width, 23, 23 + distributionTableRow.title.width + distributionTableRow.in80PercentageTitle.width + distributionTableRow.in80Percentage.width, 23 + distributionTableRow.in80title.height + distributionTableRow.in50title.height);
			// Right border at the full table width.
			imageGraphics.DrawLine(Pens.Black, 23 + distributionTableRow.title.width + distributionTableRow.in80title.width + distributionTableRow.in80number.width + distributionTableRow.in80PercentageTitle.width + distributionTableRow.in80Percentage.width, 23, 23 + distributionTableRow.title.width + distributionTableRow.in80title.width + distributionTableRow.in80number.width + distributionTableRow.in80PercentageTitle.width + distributionTableRow.in80Percentage.width, 23 + distributionTableRow.in80title.height + distributionTableRow.in50title.height);
			// Row divider starting at the title column's right edge, which leaves the title cell
			// spanning both rows.
			imageGraphics.DrawLine(Pens.Black, 23 + distributionTableRow.title.width, 23 + distributionTableRow.in80title.height, 23 + distributionTableRow.title.width + distributionTableRow.in80title.width + distributionTableRow.in80number.width + distributionTableRow.in80PercentageTitle.width + distributionTableRow.in80Percentage.width, 23 + distributionTableRow.in80title.height);
			// Divider between the count-title and count columns.
			imageGraphics.DrawLine(Pens.Black, 23 + distributionTableRow.title.width + distributionTableRow.in80PercentageTitle.width + distributionTableRow.in80Percentage.width + distributionTableRow.in80title.width, 23, 23 + distributionTableRow.title.width + distributionTableRow.in80PercentageTitle.width + distributionTableRow.in80Percentage.width + distributionTableRow.in80title.width, 23 + distributionTableRow.in80title.height + distributionTableRow.in50title.height);
			// Bottom border, full width.
			imageGraphics.DrawLine(Pens.Black, 23, 23 + distributionTableRow.in80title.height + distributionTableRow.in50title.height, 23 + distributionTableRow.title.width + distributionTableRow.in80title.width + distributionTableRow.in80number.width + distributionTableRow.in80PercentageTitle.width + distributionTableRow.in80Percentage.width, 23 + distributionTableRow.in80title.height + distributionTableRow.in50title.height);

			// The Graphics is disposed before returning, after all drawing into the metafile is
			// done.
			imageGraphics.Dispose();

			// Returns true whenever drawing completes; no path returns false.
			return true;
		}

		private void WriteImage(ExcelReportWriter wr, string fileName)
		{
			wr.SetSingleImage(40, fileName);
		}

		private void WriteColorMapping(ExcelReportWriter wr)
		{
			// GenerateColorMappingImageFile writes an EMF metafile to this path regardless of the
			// extension.
			string temp = TemporalDirectory.GetTempFileName("colormapping", ".jpg");
			if (GenerateColorMappingImageFile(temp))
			{
				try
				{
					WriteColorMapping(wr, temp);
				}
				finally
				{
					// Deletion runs after the writer call returns, so the writer must be done with
					// the file by then.
					if (File.Exists(temp))
						File.Delete(temp);
				}
			}
		}

		/// <summary>
		/// Generates the color mapping image file.
		/// </summary>
		/// <param name="fileName">Name of the file.</param>
		/// <returns>true if no errors</returns>
		bool GenerateColorMappingImageFile(String fileName)
		{
			// The 1x1 bitmap only supplies a reference device context for creating the metafile;
			// nothing is drawn on it.
			Bitmap bitmap = new Bitmap(1, 1);
			Graphics graphics = Graphics.FromImage(bitmap);
			IntPtr hdc = graphics.GetHdc();
			System.Drawing.Imaging.Metafile imageMetafile = new Metafile(fileName, hdc, EmfType.EmfOnly);
			// The handle is released right after the metafile is created, because the Graphics
			// cannot be used normally while its device context is held.
			graphics.ReleaseHdc(hdc);

			// Disposing the metafile afterwards completes the file on disk, which must happen
			// before the caller hands the path to the writer.
			bool bSucceed = WriteColor(imageMetafile);

			imageMetafile.Dispose();
			graphics.Dispose();

			bitmap.Dispose();

			return bSucceed;
		}

		bool WriteColor(Metafile imageMetafile)
		{
			Font stringFont = null;
			float stringWidth = 0;
			float stringHeight = 0;
			string[] stringColor = null;

			// A NaN tolerance counts as unset. bOverMax enables the first legend entry and
			// bLessMin enables the last one.
			bool bOverMax = false;
			bool bLessMin = false;

			double MinimumTolerance = tolerance_setting.MinimumTolerance;
			double MaximumTolerance = tolerance_setting.MaximumTolerance;


			if (!double.IsNaN(MinimumTolerance))
			{
				bLessMin = true;
			}
			if (!double.IsNaN(MaximumTolerance))
			{
				bOverMax = true;
			}

			Graphics imageGraphics = Graphics.FromImage(imageMetafile);
			stringFont = new Font(StrongTypedStringTable.FinishedSurfaceReport_LegendFontName, 10);
			// 12 is the minimum size of the shared text box; it grows to the largest title
			// measured below.
			stringWidth = 12;
			stringHeight = 12;
            // Titles pair with heatmap_colorsetting colors by position, so their order must match
            // the color list.
            stringColor = new string[] { Resources.ClassColor_Maximum, 
										StrongTypedStringTable.FinishedSurfaceReport_FullDraw, 
										Resources.ClassColor_Normal, 
										StrongTypedStringTable.FinishedSurfaceReport_UnderDraw, 
										StrongTypedStringTable.FinishedSurfaceReport_TinyUnderDraw, 
										Resources.ClassColor_Minimum, 
										Resources.ClassColor_Uncompact, 
										Resources.ClassColor_CompactionIsExceededTitle, 
										Resources.ClassColor_UncoveredPlace};

			for (int i = 0; i < stringColor.Length; i++)
			{
				// The same filter is used in all three loops: index 0 only with bOverMax, the last
				// index only with bLessMin. This keeps the measured, drawn and colored entries in
				// step.
				if ((i != 0 || bOverMax) && (i != stringColor.Length - 1 || bLessMin))
				{
					SizeF stringSize = imageGraphics.MeasureString(stringColor[i], stringFont);
					if (stringSize.Width > stringWidth)
					{
						stringWidth = stringSize.Width;
					}
					if (stringSize.Height > stringHeight)
					{
						stringHeight = stringSize.Height;
					}
				}
			}

			// The box loop filters on this array's own length, so the titles and squares line up
			// only when it has as many colors as stringColor has titles.
			Color[] stringColorSet = heatmap_colorsetting.Colors.ToArray();

			StringFormat drawStringFormat = new StringFormat();
			// Far alignment right-aligns each title against the color column.
			drawStringFormat.Alignment = StringAlignment.Far;
			drawStringFormat.LineAlignment = StringAlignment.Center;

			// With stringHeight 12: row pitch s1 = 14, margin d1 = 4, and the first title top s2 =
			// 4 + 14 - 1 = 17, while boxes start at top 4 and step by 14.
			float s1 = stringHeight * (7F / 6);
			float d1 = (stringHeight / 3);
			float d2 = d1;
			float s2 = (d1 + s1 - (stringHeight / 12));

			for (int i = 0; i < stringColor.Length; i++)
			{
				string colorTitle = stringColor[i];
				if ((i != 0 || bOverMax) && (i != stringColor.Length - 1 || bLessMin))
				{
					RectangleF drawRectangle = new RectangleF(d2, s2, stringWidth, stringHeight);
					imageGraphics.DrawString(colorTitle, stringFont, Brushes.Black, drawRectangle, drawStringFormat);
					// Only drawn titles advance the row position, so skipped entries leave no gap.
					s2 += s1;
				}
			}

			// Squares sit to the right of the text column, with a d1 margin on each side of it.
			float boxLeft = d1 + stringWidth + d1;
			float boxTop = d1;
			for (int i = 0; i < stringColorSet.Length; i++)
			{
                Color stringColor1 = stringColorSet[i];
				if ((i != 0 || bOverMax) && (i != stringColorSet.Length - 1 || bLessMin))
				{
					// Each square is s1 by s1, so consecutive squares touch vertically.
					imageGraphics.FillRectangle(new SolidBrush(stringColor1), boxLeft, boxTop, s1, s1);
					boxTop += s1;
				}
			}

			imageGraphics.Dispose();

			// Returns true unconditionally once drawing ends.
			return true;
		}

		private void WriteColorMapping(ExcelReportWriter wr, string fileName)
		{
			wr.SetSingleImage(41, fileName);
		}

		void WriteTrianglePavementHeatMap(ExcelReportWriter wr, List<GridData> grid)
		{
			// Follows the same temporary-file pattern as WriteColorMapping, passing the grid on to
			// the generator.
			string temp = TemporalDirectory.GetTempFileName("trianglingheatmap", ".jpg");
			if (GenerateTrianglePavementHeatMapImageFile(grid, temp))
			{
				try
				{
					WriteTrianglePavementHeatMap(wr, temp);
				}
				finally
				{
					if (File.Exists(temp))
						File.Delete(temp);
				}
			}
		}

		private void WriteDistributionTableImage(ExcelReportWriter wr)
		{
			// Same pattern as the other wrappers, using a temporary file with an .emf extension.
			string temp = TemporalDirectory.GetTempFileName("distributiontable", ".emf");
			if (GenerateDistributionTableImageFile(temp))
			{
				try
				{
					WriteDistributionTableImage(wr, temp);
				}
				finally
				{
					if (File.Exists(temp))
						File.Delete(temp);
				}
			}
		}
	}
}
