/*
 * Builds the volume analysis worksheet of the Excel report through Office interop, laying it out
 * top to bottom with a running row counter. Optional title and surface blocks come first and set
 * startRow, which fixes where ah works and where the units banner and column header row land. The
 * per-AOI volume rows follow, with WriteVolumeRow adding a summary line each time the AOI changes.
 * aj then continues from the row after the last summary. The header row is finally reused for the
 * auto filter and the frozen split.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.Office.Interop.Excel;
using Brimeto.Construction.Quantities;
using Brimeto.Vce.ReportEngine.ViewModels;
using Brimeto.Construction.Quantities.Data;

namespace Takeoff.Reports
{
	public partial class ExcelReport
	{
		/// <summary>
		/// Fills an already created sheet in place; every block after the optional ones is placed
		/// from startRow, not from how many rows those blocks used.
		/// </summary>
		private void ai(Worksheet sheet)
		{
			Range range;
			string unitsText;
			int headerRow;
			string rowText;
			sheet.Name = SafeSheetName(AssemblyContext.GetResourceString("vcedata.excelReport.strNameAnalysis", true));
			sheet.Tab.Color = ColorTranslator.ToOle(Color.FromArgb(0, 112, 192));
			int row = 1;
			// startRow stays 1 when neither optional block is shown; otherwise it points at the
			// first row of the last optional block.
			int startRow = 1;
			if (m_ReportTitle)
			{
				rowText = row.ToString();
				range = (Range)((_Worksheet)sheet).Range["A" + rowText, "H" + rowText];
				range.Merge();
				range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
				range.Font.Bold = true;
				// Font sizes here and below are raised relative to each cell's current size, not
				// set to a fixed size.
				range.Font.Size += 2;
				range.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlThin;
				range = (Range)((_Worksheet)sheet).Range[$"A{row + 1}"];
				WriteResourceText(range, "vcedata.excelReport.strNameAnalysis");
				row++;
				// The title and its text take rows 1 and 2, so startRow moves two rows down.
				startRow += 2;
			}
			if (m_SurfaceNames)
			{
				rowText = row.ToString();
				range = (Range)((_Worksheet)sheet).Range["A" + rowText, "H" + rowText];
				range.Merge();
				range = (Range)((_Worksheet)sheet).Range["A" + rowText];
				WriteResourceText(range, "vcedata.metric.cut");
				row++;
				rowText = row.ToString();
				// startRow is reset to the surfaces heading row. With the title shown, the heading
				// lands on row 3 and the two surfaces on rows 4 and 5.
				startRow = row;
				range = (Range)((_Worksheet)sheet).Range["A" + rowText, "E" + rowText];
				range.Merge();
				DrawThinFrame(range);
				range.Interior.Color = m_HeadingColor;
				range = (Range)((_Worksheet)sheet).Range["A" + rowText];
				WriteResourceText(range, "vcedata.excelReport.surfaces");
				range.Font.Bold = true;
				range.Font.Size += 2;
				row++;
				rowText = row.ToString();
				range = (Range)((_Worksheet)sheet).Range["A" + rowText, "C" + rowText];
				range.Merge();
				DrawThinFrame(range);
				// Only the first two surfaces are listed. Each cell is merged and framed even when
				// the table has fewer rows, which leaves an empty bordered box.
				if (m_Quantities.Surfaces.Rows.Count >= 1)
				{
					QuantitiesDataSet.SurfacesRow surfacesRow = (QuantitiesDataSet.SurfacesRow)m_Quantities.Surfaces.Rows[0];
					WriteValue(range, surfacesRow.Name);
				}
				range = (Range)((_Worksheet)sheet).Range["D" + rowText, "E" + rowText];
				range.Merge();
				DrawThinFrame(range);
				if (m_Quantities.Surfaces.Rows.Count >= 1)
				{
					QuantitiesDataSet.SurfacesRow surfacesRow2 = (QuantitiesDataSet.SurfacesRow)m_Quantities.Surfaces.Rows[0];
					WriteValue(range, surfacesRow2.Classification);
				}
				row++;
				rowText = row.ToString();
				range = (Range)((_Worksheet)sheet).Range["A" + rowText, "C" + rowText];
				range.Merge();
				DrawThinFrame(range);
				if (m_Quantities.Surfaces.Rows.Count >= 2)
				{
					QuantitiesDataSet.SurfacesRow surfacesRow3 = (QuantitiesDataSet.SurfacesRow)m_Quantities.Surfaces.Rows[1];
					WriteValue(range, surfacesRow3.Name);
				}
				range = (Range)((_Worksheet)sheet).Range["D" + rowText, "E" + rowText];
				range.Merge();
				DrawThinFrame(range);
				if (m_Quantities.Surfaces.Rows.Count >= 2)
				{
					QuantitiesDataSet.SurfacesRow surfacesRow4 = (QuantitiesDataSet.SurfacesRow)m_Quantities.Surfaces.Rows[1];
					WriteValue(range, surfacesRow4.Classification);
				}
				row++;
			}
			ah(sheet, startRow);
			// The banner is always four rows below startRow, whatever row the blocks above
			// reached. With both optional blocks shown, startRow is 3 and the banner goes on row
			// 7; with neither, it goes on row 5.
			row = startRow + 4;
			rowText = row.ToString();
			range = (Range)((_Worksheet)sheet).Range["C" + rowText, "H" + rowText];
			range.Interior.Color = m_HeadingColor;
			range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
			range.Font.Bold = true;
			range.Font.Size += 1;
			range.Merge();
			range = (Range)((_Worksheet)sheet).Range["C" + rowText];
			unitsText = AssemblyContext.GetResourceString("strCubic", true);
			unitsText = $"{unitsText} {m_Units.VolumeAbbreviation()}";
			WriteValue(range, unitsText);
			row++;
			rowText = row.ToString();
			// headerRow is kept for the auto filter and the split at the end.
			headerRow = row;
			range = (Range)((_Worksheet)sheet).Range["A" + rowText];
			range.Interior.Color = m_AoiColor;
			range.Font.Bold = true;
			range.Font.Size += 1;
			range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
			DrawThinFrame(range);
			WriteResourceText(range, "def107");
			range = (Range)((_Worksheet)sheet).Range["B" + rowText];
			range.Font.Bold = true;
			range.Font.Size += 1;
			range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
			DrawThinFrame(range);
			WriteResourceText(range, "def108");
			range = (Range)((_Worksheet)sheet).Range["C" + rowText];
			range.Font.Bold = true;
			range.Font.Size += 1;
			range.Font.Color = m_CutFontColor;
			range.Interior.Color = m_CutColor;
			range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
			DrawThinFrame(range);
			WriteResourceText(range, "def109");
			range = (Range)((_Worksheet)sheet).Range["D" + rowText];
			range.Font.Bold = true;
			range.Font.Size += 1;
			range.Interior.Color = m_HaulColor;
			range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
			DrawThinFrame(range);
			WriteResourceText(range, "def110");
			range = (Range)((_Worksheet)sheet).Range["E" + rowText];
			range.Font.Bold = true;
			range.Font.Size += 1;
			range.Interior.Color = m_FillColor;
			range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
			DrawThinFrame(range);
			WriteResourceText(range, "def111");
			range = (Range)((_Worksheet)sheet).Range["F" + rowText];
			range.Font.Bold = true;
			range.Font.Size += 1;
			range.Font.Color = m_FillFontColor;
			range.Interior.Color = m_FillColor;
			range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
			DrawThinFrame(range);
			WriteResourceText(range, "def112");
			range = (Range)((_Worksheet)sheet).Range["G" + rowText];
			range.Font.Bold = true;
			range.Font.Size += 1;
			range.Interior.Color = m_FillColor;
			range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
			DrawThinFrame(range);
			WriteResourceText(range, "def113");
			range = (Range)((_Worksheet)sheet).Range["H" + rowText];
			range.Font.Bold = true;
			range.Font.Size += 1;
			range.Interior.Color = m_HaulColor;
			range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
			DrawThinFrame(range);
			WriteResourceText(range, "def114");
			row++;
			// lastAoi starts empty, so the first volume row never triggers a summary line.
			string lastAoi = string.Empty;
			foreach (QuantitiesDataSet.VolumesRow volumesRow in (IEnumerable<QuantitiesDataSet.VolumesRow>)m_Quantities.Volumes)
			{
				rowText = row.ToString();
				range = (Range)((_Worksheet)sheet).Range["A" + rowText];
				string aoi = volumesRow.AOI;
				// Rows must arrive grouped by AOI. When the AOI changes, the previous AOI's
				// summary takes the current row and the new data moves down one, so an AOI that
				// reappears later gets a second summary line.
				if (aoi != lastAoi)
				{
					if (lastAoi != string.Empty)
					{
						WriteVolumeRow(sheet, lastAoi, row);
						row = row + 1;
						rowText = row.ToString();
						range = (Range)((_Worksheet)sheet).Range["A" + rowText];
					}
				}
				WriteValue(range, aoi);
				range = (Range)((_Worksheet)sheet).Range["B" + rowText];
				WriteValue(range, volumesRow.Material);
				// This loop writes only columns A to E on each material row.
				range = (Range)((_Worksheet)sheet).Range["C" + rowText];
				WriteDisplayVolume(range, volumesRow.BankCut);
				range = (Range)((_Worksheet)sheet).Range["D" + rowText];
				WriteDisplayVolume(range, volumesRow.LooseHaulage);
				range = (Range)((_Worksheet)sheet).Range["E" + rowText];
				WriteDisplayVolume(range, volumesRow.BankFillContribution);
				lastAoi = aoi;
				row++;
			}
			// Closes the last group. This call still runs when Volumes is empty, with lastAoi at
			// its initial value.
			WriteVolumeRow(sheet, lastAoi, row);
			row++;
			row = aj(sheet, row);
			rowText = headerRow.ToString();
			range = (Range)((_Worksheet)sheet).Range["A" + rowText, "H" + rowText];
			// Filtering on field 1 with no criteria only adds drop-down arrows to the header cells
			// A to H.
			range.AutoFilter(1, Type.Missing, XlAutoFilterOperator.xlAnd, Type.Missing, true);
			// SplitRow counts rows from the top, so the split falls just below the header and the
			// header stays visible while scrolling. ActiveWindow acts on whichever sheet is active
			// when this runs.
			m_Application.ActiveWindow.SplitRow = headerRow;
			m_Application.ActiveWindow.View = XlWindowView.xlNormalView;
			try
			{
				// If Excel refuses to freeze panes, the exception is swallowed so column sizing
				// and wrapping still run.
				m_Application.ActiveWindow.FreezePanes = true;
			}
			catch
			{
			}
			((_Worksheet)sheet).Columns.AutoFit();
			((_Worksheet)sheet).Columns.WrapText = true;
		}
	}
}
