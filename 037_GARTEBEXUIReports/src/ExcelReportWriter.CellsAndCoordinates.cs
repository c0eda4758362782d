/*
 * Opens the report workbook, measures the widest digit of the workbook's first font, and finds or
 * inserts cells and rows in the first sheet. It also converts between row and column positions and
 * sheet coordinates. xlsInit must run first: it sets the worksheet part and mMaxDigitWidth, which
 * every other method here reads. xlsMa and xlsMx turn a row or column range into an offset and an
 * extent. xlsCoordToPixel and xlsCoordToCell go the other way, from a coordinate to a row or
 * column and the offset inside it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace GARTEBEX.UI.Reports
{
	internal partial class ExcelReportWriter : IDisposable
	{
		private void xlsAdjustColumnWidths()
		{
			// Fallback used when the workbook has no styles part: 96 * 1.0 / 72.0 is 1.333, which
			// truncates to 1.
			this.mMaxDigitWidth = (int)((double)96f * 1.0 / 72.0);
			WorkbookStylesPart workbookStylesPart = this.mSpreadsheetDocument.WorkbookPart.GetPartsOfType<WorkbookStylesPart>().FirstOrDefault<WorkbookStylesPart>();
			if (workbookStylesPart != null)
			{
				// The first font in the stylesheet is taken as the font whose digits set the
				// column width unit.
				DocumentFormat.OpenXml.Spreadsheet.Font font = workbookStylesPart.Stylesheet.Fonts.Elements().OfType<DocumentFormat.OpenXml.Spreadsheet.Font>().First<DocumentFormat.OpenXml.Spreadsheet.Font>();
				if (font != null)
				{
					string family = font.FontName.Val;
					double emSize = font.FontSize.Val;
					Graphics graphics = Graphics.FromHwnd(Process.GetCurrentProcess().MainWindowHandle);
					try
					{
						System.Drawing.Font digitFont = new System.Drawing.Font(family, (float)emSize);
						// Reset to 0 so the loop below keeps the widest of the digits 0 to 9
						// rather than the fallback.
						this.mMaxDigitWidth = 0;
						int digitCount = 10;
						for (int i = 0; i < digitCount; i++)
						{
							Size size = TextRenderer.MeasureText(graphics, i.ToString(), digitFont, new Size(int.MaxValue, int.MaxValue), TextFormatFlags.NoPadding | TextFormatFlags.NoClipping);
							int digitWidth = size.Width;
							// Widths are normalized to 96 DPI, so 9 pixels measured at 120 DPI
							// become (int)(9 * 96 / 120) = 7.
							if (graphics.DpiX != 96f)
							{
								digitWidth = (int)((double)digitWidth * 96.0 / (double)graphics.DpiX);
							}
							if (digitWidth > this.mMaxDigitWidth)
							{
								this.mMaxDigitWidth = digitWidth;
							}
						}
					}
					finally
					{
						if (graphics != null)
						{
							graphics.Dispose();
						}
					}
				}
			}
		}
		/// <summary>
		/// Opens the file for editing and works only on the first sheet. Digit measuring comes
		/// after the open because it reads the document's styles.
		/// </summary>
		private void xlsInit()
		{
			this.mSpreadsheetDocument = SpreadsheetDocument.Open(this.mFileName, true);
			this.mCurReportSheet = this.mSpreadsheetDocument.WorkbookPart.Workbook.Sheets.Elements<Sheet>().First<Sheet>();
			this.mCurReportWsp = (WorksheetPart)this.mSpreadsheetDocument.WorkbookPart.GetPartById(this.mCurReportSheet.Id);
			this.mCurReportMerges = null;
			this.xlsAdjustColumnWidths();
			this.mCurReportNumber = 0;
		}
		private void xlsFlush()
		{
			this.Close();
			GC.Collect();
		}
		/// <summary>
		/// Returns null when the reference cannot be split. Otherwise it takes the row with that
		/// index, or inserts a new row before the first row with a larger index; with no such row,
		/// InsertBefore with a null reference appends the row at the end.
		/// </summary>
		private Cell xlsGetCell(string celname)
		{
			string column = default(string);
			int rowIndex = default(int);
			bool flag = !ExcelReportWriter.SplitCellReference(celname, out column, out rowIndex);
			Cell result;
			if (flag)
			{
				result = null;
			}
			else
			{
				SheetData sheetData = this.mCurReportWsp.Worksheet.GetFirstChild<SheetData>();
				Row row = sheetData.Elements<Row>().FirstOrDefault((Row r) => r.RowIndex.Value == rowIndex);
				if (row == null)
				{
					Row row2 = null;
					foreach (Row row3 in sheetData.Elements<Row>())
					{
						if (row3.RowIndex.Value > rowIndex)
						{
							row2 = row3;
							break;
						}
					}
					row = new Row
					{
						RowIndex = (uint)rowIndex
					};
					sheetData.InsertBefore(row, row2);
				}
				Cell cell = null;
				foreach (Cell cell2 in row.Elements<Cell>())
				{
					// References are compared as text, ignoring case, to find the first cell that
					// sorts after the requested one.
					if (string.Compare(cell2.CellReference.Value, celname, true) > 0)
					{
						cell = cell2;
						break;
					}
				}
				// A new cell is inserted each time, placed before that cell, or at the end of the
				// row when none sorts after it.
				Cell cell3 = new Cell();
				cell3.CellReference = celname;
				Cell cell4 = cell3;
				row.InsertBefore(cell4, cell);
				result = cell4;
			}
			return result;
		}
		/// <summary>
		/// Row-reusing variant for callers that write many cells. It looks up the row only when the
		/// column part is empty or no row is held yet. Otherwise the cell goes into lastr, and
		/// lastr is updated through ref so the next call can continue in the same row.
		/// </summary>
		private Cell xlsGetCell(ref Row lastr, string coords)
		{
			string column = default(string);
			int rowIndex = default(int);
			bool flag = !ExcelReportWriter.SplitCellReference(coords, out column, out rowIndex);
			Cell result;
			if (flag)
			{
				result = null;
			}
			else
			{
				SheetData firstChild = this.mCurReportWsp.Worksheet.GetFirstChild<SheetData>();
				if (column == "" || lastr == null)
				{
					lastr = this.xlsGetOrAddRow(firstChild, lastr, rowIndex);
				}
				Cell cell = null;
				foreach (Cell cell2 in lastr.Elements<Cell>())
				{
					if (string.Compare(cell2.CellReference.Value, coords, true) > 0)
					{
						cell = cell2;
						break;
					}
				}
				Cell cell3 = new Cell();
				cell3.CellReference = coords;
				Cell cell4 = cell3;
				lastr.InsertBefore(cell4, cell);
				result = cell4;
			}
			return result;
		}
		/// <summary>
		/// Always creates a new row. With prevr it is placed straight after prevr; without it,
		/// before the first row whose index exceeds nreq, or appended when there is none.
		/// </summary>
		private Row xlsGetOrAddRow(SheetData sheetData, Row prevr, int nreq)
		{
			Row row = new Row
			{
				RowIndex = (uint)nreq
			};
			bool flag = prevr != null;
			Row result;
			if (flag)
			{
				sheetData.InsertAfter(row, prevr);
				result = row;
			}
			else
			{
				foreach (Row row2 in sheetData.Elements<Row>())
				{
					if (row2.RowIndex.Value > nreq)
					{
						prevr = row2;
						break;
					}
				}
				sheetData.InsertBefore(row, prevr);
				result = row;
			}
			return result;
		}
		/// <summary>
		/// Adds the heights of rows 1 to r2. A row that is absent or has no height uses the sheet's
		/// default, which is 0 when the sheet sets none. Example: with a default of 15, r1 = 3 and
		/// r2 = 4 give resy = 30 (rows 1 and 2) and resh = 30 (rows 3 and 4).
		/// </summary>
		private void xlsMa(int r1, int r2, out double resy, out double resh)
		{
			double defaultRowHeight = 0.0;
			if (this.mCurReportWsp.Worksheet.SheetFormatProperties.DefaultRowHeight != null)
			{
				defaultRowHeight = this.mCurReportWsp.Worksheet.SheetFormatProperties.DefaultRowHeight.Value;
			}
			IEnumerable<Row> source = this.mCurReportWsp.Worksheet.Descendants<Row>();
			double totalHeight = 0.0;
			double heightAbove = 0.0;
			int ridx = 1;
			while (ridx <= r2)
			{
				double rowHeight = defaultRowHeight;
				// Each row index is searched in the whole worksheet.
				Row row = source.Where((Row r) => r.RowIndex.Value == ridx).FirstOrDefault<Row>();
				if (row != null && row.Height != null)
				{
					rowHeight = row.Height.Value;
				}
				if (ridx < r1)
				{
					heightAbove += rowHeight;
				}
				totalHeight += rowHeight;
				ridx++;
			}
			resy = heightAbove;
			resh = totalHeight - heightAbove;
		}
		/// <summary>
		/// Column counterpart of xlsMa. A column's width comes from the first Column element whose
		/// Min..Max range covers it. Unlike xlsMa, the results are converted to pixels through
		/// xlsWidthToPixels using the measured digit width.
		/// </summary>
		private void xlsMx(int c1, int c2, out double resx, out double resw)
		{
			// without a default column width a column is the base width (8 digits) and its padding of 5 pixels
			double defaultColumnWidth = (this.mCurReportWsp.Worksheet.SheetFormatProperties.BaseColumnWidth?.Value ?? 8U) + 5.0 / this.mMaxDigitWidth;
			if (this.mCurReportWsp.Worksheet.SheetFormatProperties.DefaultColumnWidth != null)
			{
				defaultColumnWidth = this.mCurReportWsp.Worksheet.SheetFormatProperties.DefaultColumnWidth.Value;
			}
			DocumentFormat.OpenXml.Spreadsheet.Columns firstChild = this.mCurReportWsp.Worksheet.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.Columns>();
			double totalWidth = 0.0;
			double widthBefore = 0.0;
			int cidx = 1;
			while (cidx <= c2)
			{
				double columnWidth = defaultColumnWidth;
				DocumentFormat.OpenXml.Spreadsheet.Column column = firstChild.Elements<DocumentFormat.OpenXml.Spreadsheet.Column>().Where((DocumentFormat.OpenXml.Spreadsheet.Column c) => c.Min.Value <= cidx && c.Max.Value >= cidx).FirstOrDefault<DocumentFormat.OpenXml.Spreadsheet.Column>();
				if (column != null)
				{
					columnWidth = column.Width.Value;
				}
				if (cidx < c1)
				{
					widthBefore += columnWidth;
				}
				totalWidth += columnWidth;
				cidx++;
			}
			resx = ExcelReportWriter.xlsWidthToPixels(widthBefore, this.mMaxDigitWidth);
			resw = ExcelReportWriter.xlsWidthToPixels(totalWidth - widthBefore, this.mMaxDigitWidth);
		}
		/// <summary>
		/// Walks down from row 1, adding heights until y falls inside a row, then returns that row
		/// and y's offset from its top. Example: with a default height of 15 and y = 20, row 1 ends
		/// at 15, so r = 2 and ry = 5.
		/// </summary>
		private void xlsCoordToPixel(double y, out int r, out double ry)
		{
			r = 1;
			ry = 0.0;
			double defaultRowHeight = 0.0;
			if (this.mCurReportWsp.Worksheet.SheetFormatProperties.DefaultRowHeight != null)
			{
				defaultRowHeight = this.mCurReportWsp.Worksheet.SheetFormatProperties.DefaultRowHeight.Value;
			}
			IEnumerable<Row> source = this.mCurReportWsp.Worksheet.Descendants<Row>();
			double top = 0.0;
			int ridx = 1;
			for (;;)
			{
				double rowHeight = defaultRowHeight;
				Row row = source.Where((Row r2) => r2.RowIndex.Value == ridx).FirstOrDefault<Row>();
				if (row != null && row.Height != null)
				{
					rowHeight = row.Height.Value;
				}
				if (y < top + rowHeight)
				{
					r = ridx;
					ry = y - top;
					return;
				}
				top += rowHeight;
				ridx++;
			}
		}
		/// <summary>
		/// Same walk across columns, but here x is compared with the pixel positions of the
		/// accumulated widths. rx is the pixel offset from the found column's left edge.
		/// </summary>
		private void xlsCoordToCell(double x, out int c, out double rx)
		{
			c = 1;
			rx = 0.0;
			// without a default column width a column is the base width (8 digits) and its padding of 5 pixels
			double defaultColumnWidth = (this.mCurReportWsp.Worksheet.SheetFormatProperties.BaseColumnWidth?.Value ?? 8U) + 5.0 / this.mMaxDigitWidth;
			if (this.mCurReportWsp.Worksheet.SheetFormatProperties.DefaultColumnWidth != null)
			{
				defaultColumnWidth = this.mCurReportWsp.Worksheet.SheetFormatProperties.DefaultColumnWidth.Value;
			}
			DocumentFormat.OpenXml.Spreadsheet.Columns firstChild = this.mCurReportWsp.Worksheet.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.Columns>();
			double left = 0.0;
			int cidx = 1;
			for (;;)
			{
				double columnWidth = defaultColumnWidth;
				DocumentFormat.OpenXml.Spreadsheet.Column column = firstChild.Elements<DocumentFormat.OpenXml.Spreadsheet.Column>().Where((DocumentFormat.OpenXml.Spreadsheet.Column c2) => c2.Min.Value <= cidx && c2.Max.Value >= cidx).FirstOrDefault<DocumentFormat.OpenXml.Spreadsheet.Column>();
				if (column != null)
				{
					columnWidth = column.Width.Value;
				}
				if (x < ExcelReportWriter.xlsWidthToPixels(left + columnWidth, this.mMaxDigitWidth))
				{
					c = cidx;
					rx = x - ExcelReportWriter.xlsWidthToPixels(left, this.mMaxDigitWidth);
					return;
				}
				left += columnWidth;
				cidx++;
			}
		}
	}
}
