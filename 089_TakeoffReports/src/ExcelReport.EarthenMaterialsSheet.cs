/*
 * Lays out Excel worksheets for the earthen-materials quantities and adds a three-row color key to
 * a sheet. Each sheet builder names and tints the tab, then passes a title and
 * m_Quantities.EarthenMaterials to a table writer. WriteMaterialTable writes the title, a heading
 * band, five bold column captions and one worksheet row per DataRow. It then adds filter
 * drop-downs, freezes the top rows and autofits the columns. AddColorLegend sets swatches from
 * m_CutColor, m_HaulColor and m_FillColor, which the class holds.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Data;
using System.Drawing;

namespace Takeoff.Reports
{
	public partial class ExcelReport
	{
		private void WriteMaterialTable(Worksheet sheet, string title, DataTable table)
		{
			Range range = sheet.Range[global::d.l("", 61640), global::d.l("", 58796)];
			range.Merge(Type.Missing);
			range.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlThin;
			range = sheet.Range[global::d.l("", 61640), Type.Missing];
			range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
			range.Font.Bold = true;
			// Size is raised relative to the cell's current font size, so the title ends up two
			// points larger than the sheet's base font.
			range.Font.Size += 2;
			WriteValue(range, title, null);

			range = sheet.Range[global::d.l("", 63559), global::d.l("", 59499)];
			range.Merge(Type.Missing);
			range = sheet.Range[global::d.l("", 63559), Type.Missing];
			range.Font.Size += 1;
			range.Font.Bold = true;
			range.Interior.Color = m_HeadingColor;
			range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
			WriteResourceText(range, global::d.l("", 58685));

			range = sheet.Range[global::d.l("", 58613), Type.Missing];
			range.Font.Bold = true;
			WriteResourceText(range, global::d.l("", 58084));
			range = sheet.Range[global::d.l("", 62935), Type.Missing];
			range.Font.Bold = true;
			WriteResourceText(range, global::d.l("", 59493));
			range = sheet.Range[global::d.l("", 61916), Type.Missing];
			range.Font.Bold = true;
			WriteResourceText(range, global::d.l("", 57795));
			range = sheet.Range[global::d.l("", 62833), Type.Missing];
			range.Font.Bold = true;
			WriteResourceText(range, global::d.l("", 60690));
			range = sheet.Range[global::d.l("", 58071), Type.Missing];
			range.Font.Bold = true;
			WriteResourceText(range, global::d.l("", 59965));

			// Data starts at row 4, so the title, heading and captions above it stay in the three
			// rows that SplitRow later freezes.
			int row = 4;
			foreach (DataRow dataRow in table.Rows)
			{
				string rowText = row.ToString();
				// Each cell address is a column prefix plus the current row number; for the third
				// DataRow, row is 6, so every prefix is joined with "6".
				range = sheet.Range[global::d.l("", 61061) + rowText, Type.Missing];
				WriteValue(range, dataRow[global::d.l("", 59586)], null);
				range = sheet.Range[global::d.l("", 59602) + rowText, Type.Missing];
				WriteValue(range, dataRow[global::d.l("", 58814)], null);
				range = sheet.Range[global::d.l("", 57456) + rowText, Type.Missing];
				WriteValue(range, dataRow[global::d.l("", 58511)], null);
				range = sheet.Range[global::d.l("", 59315) + rowText, Type.Missing];
				WriteValue(range, dataRow[global::d.l("", 58339)], null);
				range = sheet.Range[global::d.l("", 59973) + rowText, Type.Missing];
				WriteValue(range, dataRow[global::d.l("", 63489)], null);
				row++;
			}

			range = sheet.Range[global::d.l("", 58613), global::d.l("", 58071)];
			// Field 1 with no criteria and a visible drop-down only adds filter arrows to the
			// caption cells; no rows are hidden.
			range.AutoFilter(1, Type.Missing, XlAutoFilterOperator.xlAnd, Type.Missing, true);
			m_Application.ActiveWindow.SplitRow = 3;
			m_Application.ActiveWindow.View = XlWindowView.xlNormalView;
			try
			{
				// Any exception from freezing panes is caught and ignored, so the sheet is still
				// finished, just without frozen panes.
				m_Application.ActiveWindow.FreezePanes = true;
			}
			catch
			{
			}
			sheet.Range[global::d.l("", 58613), global::d.l("", 58071)].IndentLevel = 1;
			// After the loop, row is one past the last data row, so with two data rows (4 and 5)
			// row is 6 and the range reaches row 7. EntireColumn widens this to whole columns, so
			// only the column span matters.
			sheet.Range[global::d.l("", 58613), global::d.l("", 59602) + (row + 1)].EntireColumn.IndentLevel = 1;
			sheet.Range[global::d.l("", 58613), global::d.l("", 59973) + (row + 1)].EntireColumn.AutoFit();
		}

		private void BuildEarthenMaterialsSheet(Worksheet sheet)
		{
			// The same resource text is used twice: once passed through SafeSheetName for the tab
			// name, and once unchanged as the title cell text.
			sheet.Name = SafeSheetName(AssemblyContext.GetResourceString(global::d.l("", 62969), true));
			// ColorTranslator.ToOle turns the RGB color into the OLE integer that Excel's
			// Tab.Color expects.
			sheet.Tab.Color = ColorTranslator.ToOle(Color.FromArgb(95, 155, 255));
			string title = AssemblyContext.GetResourceString(global::d.l("", 62969), true);
			WriteEarthenMaterialsTable(sheet, title, m_Quantities.EarthenMaterials);
		}

		private void BuildEarthenMaterialsTableSheet(Worksheet sheet)
		{
			sheet.Name = SafeSheetName(AssemblyContext.GetResourceString(global::d.l("", 57970), true));
			sheet.Tab.Color = ColorTranslator.ToOle(Color.FromArgb(95, 155, 255));
			string title = AssemblyContext.GetResourceString(global::d.l("", 57970), true);
			WriteMaterialTable(sheet, title, m_Quantities.EarthenMaterials);
		}

		private void AddColorLegend(Worksheet sheet, long row, char column)
		{
			string rowText = row.ToString();
			string labelStart = column.ToString();
			column = (char)(column + 1);
			string labelEnd = column.ToString();
			column = (char)(column + 1);
			string swatch = column.ToString();

			Range range = sheet.Range[labelStart + rowText, labelEnd + rowText];
			range.Merge(Type.Missing);
			range = sheet.Range[labelStart + rowText, Type.Missing];
			range.HorizontalAlignment = XlHAlign.xlHAlignRight;
			WriteResourceText(range, global::d.l("", 58138));
			range = sheet.Range[swatch + rowText, Type.Missing];
			range.Interior.Color = m_CutColor;
			DrawThinFrame(range);
			// Each legend entry takes one row, so the three entries fill row, row+1 and row+2.
			row++;

			rowText = row.ToString();
			range = sheet.Range[labelStart + rowText, labelEnd + rowText];
			range.Merge(Type.Missing);
			range = sheet.Range[labelStart + rowText, Type.Missing];
			range.HorizontalAlignment = XlHAlign.xlHAlignRight;
			WriteResourceText(range, global::d.l("", 60026));
			range = sheet.Range[swatch + rowText, Type.Missing];
			range.Interior.Color = m_HaulColor;
			DrawThinFrame(range);
			row++;

			rowText = row.ToString();
			range = sheet.Range[labelStart + rowText, labelEnd + rowText];
			range.Merge(Type.Missing);
			range = sheet.Range[labelStart + rowText, Type.Missing];
			range.HorizontalAlignment = XlHAlign.xlHAlignRight;
			WriteResourceText(range, global::d.l("", 58477));
			range = sheet.Range[swatch + rowText, Type.Missing];
			range.Interior.Color = m_FillColor;
			DrawThinFrame(range);
		}
	}
}
