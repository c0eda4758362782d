/*
 * Builds one Excel worksheet that lists design-area quantities: a merged title row, two header
 * rows, one row per design-area quantity and, optionally, a totals block. Cells are addressed by
 * column letter plus a running row counter, so each new line of output increments that counter
 * before writing. Quantity strings are split by SplitQuantity into a numeric part and up to three
 * unit words, which are spread across value and unit column pairs. A list of improvement names
 * gathered from the detail rows tells the totals section which area columns to use. After writing,
 * columns are autofitted and the panes are frozen below the headers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel; 
using System.Threading.Tasks;
using System.Drawing;
using Microsoft.Office.Interop.Excel;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Units;
using Brimeto.Sdk.Construction.QuantitiesMonitoring;


namespace Takeoff.Reports
{
	public partial class ExcelReport
	{
		/// <summary>
		/// designAreaNo is passed only to AddNewWorksheet; the sheet name comes from a resource
		/// string run through GetCorrectedWorksheetName, not from that number.
		/// </summary>
		private int GenerateDesignAreaWorksheet(Excel.Workbook workbook, int designAreaNo)
		{
			// An empty table returns 0 before any worksheet is created, so the workbook is left
			// unchanged; otherwise the method returns 1.
			if (this.Quantities.DesignAreaQuantities.Count <= 0)
			{
				return 0;
			}

			Excel.Worksheet worksheet = this.AddNewWorksheet(workbook, designAreaNo);
			worksheet.Name = this.GetCorrectedWorksheetName(AssemblyContext.GetResourceString("DesignAreaWorksheetName", true));
			// Excel expects an OLE color integer, so the RGB(0,176,80) green is converted with
			// ColorTranslator.ToOle.
			worksheet.Tab.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(0, 176, 80));
			int row = 1;
			string rowText = row.ToString();
			// Row 1 spans A to P as one merged title cell with a thin bottom border; the text is
			// written into A because a merged range shows its top-left cell.
			Excel.Range range = worksheet.Range["A" + rowText, "P" + rowText];
			range.Merge(Type.Missing);
			range.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;
			range = worksheet.Range["A" + rowText];
			Excel.Font font = range.Font;

			// The title font is one point larger than whatever size the cell already has.
			font.Size += 1;
			range.Font.Bold = true;
			range.HorizontalAlignment = XlHAlign.xlHAlignRight;
			this.WriteResource(range, "DesignAreaColumnHeader");
			row++;
			rowText = row.ToString();
			range = worksheet.Range["A" + rowText];

			range.Font.Bold = true;
			this.WriteResource(range, "RegionName");
			range = worksheet.Range["B" + rowText];

			range.Font.Bold = true;
			this.WriteResource(range, "ReportHeader1");
			range = worksheet.Range["C" + rowText];

			range.Font.Bold = true;
			this.WriteResource(range, "ReportHeader2");
			range = worksheet.Range["D" + rowText];

			range.Font.Bold = true;
			this.WriteResource(range, "LayerHeaderColumnName");
			range = worksheet.Range["E" + rowText];

			range.Font.Bold = true;
			range.HorizontalAlignment = XlHAlign.xlHAlignRight;
			this.WriteResource(range, "AreaUnits");
			range = worksheet.Range["G" + rowText];

			range.Font.Bold = true;
			range.HorizontalAlignment = XlHAlign.xlHAlignRight;
			this.WriteResource(range, "ReportHeader3");
			range = worksheet.Range["N" + rowText];

			range.Font.Bold = true;
			range.HorizontalAlignment = XlHAlign.xlHAlignRight;
			this.WriteResource(range, "UnitOfManagement");
			range = worksheet.Range["P" + rowText];

			range.Font.Bold = true;
			range.HorizontalAlignment = XlHAlign.xlHAlignRight;
			this.WriteResource(range, "ProposalPrimeColumnHeader");
			range = worksheet.Range["A" + rowText, "P" + rowText];
			range.Borders[Excel.XlBordersIndex.xlEdgeTop].Weight = Excel.XlBorderWeight.xlThin;
			row++;
			rowText = row.ToString();
			// Row 3 is a second header band; only C, I, J, K, N and P get text and the header
			// background.
			range = worksheet.Range["C" + rowText];

			range.Font.Bold = true;
			range.Interior.Color = this.ReportHeaderBackgroundColor;
			this.WriteResource(range, "StringStatus");
			range = worksheet.Range["I" + rowText];

			range.Font.Bold = true;
			range.Interior.Color = this.ReportHeaderBackgroundColor;
			range.IndentLevel = 1;
			string text4 = AssemblyContext.GetResourceString("DesignGridUnitType", true);

			string text6 = "";
			foreach (QuantitiesDataSet.DesignAreaQuantitiesRow designAreaQuantitiesRow in this.Quantities.DesignAreaQuantities)
			{
				text6 = this.GetThicknessUnit(designAreaQuantitiesRow.DisplayThickness);
				if (text6.Length > 0)
				{
					break;
				}
			}

			if (text6.Length > 0)
			{
				text4 = string.Concat(text4, " (", text6, ")");
			}
			this.Write(range, text4, null);
			range = worksheet.Range["J" + rowText];
			range.Font.Bold = true;
			range.HorizontalAlignment = XlHAlign.xlHAlignRight;
			range.Interior.Color = this.ReportHeaderBackgroundColor;
			range.WrapText = false;
			this.WriteResource(range, "MaterialConsumed");
			range = worksheet.Range["K" + rowText];
			range.Font.Bold = true;
			range.HorizontalAlignment = XlHAlign.xlHAlignRight;
			range.Interior.Color = this.ReportHeaderBackgroundColor;
			range.WrapText = false;
			this.WriteResource(range, "ImprovementPlaced");
			range = worksheet.Range["N" + rowText];
			range.Font.Bold = true;
			range.HorizontalAlignment = XlHAlign.xlHAlignRight;
			range.Interior.Color = this.ReportHeaderBackgroundColor;
			this.WriteResource(range, "VolumeUnits");
			range = worksheet.Range["P" + rowText];
			range.Font.Bold = true;
			range.Interior.Color = this.ReportHeaderBackgroundColor;
			range.HorizontalAlignment = XlHAlign.xlHAlignRight;
			this.WriteResource(range, "AssignmentMode");
			// The range spans rows 2 and 3, so the bottom border is drawn only under row 3,
			// closing the header block.
			range = worksheet.Range["A" + (row - 1).ToString(), "P" + rowText];
			range.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;
			// Collects the Improvement names of non-material rows that have SurfaceAreaFlag set;
			// the Contains check keeps each name once. The totals section reads it later.
			List<string> list = new List<string>();

			string firstWord;
			string secondWord;
			string thirdWord;
			string areaColumn;
			string unitColumn;
			string unitPrice;
			// Detail rows are written in the order returned by OrderedDesignAreaQuantities, the
			// first one landing on row 4.
			foreach (QuantitiesDataSet.DesignAreaQuantitiesRow designAreaQuantitiesRow in this.OrderedDesignAreaQuantities(this.Quantities.DesignAreaQuantities))
			{
				row++;
				rowText = row.ToString();
				range = worksheet.Range["A" + rowText];
				this.Write(range, designAreaQuantitiesRow.UserCategory, null);
				range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
				range = worksheet.Range["B" + rowText];
				this.Write(range, designAreaQuantitiesRow.AOI, null);
				range = worksheet.Range["C" + rowText];
				if (designAreaQuantitiesRow.IsMaterial)
				{
					this.Write(range, designAreaQuantitiesRow.Material, null);
				}
				else
				{
					this.Write(range, designAreaQuantitiesRow.Improvement, null);
				}
				range = worksheet.Range["D" + rowText];
				this.Write(range, designAreaQuantitiesRow.LayerCategory, null);
				// The area goes into exactly one slot: text6 (columns G/H) when SurfaceAreaFlag is
				// set, otherwise text5 (columns E/F). The other slot stays "", so SplitQuantity is
				// also called on an empty string.
				string text5 = "";
				text6 = "";
				if (designAreaQuantitiesRow.SurfaceAreaFlag)
				{
					text6 = this.FormatArea(designAreaQuantitiesRow.DisplayArea);
					if (!designAreaQuantitiesRow.IsMaterial)
					{
						if (!list.Contains(designAreaQuantitiesRow.Improvement))
						{
							list.Add(designAreaQuantitiesRow.Improvement);
						}
					}
				}
				else
				{
					text5 = this.FormatArea(designAreaQuantitiesRow.DisplayArea);
				}
				// SplitQuantity returns the numeric part and outputs the unit words; for areas
				// only firstWord is used as the unit.
				text5 = this.SplitQuantity(text5, out firstWord, out secondWord, out thirdWord);
				range = worksheet.Range["E" + rowText];
				range.HorizontalAlignment = XlHAlign.xlHAlignRight;
				this.WriteArea(range, text5, ReportFormats.Get(7));
				range = worksheet.Range["F" + rowText];
				range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
				this.WriteUnit(range, firstWord, null);
				text6 = this.SplitQuantity(text6, out firstWord, out secondWord, out thirdWord);
				range = worksheet.Range["G" + rowText];
				range.HorizontalAlignment = XlHAlign.xlHAlignRight;
				this.WriteArea(range, text6, ReportFormats.Get(7));
				range = worksheet.Range["H" + rowText];
				range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
				this.WriteArea(range, firstWord, ReportFormats.Get(7));
				range = worksheet.Range["I" + rowText];
				this.WriteThickness(range, this.FormatThickness(designAreaQuantitiesRow.DisplayThickness));
				text4 = designAreaQuantitiesRow.DisplayVolume;
				// The volume uses all three words: the number goes in J, then the first, second
				// and third words in K, L and M.
				text4 = this.SplitQuantity(text4, out firstWord, out secondWord, out thirdWord);
				range = worksheet.Range["J" + rowText];
				range.HorizontalAlignment = XlHAlign.xlHAlignRight;
				this.WriteVolume(range, text4, ReportFormats.Get(7));
				range = worksheet.Range["K" + rowText];
				range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
				this.Write(range, firstWord, null);
				range = worksheet.Range["L" + rowText];
				range.HorizontalAlignment = XlHAlign.xlHAlignRight;
				this.Write(range, secondWord, null);
				range = worksheet.Range["M" + rowText];
				range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
				range.WrapText = false;
				this.Write(range, thirdWord, null);
				// The unit price number goes in N, and its three words are joined with "/" into O.
				// Words a, b and c give "a/b/c"; empty words still keep the slashes, so three
				// empty words give "//".
				text5 = this.SplitQuantity(designAreaQuantitiesRow.UnitPrice, out firstWord, out secondWord, out thirdWord);
				firstWord = firstWord + "/" + secondWord + "/" + thirdWord;
				range = worksheet.Range["N" + rowText];
				range.HorizontalAlignment = XlHAlign.xlHAlignRight;
				this.Write(range, text5, null);
				range = worksheet.Range["O" + rowText];
				range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
				this.Write(range, firstWord, null);
				range = worksheet.Range["P" + rowText];
				// The "C" format string renders Price in the current culture's currency format.
				this.Write(range, designAreaQuantitiesRow.Price.ToString("C"), null);

				// Material rows are shaded across A to P with the header background, which sets
				// them apart from improvement rows.
				if (designAreaQuantitiesRow.IsMaterial)
				{
					range = worksheet.Range["A" + rowText, "P" + rowText];
					Interior interior = range.Interior;
					Interior interior2 = range.Interior;
					object obj = this.ReportHeaderBackgroundColor;
					interior2.Color = obj;
					interior.Color = obj;
				}
			}
			// The totals block is written only when GetShowTotals allows it for the design-area
			// table; its first row is a merged "Totals" title styled like row 1 but on the
			// alternate background.
			if (TakeoffReport.GetShowTotals(this.Quantities.DesignAreaQuantities))
			{
				row++;
				rowText = row.ToString();
				range = worksheet.Range["A" + rowText, "P" + rowText];
				range.Merge(Type.Missing);
				this.SetBorderBottomHairline(range);
				range = worksheet.Range["A" + rowText];
				font = range.Font;

				font.Size += 1;
				range.Font.Bold = true;
				range.Interior.Color = this.AlternateReportHeaderBackgroundColor;
				range.HorizontalAlignment = XlHAlign.xlHAlignRight;

				this.WriteResource(range, "Totals");
				// Totals rows follow the OrderedTotalDesignAreaQuantities order and leave column B
				// empty.
				foreach (QuantitiesDataSet.TotalDesignAreaQuantitiesRow totalDesignAreaQuantitiesRow in this.OrderedTotalDesignAreaQuantities(this.Quantities.TotalDesignAreaQuantities))
				{
					row++;
					rowText = row.ToString();
					range = worksheet.Range["A" + rowText];
					this.Write(range, totalDesignAreaQuantitiesRow.UserCategory, null);
					range = worksheet.Range["C" + rowText];
					if (totalDesignAreaQuantitiesRow.IsMaterial)
					{
						this.Write(range, totalDesignAreaQuantitiesRow.Material, null);
					}
					else
					{
						this.Write(range, totalDesignAreaQuantitiesRow.Improvement, null);
					}
					range = worksheet.Range["D" + rowText];
					this.Write(range, totalDesignAreaQuantitiesRow.LayerCategory, null);
					// Only improvement totals show an area. The column pair is G/H when the
					// improvement appeared in list (it had a surface-area detail row) and E/F
					// otherwise, so each total lines up with its detail rows.
					if (!totalDesignAreaQuantitiesRow.IsMaterial)
					{
						text6 = this.SplitQuantity(totalDesignAreaQuantitiesRow.DisplayArea, out firstWord, out secondWord, out thirdWord);
						areaColumn = (list.Contains(totalDesignAreaQuantitiesRow.Improvement) ? "G" : "E");
						unitColumn = (list.Contains(totalDesignAreaQuantitiesRow.Improvement) ? "H" : "F");
						range = worksheet.Range[areaColumn + rowText];
						range.HorizontalAlignment = XlHAlign.xlHAlignRight;
						this.WriteArea(range, text6, ReportFormats.Get(7));
						range = worksheet.Range[unitColumn + rowText];
						range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
						this.WriteUnit(range, firstWord, null);
					}
					range = worksheet.Range["I" + rowText];
					this.WriteThickness(range, this.FormatThickness(totalDesignAreaQuantitiesRow.DisplayThickness));
					text4 = totalDesignAreaQuantitiesRow.DisplayVolume;
					text4 = this.SplitQuantity(text4, out firstWord, out secondWord, out thirdWord);
					// The volume value and its first unit word are written only for material
					// totals, but L and M receive the second and third words for every total.
					if (totalDesignAreaQuantitiesRow.IsMaterial)
					{
						range = worksheet.Range["J" + rowText];
						range.HorizontalAlignment = XlHAlign.xlHAlignRight;
						this.WriteVolume(range, text4, ReportFormats.Get(7));
						range = worksheet.Range["K" + rowText];
						range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
						this.Write(range, firstWord, null);
					}
					range = worksheet.Range["L" + rowText];
					range.HorizontalAlignment = XlHAlign.xlHAlignRight;
					this.Write(range, secondWord, null);
					range = worksheet.Range["M" + rowText];
					range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
					this.Write(range, thirdWord, null);
					unitPrice = this.SplitQuantity(totalDesignAreaQuantitiesRow.UnitPrice, out firstWord, out secondWord, out thirdWord);
					firstWord = firstWord + "/" + secondWord + "/" + thirdWord;
					range = worksheet.Range["N" + rowText];
					range.HorizontalAlignment = XlHAlign.xlHAlignRight;
					this.Write(range, unitPrice, null);
					range = worksheet.Range["O" + rowText];
					range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
					this.Write(range, firstWord, null);
					range = worksheet.Range["P" + rowText];
					this.Write(range, totalDesignAreaQuantitiesRow.Price.ToString("C"), null);
					// As with the detail rows, material totals are shaded across A to P.
					if (totalDesignAreaQuantitiesRow.IsMaterial)
					{
						range = worksheet.Range["A" + rowText, "P" + rowText];
						Interior interior3 = range.Interior;
						Interior interior4 = range.Interior;
						object obj2 = this.ReportHeaderBackgroundColor;
						interior4.Color = obj2;
						interior3.Color = obj2;
					}
				}
			}
			// The row counter moves two rows past the last written row, and the ranges below reach
			// one row further still, leaving a margin below the data.
			row += 2;
			worksheet.Range["E1", "D" + (row + 1).ToString()].EntireColumn.IndentLevel = 1;
			// AutoFit works on whole columns E through P, so widths fit the longest text in each
			// column, header text included.
			worksheet.Range["E1", "P" + (row + 1).ToString()].EntireColumn.AutoFit();
			range = worksheet.Range["A19", "A20"];
			range.Merge(Type.Missing);
			range = worksheet.Range["B26", "B27"];
			range.Merge(Type.Missing);
			range = worksheet.Range["C25", "C27"];
			range.Merge(Type.Missing);
			range = worksheet.Range["D23", "D24"];
			range.Merge(Type.Missing);
			range = worksheet.Range["E24", "E25"];
			range.Merge(Type.Missing);
			range = worksheet.Range["F27", "F28"];
			range.Merge(Type.Missing);
			// Splitting at row 3 on Excel's active window keeps the three header rows in view. Any
			// exception from FreezePanes is swallowed, so the method still returns 1.
			this.ExcelApplication.ActiveWindow.SplitRow = 3;
			this.ExcelApplication.ActiveWindow.View = Excel.XlWindowView.xlNormalView;
			try
			{
				this.ExcelApplication.ActiveWindow.FreezePanes = true;
			}
			catch
			{
			}
			return 1;
		}
	}
}
