/*
 * Writes two worksheets of an Excel report through Office interop. One method builds a
 * bulk-quantities summary from the first Statistics row of m_Quantities: a merged title, a fill or
 * subtraction row, an optional borrow-pit row and a waste row, colored with the instance's fill,
 * cut and haul colors. The other lays out a titled table with five bold headings on row 3 and one
 * line per DataTable row from row 7, then adds a heading autofilter and a frozen split below row
 * 3. Both finish by autofitting and wrapping every column.
 */
using System;
using System.Data;
using System.Drawing;
using Brimeto.Vce.UI.ConstructionReports;

namespace Takeoff.Reports
{
  public partial class ExcelReport
  {
    private void WriteBulkQuantitiesSheet(Microsoft.Office.Interop.Excel.Worksheet worksheet)
    {
      worksheet.Name = SafeSheetName(AssemblyContext.GetResourceString("SHEET_NAME_BULK_Q", true));
      worksheet.Tab.Color = ColorTranslator.ToOle(Color.FromArgb(0, 0, 192));
      int row = 1;
      string rowText = row.ToString();
      // The title row is merged across A:B, but text and font go only to A, because a merged range
      // keeps its value in its top-left cell.
      Microsoft.Office.Interop.Excel.Range range = worksheet.get_Range("A" + rowText, "B" + rowText);
      range.Merge(Type.Missing);
      range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline;
      range = worksheet.get_Range("A" + rowText, Type.Missing);
      range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
      range.Font.Bold = true;
      // Grows the font by two points relative to its current size rather than setting an absolute
      // size.
      range.Font.Size += 2;
      this.WriteResourceText(range, "SHEET_NAME_BULK_Q");
      ++row;
      rowText = row.ToString();
      // Only the first statistics row is read, so the table must hold at least one row or this
      // indexer throws.
      QuantitiesDataSet.StatisticsRow statisticsRow = this.m_Quantities.Statistics[0];
      range = worksheet.get_Range("B" + rowText, Type.Missing);
      // The magnitude is written and the sign only picks the label below, so a BankExcess of -150
      // shows 150 under BTN_SUB, while 0 or any positive value shows BTN_FILL.
      this.WriteDisplayVolume(range, Math.Abs(statisticsRow.BankExcess));
      range.Interior.Color = this.m_FillColor;
      range = worksheet.get_Range("A" + rowText, Type.Missing);
      range.Interior.Color = this.m_FillColor;
      if (statisticsRow.BankExcess < 0.0)
        this.WriteResourceText(range, "BTN_SUB");
      else
        this.WriteResourceText(range, "BTN_FILL");
      // The borrow-pit row appears only for a negative value, so the waste row lands on row 4 when
      // it is shown and on row 3 otherwise.
      if (statisticsRow.BankBorrowPit < 0.0)
      {
        ++row;
        rowText = row.ToString();
        range = worksheet.get_Range("A" + rowText, Type.Missing);
        range.Interior.Color = this.m_CutColor;
        this.WriteResourceText(range, "BORROW_PIT");
        range = worksheet.get_Range("B" + rowText, Type.Missing);
        this.WriteDisplayVolume(range, Math.Abs(statisticsRow.BankBorrowPit));
        range.Interior.Color = this.m_CutColor;
      }
      ++row;
      rowText = row.ToString();
      range = worksheet.get_Range("B" + rowText, Type.Missing);
      // For a dash row B gets the NONE text and no haul fill, yet the A label is still colored and
      // still chosen from LooseWaste.
      if (statisticsRow.IsDash)
      {
        this.WriteResourceText(range, "NONE");
      }
      else
      {
        this.WriteDisplayVolume(range, Math.Abs(statisticsRow.LooseWaste));
        range.Interior.Color = this.m_HaulColor;
      }
      range = worksheet.get_Range("A" + rowText, Type.Missing);
      range.Interior.Color = this.m_HaulColor;
      // A LooseWaste of exactly zero falls to the EXCESS label.
      if (statisticsRow.LooseWaste < 0.0)
        this.WriteResourceText(range, "FILL");
      else
        this.WriteResourceText(range, "EXCESS");
      worksheet.Columns.AutoFit();
      worksheet.Columns.WrapText = true;
    }

    private void WriteEarthenMaterialsTable(Microsoft.Office.Interop.Excel.Worksheet worksheet, string title, DataTable table)
    {
      Microsoft.Office.Interop.Excel.Range range = worksheet.get_Range("B1", "E1");
      range.Merge(Type.Missing);
      range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline;
      range = worksheet.get_Range("B1", Type.Missing);
      range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
      range.Font.Bold = true;
      range.Font.Size += 2;
      this.WriteValue(range, title, null);
      // The subtitle merge spans only B2:D2, one column short of the title, and its text goes into
      // B2.
      range = worksheet.get_Range("B2", "D2");
      range.Merge(Type.Missing);
      range = worksheet.get_Range("B2", Type.Missing);
      range.Font.Size += 1;
      range.Font.Bold = true;
      range.Interior.Color = this.m_HeadingColor;
      range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
      this.WriteResourceText(range, "SHEET_LBL_SUBTITLE");
      range = worksheet.get_Range("A3", Type.Missing);
      range.Font.Bold = true;
      this.WriteResourceText(range, "SHEET_LBL_MATERIAL");
      range = worksheet.get_Range("B3", Type.Missing);
      range.Font.Bold = true;
      this.WriteResourceText(range, "SHEET_LBL_VOLUME");
      range = worksheet.get_Range("C3", Type.Missing);
      range.Font.Bold = true;
      this.WriteResourceText(range, "SHEET_LBL_TONNES");
      range = worksheet.get_Range("D3", Type.Missing);
      range.Font.Bold = true;
      this.WriteResourceText(range, "SHEET_LBL_PERIMTR");
      range = worksheet.get_Range("E3", Type.Missing);
      range.Font.Bold = true;
      this.WriteResourceText(range, "SHEET_LBL_WEIGHT");
      // Data starts at row 7, leaving rows 4 to 6 empty below the headings.
      int row = 7;
      foreach (DataRow dataRow in table.Rows)
      {
        string rowText = row.ToString();
        range = worksheet.get_Range("A" + rowText, Type.Missing);
        // Columns are written out of source order: A gets column 4, B column 3, C column 5, D
        // column 1 and E column 2, while column 0 is never written.
        this.WriteValue(range, dataRow[4], null);
        range = worksheet.get_Range("B" + rowText, Type.Missing);
        this.WriteValue(range, dataRow[3], null);
        range = worksheet.get_Range("C" + rowText, Type.Missing);
        this.WriteValue(range, dataRow[5], null);
        range = worksheet.get_Range("D" + rowText, Type.Missing);
        this.WriteValue(range, dataRow[1], null);
        range = worksheet.get_Range("E" + rowText, Type.Missing);
        this.WriteValue(range, dataRow[2], null);
        ++row;
      }
      range = worksheet.get_Range("A3", "E3");
      // Field 1 with no criteria adds drop-down arrows to the heading row without hiding any data
      // rows.
      range.AutoFilter(1, Type.Missing, Microsoft.Office.Interop.Excel.XlAutoFilterOperator.xlAnd, Type.Missing, true);
      // The split and freeze act on the application's active window, so they land on whichever
      // sheet that window currently shows.
      this.m_Application.ActiveWindow.SplitRow = 3;
      this.m_Application.ActiveWindow.View = Microsoft.Office.Interop.Excel.XlWindowView.xlNormalView;
      // A failed freeze is ignored so the table still gets its autofit and wrap; the split then
      // stays unfrozen.
      try
      {
        this.m_Application.ActiveWindow.FreezePanes = true;
      }
      catch
      {
      }
      worksheet.Columns.AutoFit();
      worksheet.Columns.WrapText = true;
    }
  }
}
