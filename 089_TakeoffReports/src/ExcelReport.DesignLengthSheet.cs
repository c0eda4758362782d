/*
 * Builds one Excel worksheet listing design length quantities through Excel interop, as part of
 * the partial ExcelReport class. The method writes a merged title row, a bold column header row
 * and a shaded heading row. It then writes one row per sorted detail item and, when totals are
 * enabled, a merged totals title followed by one row per total item. Each data row splits
 * displayed length and price strings with SplitDisplayedQuantity, putting the number and its unit
 * in neighbouring columns. A single row counter is incremented before every write, so the sections
 * stack with no gaps.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Brimeto.Sdk;
using Brimeto.Sdk.Construction.Quantities;
using Brimeto.Sdk.Core;
using Brimeto.Vce.UI.ConstructionReports;
using Brimeto.Vce.ViewModel;
using ColorTranslator = System.Drawing.ColorTranslator;
using Font = Microsoft.Office.Interop.Excel.Font;

namespace Takeoff.Reports
{
	public partial class ExcelReport
	{
		/// <summary>
		/// The result is a sheet count: 0 when there are no design length rows, 1 when the sheet
		/// was filled.
		/// </summary>
		private int WriteDesignLengthSheet(Microsoft.Office.Interop.Excel.Workbook workbook, int sheetIndex)
		{
			// An empty table returns before any worksheet is fetched, named or formatted.
			if (m_Quantities.DesignLengthQuantities.Count <= 0)
			{
				return 0;
			}
			_Worksheet worksheet = GetWorksheet(workbook, sheetIndex);
			// Excel rejects sheet names that are too long or that hold certain characters, so the
			// localized title goes through SafeSheetName before it is assigned.
			worksheet.Name = SafeSheetName(AssemblyContext.GetResourceString("ConstructionReportsFlat_ReportLayout_DistancesTitle", true));
			worksheet.Tab.Color = ColorTranslator.ToOle(System.Drawing.Color.FromArgb(0, 217, 241));
			// Row 1 is the report title, merged across A to O, the same width that later rows use;
			// its bottom border separates it from the header row.
			int row = 1;
			string rowText = row.ToString();
			Range range = worksheet.Range["A" + rowText, "O" + rowText];
			range.Merge();
			range.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlThin;
			// After the merge, formatting and text go to A, the top-left cell, which is the cell
			// that holds a merged area's value.
			range = worksheet.Range["A" + rowText];
			Microsoft.Office.Interop.Excel.Font font = range.Font;
			// The size is raised one point above the cell's current font size rather than set to a
			// fixed value.
			font.Size += 1;
			range.Font.Bold = true;
			range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
			WriteResourceText(range, "ConstructionReportsFlat_ReportLayout_Title");
			// Row 2 holds the column headers. E heads the length number and unit in E and F, G
			// heads the slope length in G and H, K heads the unit price, and O heads the price.
			row++;
			rowText = row.ToString();
			range = worksheet.Range["A" + rowText];
			range.Font.Bold = true;
			WriteResourceText(range, "ConstructionReportsFlat_ReportLayout_MaterialCategory");
			range = worksheet.Range["B" + rowText];
			range.Font.Bold = true;
			WriteResourceText(range, "ConstructionReportsFlat_ReportLayout_AreaOfInterest");
			range = worksheet.Range["C" + rowText];
			range.Font.Bold = true;
			WriteResourceText(range, "ConstructionReportsFlat_ReportLayout_MaterialOrImprovement");
			range = worksheet.Range["D" + rowText];
			range.Font.Bold = true;
			WriteResourceText(range, "ConstructionReportsFlat_ReportLayout_LayerCategory");
			range = worksheet.Range["E" + rowText];
			range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
			range.Font.Bold = true;
			WriteResourceText(range, "ConstructionReportsFlat_ReportLayout_Length");
			range = worksheet.Range["G" + rowText];
			range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
			range.Font.Bold = true;
			WriteResourceText(range, "ConstructionReportsFlat_ReportLayout_SlopeLength");
			range = worksheet.Range["K" + rowText];
			range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
			range.Font.Bold = true;
			WriteResourceText(range, "ConstructionReportsFlat_ReportLayout_UnitPrice");
			range = worksheet.Range["O" + rowText];
			range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
			range.Font.Bold = true;
			WriteResourceText(range, "ConstructionReportsFlat_ReportLayout_Price");
			range = worksheet.Range["A" + rowText, "O" + rowText];
			range.Borders[XlBordersIndex.xlEdgeTop].Weight = XlBorderWeight.xlThin;
			// Row 3 is a second heading row, shaded with m_HeadingColor in C, I, K and O.
			row++;
			rowText = row.ToString();
			range = worksheet.Range["C" + rowText];
			range.Font.Bold = true;
			range.Interior.Color = m_HeadingColor;
			WriteResourceText(range, "ConstructionReportsFlat_ReportLayout_Date");
			range = worksheet.Range["I" + rowText];
			range.Font.Bold = true;
			range.Interior.Color = m_HeadingColor;
			range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
			WriteResourceText(range, "ConstructionReportsFlat_ReportLayout_Person");
			range = worksheet.Range["K" + rowText];
			range.Font.Bold = true;
			range.Interior.Color = m_HeadingColor;
			range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
			WriteResourceText(range, "ConstructionReportsFlat_ReportLayout_Project");
			range = worksheet.Range["O" + rowText];
			range.Font.Bold = true;
			range.Interior.Color = m_HeadingColor;
			range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
			WriteResourceText(range, "ConstructionReportsFlat_ReportLayout_Description");
			// Declared outside the loop because it is an out argument. SplitDisplayedQuantity
			// overwrites it on each row before it is extended for column L.
			string priceUnitText = null;
			// Rows are written in the order SortRows returns, not in the table's own order.
			foreach (QuantitiesDataSet.DesignLengthQuantitiesRow item in SortRows(m_Quantities.DesignLengthQuantities))
			{
				row++;
				rowText = row.ToString();
				range = worksheet.Range["A" + rowText];
				WriteValue(range, item.UserCategory, null);
				range = worksheet.Range["B" + rowText];
				WriteValue(range, item.AOI, null);
				range = worksheet.Range["C" + rowText];
				// Column C shows Material for material rows and Improvement for all other rows.
				if (item.IsMaterial)
				{
					WriteValue(range, item.Material, null);
				}
				else
				{
					WriteValue(range, item.Improvement, null);
				}
				range = worksheet.Range["D" + rowText];
				WriteValue(range, item.LayerCategory, null);
				// The trimmed display length goes either to the slope columns or to the plain
				// length columns, depending on SlopeLengthFlag. For example, a row with the flag
				// set gets the number in G and the unit in H, while E and F receive empty strings;
				// without the flag, G and H receive empty strings.
				string length = TrimDisplay(item.DisplayLength);
				string slopeLength = "";
				string lengthUnit = "";
				string slopeLengthUnit = "";
				string localizedLength;
				string unitOfMeasurement;
				if (item.SlopeLengthFlag)
				{
					slopeLength = SplitDisplayedQuantity(length, out slopeLengthUnit, out localizedLength, out unitOfMeasurement);
					length = "";
				}
				else
				{
					length = SplitDisplayedQuantity(length, out lengthUnit, out localizedLength, out unitOfMeasurement);
				}
				// Only non-material rows get length cells; material rows leave E to H untouched.
				if (!item.IsMaterial)
				{
					range = worksheet.Range["E" + rowText];
					WriteDisplayedLength(range, length, 7.0);
					range = worksheet.Range["F" + rowText];
					range.HorizontalAlignment = XlHAlign.xlHAlignRight;
					WriteValue(range, lengthUnit, null);
					range = worksheet.Range["G" + rowText];
					range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
					WriteDisplayedLength(range, slopeLength, 7.0);
					range = worksheet.Range["H" + rowText];
					range.HorizontalAlignment = XlHAlign.xlHAlignRight;
					WriteValue(range, slopeLengthUnit, null);
				}
				range = worksheet.Range["I" + rowText];
				// The unit price is split the same way: the number goes to K, and its unit text
				// goes into priceUnitText. localizedLength and unitOfMeasurement are replaced with
				// the parts taken from the price string.
				string unitPrice = SplitDisplayedQuantity(item.UnitPrice, out priceUnitText, out localizedLength, out unitOfMeasurement);
				range.WrapText = false;
				WriteValue(range, unitOfMeasurement, null);
				range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
				WriteValue(range, localizedLength, null);
				range = worksheet.Range["J" + rowText];
				range.HorizontalAlignment = XlHAlign.xlHAlignRight;
				// Column L gets the price unit text joined to the localized text and the unit of
				// measurement, with no separator between them.
				priceUnitText = priceUnitText + "" + localizedLength + "" + unitOfMeasurement;
				range = worksheet.Range["K" + rowText];
				range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
				WriteValue(range, unitPrice, null);
				range = worksheet.Range["L" + rowText];
				range.HorizontalAlignment = XlHAlign.xlHAlignRight;
				WriteValue(range, priceUnitText, null);
				range = worksheet.Range["O" + rowText];
				// The "C" format renders the price in the current culture's currency format.
				WriteValue(range, item.Price.ToString("C"), null);
				// Material rows are shaded across the full A to O width with the heading color.
				if (item.IsMaterial)
				{
					range = worksheet.Range["A" + rowText, "O" + rowText];
					Interior interior = range.Interior;
					object right;
					range.Interior.Color = (right = m_HeadingColor);
					interior.Color = right;
				}
			}
			// The totals section is written only when GetShowTotals returns true for the detail
			// table.
			if (TakeoffReport.GetShowTotals(m_Quantities.DesignLengthQuantities))
			{
				row++;
				rowText = row.ToString();
				// The totals title row is merged across A to O like row 1, framed, filled with
				// m_FillColor and written through cell A.
				range = worksheet.Range["A" + rowText, "O" + rowText];
				range.Merge();
				DrawThinFrame(range);
				range = worksheet.Range["A" + rowText];
				Microsoft.Office.Interop.Excel.Font totalsFont = range.Font;
				totalsFont.Size += 1;
				range.Font.Bold = true;
				range.Interior.Color = m_FillColor;
				range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
				WriteResourceText(range, "ConstructionReportsFlat_ReportLayout_TotalsTitle");
				SortRows(m_Quantities.TotalDesignLengthQuantities);
				// Total rows follow the same column layout as detail rows, except that column B
				// (area of interest) stays empty.
				foreach (QuantitiesDataSet.TotalDesignLengthQuantitiesRow totalDesignLengthQuantity in m_Quantities.TotalDesignLengthQuantities)
				{
					row++;
					rowText = row.ToString();
					range = worksheet.Range["A" + rowText];
					WriteValue(range, totalDesignLengthQuantity.UserCategory, null);
					range = worksheet.Range["C" + rowText];
					if (totalDesignLengthQuantity.IsMaterial)
					{
						WriteValue(range, totalDesignLengthQuantity.Material, null);
					}
					else
					{
						WriteValue(range, totalDesignLengthQuantity.Improvement, null);
					}
					range = worksheet.Range["D" + rowText];
					WriteValue(range, totalDesignLengthQuantity.LayerCategory, null);
					string length = TrimDisplay(totalDesignLengthQuantity.DisplayLength);
					string slopeLength = "";
					string lengthUnit = "";
					string slopeLengthUnit = "";
					string localized;
					string unitOfMeasurement;
					if (totalDesignLengthQuantity.SlopeLengthFlag)
					{
						slopeLength = SplitDisplayedQuantity(length, out slopeLengthUnit, out localized, out unitOfMeasurement);
						length = "";
					}
					else
					{
						length = SplitDisplayedQuantity(length, out lengthUnit, out localized, out unitOfMeasurement);
					}
					if (!totalDesignLengthQuantity.IsMaterial)
					{
						range = worksheet.Range["E" + rowText];
						WriteDisplayedLength(range, length, 7.0);
						range = worksheet.Range["F" + rowText];
						range.HorizontalAlignment = XlHAlign.xlHAlignRight;
						WriteValue(range, lengthUnit, null);
						range = worksheet.Range["G" + rowText];
						range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
						WriteDisplayedLength(range, slopeLength, 7.0);
						range = worksheet.Range["H" + rowText];
						range.HorizontalAlignment = XlHAlign.xlHAlignRight;
						WriteValue(range, slopeLengthUnit, null);
					}
					range = worksheet.Range["I" + rowText];
					range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
					WriteValue(range, localized, null);
					range = worksheet.Range["J" + rowText];
					range.HorizontalAlignment = XlHAlign.xlHAlignRight;
					range.WrapText = false;
					WriteValue(range, unitOfMeasurement, null);
					string unitPrice = SplitDisplayedQuantity(totalDesignLengthQuantity.UnitPrice, out string totalPriceUnitText, out localized, out unitOfMeasurement);
					totalPriceUnitText = totalPriceUnitText + "" + localized + "" + unitOfMeasurement;
					range = worksheet.Range["K" + rowText];
					range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
					WriteValue(range, unitPrice, null);
					range = worksheet.Range["L" + rowText];
					range.HorizontalAlignment = XlHAlign.xlHAlignRight;
					WriteValue(range, totalPriceUnitText, null);
					range = worksheet.Range["O" + rowText];
					WriteValue(range, totalDesignLengthQuantity.Price.ToString("C"), null);
					if (totalDesignLengthQuantity.IsMaterial)
					{
						range = worksheet.Range["A" + rowText, "O" + rowText];
						Interior interior2 = range.Interior;
						object right2;
						range.Interior.Color = (right2 = m_HeadingColor);
						interior2.Color = right2;
					}
				}
			}
			// After the +2, the ranges reach row + 1, three rows past the last row written. For
			// example, if the last written row is 10, row becomes 12 and the ranges end at row 13.
			row += 2;
			// Indent and autofit act on entire columns: A to D are indented, and A is sized to its
			// content.
			worksheet.Range["A1", "D" + (row + 1)].EntireColumn.IndentLevel = 1;
			worksheet.Range["A1", "A" + (row + 1)].EntireColumn.AutoFit();
			// These merges use fixed cell addresses, independent of the row counter.
			range = worksheet.Range["D12", "E12"];
			range.Merge();
			range = worksheet.Range["F11", "G11"];
			range.Merge();
			range = worksheet.Range["H2", "I2"];
			range.Merge();
			range = worksheet.Range["H5", "I5"];
			range.Merge();
			range = worksheet.Range["H4", "I4"];
			range.Merge();
			// Splitting below row 3 and then freezing panes keeps the title and both heading rows
			// visible while scrolling.
			m_Application.ActiveWindow.SplitRow = 3;
			m_Application.ActiveWindow.View = XlWindowView.xlNormalView;
			// An exception from setting FreezePanes is swallowed, so the sheet is still counted as
			// written.
			try
			{
				m_Application.ActiveWindow.FreezePanes = true;
			}
			catch
			{
			}
			return 1;
		}
	}
}
