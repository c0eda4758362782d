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
      worksheet.Tab.Color = (object) ColorTranslator.ToOle(Color.FromArgb(0, 0, 192));
      int num = 1;
      string str = num.ToString();
      Microsoft.Office.Interop.Excel.Range range = (Microsoft.Office.Interop.Excel.Range) worksheet.get_Range((object) ("A" + str), (object) ("B" + str));
      range.Merge(Type.Missing);
      range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = (object) Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline;
      range = (Microsoft.Office.Interop.Excel.Range) worksheet.get_Range((object) ("A" + str), Type.Missing);
      range.HorizontalAlignment = (object) Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
      range.Font.Bold = (object) true;
      range.Font.Size += 2;
      this.WriteResourceText(range, "SHEET_NAME_BULK_Q");
      ++num;
      str = num.ToString();
      QuantitiesDataSet.StatisticsRow statisticsRow = this.m_Quantities.Statistics[0];
      range = (Microsoft.Office.Interop.Excel.Range) worksheet.get_Range((object) ("B" + str), Type.Missing);
      this.WriteDisplayVolume(range, Math.Abs(statisticsRow.BankExcess));
      range.Interior.Color = (object) this.m_FillColor;
      range = (Microsoft.Office.Interop.Excel.Range) worksheet.get_Range((object) ("A" + str), Type.Missing);
      range.Interior.Color = (object) this.m_FillColor;
      if (statisticsRow.BankExcess < 0.0)
        this.WriteResourceText(range, "BTN_SUB");
      else
        this.WriteResourceText(range, "BTN_FILL");
      if (statisticsRow.BankBorrowPit < 0.0)
      {
        ++num;
        str = num.ToString();
        range = (Microsoft.Office.Interop.Excel.Range) worksheet.get_Range((object) ("A" + str), Type.Missing);
        range.Interior.Color = (object) this.m_CutColor;
        this.WriteResourceText(range, "BORROW_PIT");
        range = (Microsoft.Office.Interop.Excel.Range) worksheet.get_Range((object) ("B" + str), Type.Missing);
        this.WriteDisplayVolume(range, Math.Abs(statisticsRow.BankBorrowPit));
        range.Interior.Color = (object) this.m_CutColor;
      }
      ++num;
      str = num.ToString();
      range = (Microsoft.Office.Interop.Excel.Range) worksheet.get_Range((object) ("B" + str), Type.Missing);
      if (statisticsRow.IsDash)
      {
        this.WriteResourceText(range, "NONE");
      }
      else
      {
        this.WriteDisplayVolume(range, Math.Abs(statisticsRow.LooseWaste));
        range.Interior.Color = (object) this.m_HaulColor;
      }
      range = (Microsoft.Office.Interop.Excel.Range) worksheet.get_Range((object) ("A" + str), Type.Missing);
      range.Interior.Color = (object) this.m_HaulColor;
      if (statisticsRow.LooseWaste < 0.0)
        this.WriteResourceText(range, "FILL");
      else
        this.WriteResourceText(range, "EXCESS");
      worksheet.Columns.AutoFit();
      worksheet.Columns.WrapText = (object) true;
    }

    private void WriteEarthenMaterialsTable(Microsoft.Office.Interop.Excel.Worksheet worksheet, string title, DataTable table)
    {
      Microsoft.Office.Interop.Excel.Range range = (Microsoft.Office.Interop.Excel.Range) worksheet.get_Range((object) "B1", (object) "E1");
      range.Merge(Type.Missing);
      range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = (object) Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline;
      range = (Microsoft.Office.Interop.Excel.Range) worksheet.get_Range((object) "B1", Type.Missing);
      range.HorizontalAlignment = (object) Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
      range.Font.Bold = (object) true;
      range.Font.Size += 2;
      this.WriteValue(range, title, (object) null);
      range = (Microsoft.Office.Interop.Excel.Range) worksheet.get_Range((object) "B2", (object) "D2");
      range.Merge(Type.Missing);
      range = (Microsoft.Office.Interop.Excel.Range) worksheet.get_Range((object) "B2", Type.Missing);
      range.Font.Size += 1;
      range.Font.Bold = (object) true;
      range.Interior.Color = (object) this.m_HeadingColor;
      range.HorizontalAlignment = (object) Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
      this.WriteResourceText(range, "SHEET_LBL_SUBTITLE");
      range = (Microsoft.Office.Interop.Excel.Range) worksheet.get_Range((object) "A3", Type.Missing);
      range.Font.Bold = (object) true;
      this.WriteResourceText(range, "SHEET_LBL_MATERIAL");
      range = (Microsoft.Office.Interop.Excel.Range) worksheet.get_Range((object) "B3", Type.Missing);
      range.Font.Bold = (object) true;
      this.WriteResourceText(range, "SHEET_LBL_VOLUME");
      range = (Microsoft.Office.Interop.Excel.Range) worksheet.get_Range((object) "C3", Type.Missing);
      range.Font.Bold = (object) true;
      this.WriteResourceText(range, "SHEET_LBL_TONNES");
      range = (Microsoft.Office.Interop.Excel.Range) worksheet.get_Range((object) "D3", Type.Missing);
      range.Font.Bold = (object) true;
      this.WriteResourceText(range, "SHEET_LBL_PERIMTR");
      range = (Microsoft.Office.Interop.Excel.Range) worksheet.get_Range((object) "E3", Type.Missing);
      range.Font.Bold = (object) true;
      this.WriteResourceText(range, "SHEET_LBL_WEIGHT");
      int num = 7;
      foreach (DataRow dataRow in table.Rows)
      {
        string str = num.ToString();
        range = (Microsoft.Office.Interop.Excel.Range) worksheet.get_Range((object) ("A" + str), Type.Missing);
        this.WriteValue(range, dataRow[4], (object) null);
        range = (Microsoft.Office.Interop.Excel.Range) worksheet.get_Range((object) ("B" + str), Type.Missing);
        this.WriteValue(range, dataRow[3], (object) null);
        range = (Microsoft.Office.Interop.Excel.Range) worksheet.get_Range((object) ("C" + str), Type.Missing);
        this.WriteValue(range, dataRow[5], (object) null);
        range = (Microsoft.Office.Interop.Excel.Range) worksheet.get_Range((object) ("D" + str), Type.Missing);
        this.WriteValue(range, dataRow[1], (object) null);
        range = (Microsoft.Office.Interop.Excel.Range) worksheet.get_Range((object) ("E" + str), Type.Missing);
        this.WriteValue(range, dataRow[2], (object) null);
        ++num;
      }
      range = (Microsoft.Office.Interop.Excel.Range) worksheet.get_Range((object) "A3", (object) "E3");
      range.AutoFilter((object) 1, Type.Missing, Microsoft.Office.Interop.Excel.XlAutoFilterOperator.xlAnd, Type.Missing, (object) true);
      this.m_Application.ActiveWindow.SplitRow = 3;
      this.m_Application.ActiveWindow.View = Microsoft.Office.Interop.Excel.XlWindowView.xlNormalView;
      try
      {
        this.m_Application.ActiveWindow.FreezePanes = true;
      }
      catch
      {
      }
      worksheet.Columns.AutoFit();
      worksheet.Columns.WrapText = (object) true;
    }
  }
}
