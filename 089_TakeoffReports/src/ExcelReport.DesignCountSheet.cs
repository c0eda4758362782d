/*
 * Fills one Excel worksheet through Office interop with design count quantities: a merged title
 * row, a bold column-heading row, one row per quantity sorted by user category, and optionally a
 * totals block below. When the quantities table is empty it adds nothing and returns 0. Otherwise
 * it returns 1. It uses state shared across the partial class: the quantities data set, the Excel
 * application whose active window it configures, and the fill colour for the totals heading. All
 * cell text goes through the class's WriteValue and WriteResourceText helpers.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Takeoff.Reports
{
    public partial class ExcelReport
    {
        /// <summary>
        /// sheetPosition is passed straight to GetWorksheet. The return value is 1 when a sheet was
        /// written and 0 when skipped.
        /// </summary>
        private int AddDesignCountSheet(Workbook workbook, int sheetPosition)
        {
            // With no rows this returns before GetWorksheet is called, so no sheet is obtained or
            // named.
            if (this.m_Quantities.DesignCountQuantities.Count <= 0)
            {
                return 0;
            }
            Worksheet worksheet = this.GetWorksheet(workbook, sheetPosition);
            worksheet.Name = this.SafeSheetName(AssemblyContext.GetResourceString("FunctionPointAbbreviation", true));
            // ColorTranslator.ToOle turns the RGB colour into the OLE colour integer that Excel's
            // Tab.Color expects.
            worksheet.Tab.Color = ColorTranslator.ToOle(Color.FromArgb(0, 87, 35));
            // row holds the last written row. Each write first advances it with checked
            // arithmetic, so an overflow throws instead of wrapping to a negative row.
            int row = 1;
            string rowText = row.ToString();
            if (this.m_Quantities.DesignCountQuantities.Count > 0)
            {
                // The title spans columns B to G as one merged cell with a thin bottom border.
                Range cell = worksheet.Range["B" + rowText, "G" + rowText];
                cell.Merge(Type.Missing);
                cell.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlThin;
                cell = worksheet.Range["B" + rowText, Type.Missing];
                Microsoft.Office.Interop.Excel.Font font = cell.Font;
                // Raises the font one point above its current size rather than setting a fixed
                // size.
                font.Size = font.Size + 1;
                cell.Font.Bold = true;
                cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                this.WriteResourceText(cell, "Header");
                row = checked(row + 1);

                // Row 2 holds the column headings: A is the AOI and B to G describe category,
                // feature, count, unit price and total.
                rowText = row.ToString();
                cell = worksheet.Range["B" + rowText, Type.Missing];
                cell.Font.Bold = true;
                this.WriteResourceText(cell, "OnEntireSite");
                cell = worksheet.Range["A" + rowText, Type.Missing];
                cell.Font.Bold = true;
                this.WriteResourceText(cell, "AOI");
                cell = worksheet.Range["C" + rowText, Type.Missing];
                cell.Font.Bold = true;
                this.WriteResourceText(cell, "CountOfFeature");
                cell = worksheet.Range["D" + rowText, Type.Missing];
                cell.Font.Bold = true;
                this.WriteResourceText(cell, "Feature");
                cell = worksheet.Range["E" + rowText, Type.Missing];
                cell.Font.Bold = true;
                cell.IndentLevel = 1;
                this.WriteResourceText(cell, "Count");
                cell = worksheet.Range["F" + rowText, Type.Missing];
                cell.IndentLevel = 1;
                cell.Font.Bold = true;
                // The F heading is a literal string joined from two resource strings and " - "
                // separators, not a single resource lookup.
                this.WriteValue(cell, AssemblyContext.GetResourceString("TakeoffReportName", true) + " - " + AssemblyContext.GetResourceString("DesignCount", true) + " - ", null);
                cell = worksheet.Range["G" + rowText, Type.Missing];
                cell.Font.Bold = true;
                cell.IndentLevel = 1;
                this.WriteResourceText(cell, "Total");
                cell = worksheet.Range["B" + rowText, "G" + rowText];
                cell.Borders[XlBordersIndex.xlEdgeTop].Weight = XlBorderWeight.xlThin;

                QuantitiesDataSet.DesignCountQuantitiesDataTable quantitiesDataTable = new QuantitiesDataSet.DesignCountQuantitiesDataTable();
                // Setting Sort on DefaultView changes the shared table's default view; ToTable
                // then yields a sorted copy, and loading it into a fresh typed table makes
                // enumeration follow that order without reordering the source rows.
                this.m_Quantities.DesignCountQuantities.DefaultView.Sort = "UserCategory ASC";
                quantitiesDataTable.Load(this.m_Quantities.DesignCountQuantities.DefaultView.ToTable().CreateDataReader());
                using (IEnumerator<QuantitiesDataSet.DesignCountQuantitiesRow> enumerator = quantitiesDataTable.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        QuantitiesDataSet.DesignCountQuantitiesRow current = enumerator.Current;
                        // Data rows start at row 3, directly under the headings.
                        row = checked(row + 1);
                        rowText = row.ToString();
                        cell = worksheet.Range["B" + rowText, Type.Missing];
                        this.WriteValue(cell, current.UserCategory, null);
                        cell = worksheet.Range["A" + rowText, Type.Missing];
                        this.WriteValue(cell, current.AOI, null);
                        cell = worksheet.Range["C" + rowText, Type.Missing];
                        this.WriteValue(cell, current.Improvement, null);
                        cell = worksheet.Range["D" + rowText, Type.Missing];
                        this.WriteValue(cell, current.LayerCategory, null);
                        cell = worksheet.Range["E" + rowText, Type.Missing];
                        this.WriteValue(cell, current.Count, null);
                        cell = worksheet.Range["F" + rowText, Type.Missing];
                        cell.HorizontalAlignment = XlHAlign.xlHAlignRight;
                        double amount = current.UnitPrice;
                        // Prices are written as strings formatted with "C" in the current culture
                        // (12.5 becomes "$12.50" under en-US), so these cells hold text, not
                        // numbers.
                        this.WriteValue(cell, amount.ToString("C"), null);
                        cell = worksheet.Range["G" + rowText, Type.Missing];
                        amount = current.Price;
                        this.WriteValue(cell, amount.ToString("C"), null);
                    }
                }
                // The totals block is written only when GetShowTotals returns true for the
                // quantities table.
                if (TakeoffReport.GetShowTotals(this.m_Quantities.DesignCountQuantities))
                {
                    row = checked(row + 1);
                    rowText = row.ToString();
                    // The totals heading is another merged B to G row, framed by DrawThinFrame and
                    // filled with m_FillColor. The totals rows below it leave column A empty.
                    cell = worksheet.Range["B" + rowText, "G" + rowText];
                    cell.Merge(Type.Missing);
                    this.DrawThinFrame(cell);
                    cell = worksheet.Range["B" + rowText, Type.Missing];
                    font = cell.Font;
                    font.Size = font.Size + 1;
                    cell.Font.Bold = true;
                    cell.Interior.Color = this.m_FillColor;
                    cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    this.WriteResourceText(cell, "DesignCount");
                    // Totals are sorted and copied the same way as the detail rows, from the
                    // separate TotalDesignCountQuantities table.
                    QuantitiesDataSet.TotalDesignCountQuantitiesDataTable totalQuantitiesDataTable = new QuantitiesDataSet.TotalDesignCountQuantitiesDataTable();
                    this.m_Quantities.TotalDesignCountQuantities.DefaultView.Sort = "UserCategory ASC";
                    totalQuantitiesDataTable.Load(this.m_Quantities.TotalDesignCountQuantities.DefaultView.ToTable().CreateDataReader());
                    using (IEnumerator<QuantitiesDataSet.TotalDesignCountQuantitiesRow> totalEnumerator = totalQuantitiesDataTable.GetEnumerator())
                    {
                        while (totalEnumerator.MoveNext())
                        {
                            QuantitiesDataSet.TotalDesignCountQuantitiesRow totalRow = totalEnumerator.Current;
                            row = checked(row + 1);
                            rowText = row.ToString();
                            cell = worksheet.Range["B" + rowText, Type.Missing];
                            this.WriteValue(cell, totalRow.UserCategory, null);
                            cell = worksheet.Range["C" + rowText, Type.Missing];
                            this.WriteValue(cell, totalRow.Improvement, null);
                            cell = worksheet.Range["D" + rowText, Type.Missing];
                            this.WriteValue(cell, totalRow.LayerCategory, null);
                            cell = worksheet.Range["E" + rowText, Type.Missing];
                            this.WriteValue(cell, totalRow.Count, null);
                            cell = worksheet.Range["F" + rowText, Type.Missing];
                            cell.HorizontalAlignment = XlHAlign.xlHAlignRight;
                            double amount = totalRow.UnitPrice;
                            this.WriteValue(cell, amount.ToString("C"), null);
                            cell = worksheet.Range["G" + rowText, Type.Missing];
                            amount = totalRow.Price;
                            this.WriteValue(cell, amount.ToString("C"), null);
                        }
                    }
                }
                // Skips two rows past the last written row. The result is only used as the lower
                // bound (row + 1) of the indent and autofit ranges below.
                row = checked(row + 2);
                // Splitting at row 2 and freezing keeps the title and heading rows in view. These
                // settings act on the application's active window, not on the worksheet object
                // itself.
                this.m_Application.ActiveWindow.SplitRow = 2;
                this.m_Application.ActiveWindow.View = XlWindowView.xlNormalView;
                try
                {
                    // Any exception from freezing panes is swallowed, and the sheet is still
                    // reported as written.
                    this.m_Application.ActiveWindow.FreezePanes = true;
                }
                catch
                {
                }
                // The filter covers the fixed range B4:G500 whatever the number of rows written,
                // with field 1 and a visible drop-down.
                worksheet.Range["B4", "G500"].AutoFilter(1, Type.Missing, XlAutoFilterOperator.xlAnd, Type.Missing, true);
                // EntireColumn widens the range to whole columns B to D, so every cell in them
                // gets indent level 1, not just the written rows.
                worksheet.Range["B4", "D" + checked(row + 1).ToString()].EntireColumn.IndentLevel = 1;
                // Columns B to G are auto-fitted last, after all text and indents are in place, so
                // the widths account for them.
                worksheet.Range["B4", "G" + checked(row + 1).ToString()].EntireColumn.AutoFit();
            }
            // Reached only on the non-empty path, so 1 means one sheet was filled.
            return 1;
        }
    }
}
