/*
 * Writes the count-quantities section of an Excel worksheet report and provides helpers that
 * reorder length-quantity tables by category. CreateCountQuantities advances the caller's row
 * counter through a merged "Category" title, a column header row, one row per count quantity and
 * an optional "Totals" block, then leaves it past a blank row. The two SortRows overloads share
 * one algorithm: build a text key per row, sort the keys, and copy each source row into a new
 * table in key order.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Takeoff.Reports {
  public partial class ExcelReport {
    #region Rows
    /// <summary>
    /// Returns a new table whose rows are copies of the source rows, ordered by a text key made of
    /// UserCategory followed by the row's position; the source table is left unchanged.
    /// </summary>
    private QuantitiesDataSet.DesignLengthQuantitiesDataTable SortRows(QuantitiesDataSet.DesignLengthQuantitiesDataTable dtA) {
      List<DesignQtyRow> drA = new List<DesignQtyRow>();
      // Starts at -1 so the first pre-incremented index is 0, matching positions in dtA.Rows.
      int iIndex = -1;
      foreach (QuantitiesDataSet.DesignLengthQuantitiesRow rowLenQty in dtA) {
        iIndex++;
        // Appending the index makes every key distinct, but ties within one category then compare
        // as text: positions 2 and 10 in category "Pipe" give "Pipe2" and "Pipe10", and "Pipe10"
        // sorts first.
        drA.Add(new DesignQtyRow($"{rowLenQty.UserCategory}{iIndex}", iIndex));
      }
      drA.Sort(delegate (DesignQtyRow drX, DesignQtyRow drY) {
        return drX.Key.CompareTo(drY.Key);
      });
      QuantitiesDataSet.DesignLengthQuantitiesDataTable dtResult = new QuantitiesDataSet.DesignLengthQuantitiesDataTable();
      foreach (DesignQtyRow dr in drA) {
        // ItemArray copies the column values, so the result rows belong to dtResult rather than to
        // dtA.
        dtResult.Rows.Add(dtA.Rows[dr.Index].ItemArray);
      }
      return dtResult;
    }

    /// <summary>
    /// Same key-and-copy ordering as the overload above, applied to the totals table type.
    /// </summary>
    private QuantitiesDataSet.TotalDesignLengthQuantitiesDataTable SortRows(QuantitiesDataSet.TotalDesignLengthQuantitiesDataTable dtA) {
      List<DesignQtyRow> drA = new List<DesignQtyRow>();
      int iIndex = -1;
      foreach (QuantitiesDataSet.TotalDesignLengthQuantitiesRow rowLenQty in dtA) {
        iIndex++;
        drA.Add(new DesignQtyRow($"{rowLenQty.UserCategory}{iIndex}", iIndex));
      }
      drA.Sort(delegate (DesignQtyRow drX, DesignQtyRow drY) {
        return drX.Key.CompareTo(drY.Key);
      });
      QuantitiesDataSet.TotalDesignLengthQuantitiesDataTable dtResult = new QuantitiesDataSet.TotalDesignLengthQuantitiesDataTable();
      foreach (DesignQtyRow dr in drA) {
        dtResult.Rows.Add(dtA.Rows[dr.Index].ItemArray);
      }
      return dtResult;
    }
    #endregion

    #region Local Methods
    /// <summary>
    /// Writes rows starting at iRow; because iRow is passed by ref, the caller resumes at the row
    /// this method leaves it on.
    /// </summary>
    private void CreateCountQuantities(Microsoft.Office.Interop.Excel.Worksheet xlWorksheet, ref int iRow) {
      string sRow = iRow.ToString();
      // With no count rows nothing is written and iRow is left unchanged.
      if (m_Quantities.DesignCountQuantities.Count > 0) {

        Microsoft.Office.Interop.Excel.Range rangHeader = xlWorksheet.Range[$"A{sRow}", $"J{sRow}"];
        rangHeader.Merge();
        SetBorders(rangHeader);
        // After merging A through J, formatting and text go to the top-left cell A, which
        // represents the merged area.
        rangHeader = xlWorksheet.Range[$"A{sRow}", Type.Missing];
        Microsoft.Office.Interop.Excel.Font fontHeader = rangHeader.Font;
        fontHeader.Size = fontHeader.Size - 1;
        rangHeader.Font.Bold = true;
        rangHeader.Interior.Color = m_PriceHeadingColor;
        rangHeader.HorizontalAlignment = XlHAlign.xlHAlignCenter;
        SetCell(rangHeader, "Category");

        // Column header row: columns A and B are bold but blank, F reads "Total:", and C through E
        // stay empty.
        iRow++;
        sRow = iRow.ToString();
        rangHeader = xlWorksheet.Range[$"A{sRow}", Type.Missing];
        rangHeader.Font.Bold = true;
        SetCell(rangHeader, "");
        rangHeader = xlWorksheet.Range[$"F{sRow}", Type.Missing];
        rangHeader.Font.Bold = true;
        SetCell(rangHeader, "Total:");
        rangHeader = xlWorksheet.Range[$"B{sRow}", Type.Missing];
        rangHeader.Font.Bold = true;
        SetCell(rangHeader, "");
        rangHeader= xlWorksheet.Range[$"G{sRow}", Type.Missing];
        rangHeader.Font.Bold = true;
        SetCell(rangHeader, "Layer");
        rangHeader = xlWorksheet.Range[$"H{sRow}", Type.Missing];
        rangHeader.Font.Bold = true;
        SetCell(rangHeader, "Quantity");
        rangHeader = xlWorksheet.Range[$"I{sRow}", Type.Missing];
        rangHeader.Font.Bold = true;
        SetCell(rangHeader, "Unit Price");
        rangHeader = xlWorksheet.Range[$"J{sRow}", Type.Missing];
        rangHeader.Font.Bold = true;
        SetCell(rangHeader, "Price");
        rangHeader = xlWorksheet.Range[$"A{sRow}", $"J{sRow}"];
        SetBorders(rangHeader);

        foreach (QuantitiesDataSet.DesignCountQuantitiesRow dr in m_Quantities.DesignCountQuantities) {
          iRow++;
          sRow = iRow.ToString();
          rangHeader = xlWorksheet.Range[$"A{sRow}", Type.Missing];
          SetCell(rangHeader, dr.UserCategory, null);
          rangHeader = xlWorksheet.Range[$"G{sRow}", Type.Missing];
          SetCell(rangHeader, dr.LayerCategory, null);
          rangHeader = xlWorksheet.Range[$"H{sRow}", Type.Missing];
          SetCell(rangHeader, dr.Count, null);
          rangHeader = xlWorksheet.Range[$"I{sRow}", Type.Missing];
          // Unit price is written as text in the form "$<price>/<unit>", where the unit word comes
          // from a resource string.
          SetCell(rangHeader, $"${dr.UnitPrice}/{AssemblyContext.GetResourceString("Unit", true)}", null);
          rangHeader = xlWorksheet.Range[$"F{sRow}", Type.Missing];
          SetCell(rangHeader, dr.AOI, null);
          rangHeader = xlWorksheet.Range[$"B{sRow}", Type.Missing];
          SetCell(rangHeader, dr.Improvement, null);
          rangHeader = xlWorksheet.Range[$"J{sRow}", Type.Missing];
          // Price is converted to a string before being written.
          SetCell(rangHeader, (dr.Price).ToString(), null);
        }

        // The totals block is a merged "Totals" row in the fill color followed by one row per
        // total, which leaves column F empty.
        if (TakeoffReport.GetShowTotals(m_Quantities.DesignCountQuantities)) {
          iRow++;
          sRow = iRow.ToString();
          rangHeader = xlWorksheet.Range[$"A{sRow}", $"J{sRow}"];
          rangHeader.Merge();
          SetBorders(rangHeader);
          rangHeader = xlWorksheet.Range[$"A{sRow}", Type.Missing];
          Microsoft.Office.Interop.Excel.Font fontHeader2 = rangHeader.Font;
          fontHeader2.Size = fontHeader2.Size - 1;
          rangHeader.Font.Bold = true;
          rangHeader.Interior.Color = m_FillColor;
          rangHeader.HorizontalAlignment = XlHAlign.xlHAlignCenter;
          SetCell(rangHeader, "Totals");
          foreach (QuantitiesDataSet.TotalDesignCountQuantitiesRow dr in m_Quantities.TotalDesignCountQuantities) {
            iRow++;
            sRow = iRow.ToString();
            rangHeader = xlWorksheet.Range[$"A{sRow}", Type.Missing];
            SetCell(rangHeader, dr.UserCategory, null);
            rangHeader = xlWorksheet.Range[$"B{sRow}", Type.Missing];
            SetCell(rangHeader, dr.Improvement, null);
            rangHeader = xlWorksheet.Range[$"G{sRow}", Type.Missing];
            SetCell(rangHeader, dr.LayerCategory, null);
            rangHeader = xlWorksheet.Range[$"H{sRow}", Type.Missing];
            SetCell(rangHeader, dr.Count, null);
            rangHeader = xlWorksheet.Range[$"I{sRow}", Type.Missing];
            SetCell(rangHeader, $"${dr.UnitPrice}/{AssemblyContext.GetResourceString("Unit", true)}", null);
            rangHeader = xlWorksheet.Range[$"J{sRow}", Type.Missing];
            SetCell(rangHeader, (dr.Price).ToString(), null);
          }
        }
        // Leaves one blank row after the last written row: starting at row 5 with three data rows
        // and no totals, rows 5 to 9 are used and iRow ends at 11.
        iRow += 2;
      }
    }
    #endregion
  }
}
