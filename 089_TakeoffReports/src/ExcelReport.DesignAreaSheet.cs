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
		private int GenerateDesignAreaWorksheet(Excel.Workbook workbook, int designAreaNo)
		{
			if (this.Quantities.DesignAreaQuantities.Count <= 0)
			{
				return 0;
			}

			Excel.Worksheet worksheet = this.AddNewWorksheet(workbook, designAreaNo);
			worksheet.Name = this.GetCorrectedWorksheetName(AssemblyContext.GetResourceString("DesignAreaWorksheetName", true));
			worksheet.Tab.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(0, 176, 80));
			int num = 1;
			string text = num.ToString();
			Excel.Range range = worksheet.Range["A" + text, "P" + text];
			range.Merge(Type.Missing);
			range.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;
			range = worksheet.Range["A" + text];
			Excel.Font font = range.Font;

			font.Size += 1;
			range.Font.Bold = true;
			range.HorizontalAlignment = XlHAlign.xlHAlignRight;
			this.WriteResource(range, "DesignAreaColumnHeader");
			num++;
			text = num.ToString();
			range = worksheet.Range["A" + text];

			range.Font.Bold = true;
			this.WriteResource(range, "RegionName");
			range = worksheet.Range["B" + text];

			range.Font.Bold = true;
			this.WriteResource(range, "ReportHeader1");
			range = worksheet.Range["C" + text];

			range.Font.Bold = true;
			this.WriteResource(range, "ReportHeader2");
			range = worksheet.Range["D" + text];

			range.Font.Bold = true;
			this.WriteResource(range, "LayerHeaderColumnName");
			range = worksheet.Range["E" + text];

			range.Font.Bold = true;
			range.HorizontalAlignment = XlHAlign.xlHAlignRight;
			this.WriteResource(range, "AreaUnits");
			range = worksheet.Range["G" + text];

			range.Font.Bold = true;
			range.HorizontalAlignment = XlHAlign.xlHAlignRight;
			this.WriteResource(range, "ReportHeader3");
			range = worksheet.Range["N" + text];

			range.Font.Bold = true;
			range.HorizontalAlignment = XlHAlign.xlHAlignRight;
			this.WriteResource(range, "UnitOfManagement");
			range = worksheet.Range["P" + text];

			range.Font.Bold = true;
			range.HorizontalAlignment = XlHAlign.xlHAlignRight;
			this.WriteResource(range, "ProposalPrimeColumnHeader");
			range = worksheet.Range["A" + text, "P" + text];
			range.Borders[Excel.XlBordersIndex.xlEdgeTop].Weight = Excel.XlBorderWeight.xlThin;
			num++;
			text = num.ToString();
			range = worksheet.Range["C" + text];

			range.Font.Bold = true;
			range.Interior.Color = this.ReportHeaderBackgroundColor;
			this.WriteResource(range, "StringStatus");
			range = worksheet.Range["I" + text];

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
			range = worksheet.Range["J" + text];
			range.Font.Bold = true;
			range.HorizontalAlignment = XlHAlign.xlHAlignRight;
			range.Interior.Color = this.ReportHeaderBackgroundColor;
			range.WrapText = false;
			this.WriteResource(range, "MaterialConsumed");
			range = worksheet.Range["K" + text];
			range.Font.Bold = true;
			range.HorizontalAlignment = XlHAlign.xlHAlignRight;
			range.Interior.Color = this.ReportHeaderBackgroundColor;
			range.WrapText = false;
			this.WriteResource(range, "ImprovementPlaced");
			range = worksheet.Range["N" + text];
			range.Font.Bold = true;
			range.HorizontalAlignment = XlHAlign.xlHAlignRight;
			range.Interior.Color = this.ReportHeaderBackgroundColor;
			this.WriteResource(range, "VolumeUnits");
			range = worksheet.Range["P" + text];
			range.Font.Bold = true;
			range.Interior.Color = this.ReportHeaderBackgroundColor;
			range.HorizontalAlignment = XlHAlign.xlHAlignRight;
			this.WriteResource(range, "AssignmentMode");
			range = worksheet.Range["A" + (num - 1).ToString(), "P" + text];
			range.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;
			List<string> list = new List<string>();

			string text7;
			string text8;
			string text9;
			string text10;
			string text11;
			string text12;
			foreach (QuantitiesDataSet.DesignAreaQuantitiesRow designAreaQuantitiesRow in this.OrderedDesignAreaQuantities(this.Quantities.DesignAreaQuantities))
			{
				num++;
				text = num.ToString();
				range = worksheet.Range["A" + text];
				this.Write(range, designAreaQuantitiesRow.UserCategory, null);
				range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
				range = worksheet.Range["B" + text];
				this.Write(range, designAreaQuantitiesRow.AOI, null);
				range = worksheet.Range["C" + text];
				if (designAreaQuantitiesRow.IsMaterial)
				{
					this.Write(range, designAreaQuantitiesRow.Material, null);
				}
				else
				{
					this.Write(range, designAreaQuantitiesRow.Improvement, null);
				}
				range = worksheet.Range["D" + text];
				this.Write(range, designAreaQuantitiesRow.LayerCategory, null);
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
				text5 = this.SplitQuantity(text5, out text7, out text8, out text9);
				range = worksheet.Range["E" + text];
				range.HorizontalAlignment = XlHAlign.xlHAlignRight;
				this.WriteArea(range, text5, ReportFormats.Get(7));
				range = worksheet.Range["F" + text];
				range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
				this.WriteUnit(range, text7, null);
				text6 = this.SplitQuantity(text6, out text7, out text8, out text9);
				range = worksheet.Range["G" + text];
				range.HorizontalAlignment = XlHAlign.xlHAlignRight;
				this.WriteArea(range, text6, ReportFormats.Get(7));
				range = worksheet.Range["H" + text];
				range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
				this.WriteArea(range, text7, ReportFormats.Get(7));
				range = worksheet.Range["I" + text];
				this.WriteThickness(range, this.FormatThickness(designAreaQuantitiesRow.DisplayThickness));
				text4 = designAreaQuantitiesRow.DisplayVolume;
				text4 = this.SplitQuantity(text4, out text7, out text8, out text9);
				range = worksheet.Range["J" + text];
				range.HorizontalAlignment = XlHAlign.xlHAlignRight;
				this.WriteVolume(range, text4, ReportFormats.Get(7));
				range = worksheet.Range["K" + text];
				range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
				this.Write(range, text7, null);
				range = worksheet.Range["L" + text];
				range.HorizontalAlignment = XlHAlign.xlHAlignRight;
				this.Write(range, text8, null);
				range = worksheet.Range["M" + text];
				range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
				range.WrapText = false;
				this.Write(range, text9, null);
				text5 = this.SplitQuantity(designAreaQuantitiesRow.UnitPrice, out text7, out text8, out text9);
				text7 = text7 + "/" + text8 + "/" + text9;
				range = worksheet.Range["N" + text];
				range.HorizontalAlignment = XlHAlign.xlHAlignRight;
				this.Write(range, text5, null);
				range = worksheet.Range["O" + text];
				range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
				this.Write(range, text7, null);
				range = worksheet.Range["P" + text];
				this.Write(range, designAreaQuantitiesRow.Price.ToString("C"), null);

				if (designAreaQuantitiesRow.IsMaterial)
				{
					range = worksheet.Range["A" + text, "P" + text];
					Interior interior = range.Interior;
					Interior interior2 = range.Interior;
					object obj = this.ReportHeaderBackgroundColor;
					interior2.Color = obj;
					interior.Color = obj;
				}
			}
			if (TakeoffReport.GetShowTotals(this.Quantities.DesignAreaQuantities))
			{
				num++;
				text = num.ToString();
				range = worksheet.Range["A" + text, "P" + text];
				range.Merge(Type.Missing);
				this.SetBorderBottomHairline(range);
				range = worksheet.Range["A" + text];
				font = range.Font;

				font.Size += 1;
				range.Font.Bold = true;
				range.Interior.Color = this.AlternateReportHeaderBackgroundColor;
				range.HorizontalAlignment = XlHAlign.xlHAlignRight;

				this.WriteResource(range, "Totals");
				foreach (QuantitiesDataSet.TotalDesignAreaQuantitiesRow totalDesignAreaQuantitiesRow in this.OrderedTotalDesignAreaQuantities(this.Quantities.TotalDesignAreaQuantities))
				{
					num++;
					text = num.ToString();
					range = worksheet.Range["A" + text];
					this.Write(range, totalDesignAreaQuantitiesRow.UserCategory, null);
					range = worksheet.Range["C" + text];
					if (totalDesignAreaQuantitiesRow.IsMaterial)
					{
						this.Write(range, totalDesignAreaQuantitiesRow.Material, null);
					}
					else
					{
						this.Write(range, totalDesignAreaQuantitiesRow.Improvement, null);
					}
					range = worksheet.Range["D" + text];
					this.Write(range, totalDesignAreaQuantitiesRow.LayerCategory, null);
					if (!totalDesignAreaQuantitiesRow.IsMaterial)
					{
						text6 = this.SplitQuantity(totalDesignAreaQuantitiesRow.DisplayArea, out text7, out text8, out text9);
						text10 = (list.Contains(totalDesignAreaQuantitiesRow.Improvement) ? "G" : "E");
						text11 = (list.Contains(totalDesignAreaQuantitiesRow.Improvement) ? "H" : "F");
						range = worksheet.Range[text10 + text];
						range.HorizontalAlignment = XlHAlign.xlHAlignRight;
						this.WriteArea(range, text6, ReportFormats.Get(7));
						range = worksheet.Range[text11 + text];
						range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
						this.WriteUnit(range, text7, null);
					}
					range = worksheet.Range["I" + text];
					this.WriteThickness(range, this.FormatThickness(totalDesignAreaQuantitiesRow.DisplayThickness));
					text4 = totalDesignAreaQuantitiesRow.DisplayVolume;
					text4 = this.SplitQuantity(text4, out text7, out text8, out text9);
					if (totalDesignAreaQuantitiesRow.IsMaterial)
					{
						range = worksheet.Range["J" + text];
						range.HorizontalAlignment = XlHAlign.xlHAlignRight;
						this.WriteVolume(range, text4, ReportFormats.Get(7));
						range = worksheet.Range["K" + text];
						range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
						this.Write(range, text7, null);
					}
					range = worksheet.Range["L" + text];
					range.HorizontalAlignment = XlHAlign.xlHAlignRight;
					this.Write(range, text8, null);
					range = worksheet.Range["M" + text];
					range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
					this.Write(range, text9, null);
					text12 = this.SplitQuantity(totalDesignAreaQuantitiesRow.UnitPrice, out text7, out text8, out text9);
					text7 = text7 + "/" + text8 + "/" + text9;
					range = worksheet.Range["N" + text];
					range.HorizontalAlignment = XlHAlign.xlHAlignRight;
					this.Write(range, text12, null);
					range = worksheet.Range["O" + text];
					range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
					this.Write(range, text7, null);
					range = worksheet.Range["P" + text];
					this.Write(range, totalDesignAreaQuantitiesRow.Price.ToString("C"), null);
					if (totalDesignAreaQuantitiesRow.IsMaterial)
					{
						range = worksheet.Range["A" + text, "P" + text];
						Interior interior3 = range.Interior;
						Interior interior4 = range.Interior;
						object obj2 = this.ReportHeaderBackgroundColor;
						interior4.Color = obj2;
						interior3.Color = obj2;
					}
				}
			}
			num += 2;
			Excel.Worksheet worksheet2 = worksheet;
			string text16 = "E1";
			worksheet2.Range[text16, "D" + (num + 1).ToString()].EntireColumn.IndentLevel = 1;
			Excel.Worksheet worksheet3 = worksheet;
			string text17 = "E1";
			worksheet3.Range[text17, "P" + (num + 1).ToString()].EntireColumn.AutoFit();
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
