/*
 * Writes the bid price summary to one worksheet of an Excel workbook through Office interop.
 * ExportBidPriceSummary reads m_Quantities.BidPriceSummary and writes three parts in order: a
 * merged title row, a column header row, and one line per summary row. It then freezes the header,
 * adds an AutoFilter and fits the column widths. The freeze and split act on
 * m_Application.ActiveWindow rather than on xlWorksheet, so they apply to whichever sheet that
 * window shows.
 */
using System;
using System.Drawing;
using Brimeto.Sdk.Construction;
using Brimeto.Sdk.Coordinates;

using Brimeto.Sdk.Surface;
using Brimeto.Sdk.Surface.Terrains;
using Brimeto.Sdk.Units;
using System.Windows.Forms;

using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Core;

using Excel = Microsoft.Office.Interop.Excel;
using Brimeto.Sdk.Exceptions;
using Brimeto.Sdk.Construction.Reporting;
using Brimeto.Sdk.DiskIO;

namespace Takeoff.Reports
{
    public partial class ExcelReport
    {
        /// <summary>
        /// Returns 0 without touching the workbook when the summary table is empty, and 1 after
        /// filling the sheet at sheetNumber.
        /// </summary>
        private int ExportBidPriceSummary(Excel.Workbook xlWorkbook, int sheetNumber)
        {
            // Holds the 1-based Excel row being written: row 1 is the title, row 2 the headers,
            // and data starts at row 3.
            int rowOffset = 1;

            // An empty table returns here, before any worksheet is fetched, renamed or coloured.
            if (m_Quantities.BidPriceSummary.Rows.Count <= 0)
            { return 0; }

            Excel.Worksheet xlWorksheet = GetWorksheet(xlWorkbook, sheetNumber);
            xlWorksheet.Name = GetReportBookWorksheetsLabel(SurfaceBidItemStrings.BidItemsMenu_SummaryTab);
            // Tab.Color takes an OLE colour integer, so the ARGB green is converted with
            // ColorTranslator.ToOle.
            xlWorksheet.Tab.Color = ColorTranslator.ToOle(Color.FromArgb(255, 00, 176, 80));

            // Cell addresses are built by joining a column letter and this row number, so "A" +
            // "3" gives "A3".
            string lineIdx = rowOffset.ToString();

            if (m_Quantities.BidPriceSummary.Rows.Count > 0)
            {
                Excel.Range cell;

                // The title is merged across A to K to span the full table width, and its text is
                // then set on A alone, the merged block's top-left cell.
                cell = xlWorksheet.Range["A" + lineIdx, "K" + lineIdx];
                cell.Merge();
                cell.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;

                cell = xlWorksheet.Range["A" + lineIdx];
                Excel.Font xlFont = cell.Font;
                // Makes the title one point larger than the cell's current font size.
                xlFont.Size = xlFont.Size + 1;
                cell.Font.Bold = true;
                cell.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                SetCell(cell, BrimetoExcelUI.MuddyWaters);

                lineIdx = (++rowOffset).ToString();
                cell = xlWorksheet.Range["A" + lineIdx];
                cell.Font.Bold = true;
                SetCell(cell, MaterialCategoryTypeStrings.MaterialCategoryType_Category);

                cell = xlWorksheet.Range["B" + lineIdx];
                cell.Font.Bold = true;
                SetCell(cell, MaterialCategoryTypeStrings.MaterialCategoryType_Improvement);

                cell = xlWorksheet.Range["C" + lineIdx];
                cell.Font.Bold = true;
                SetCell(cell, MaterialCategoryTypeStrings.MaterialCategoryType_Layer);

                cell = xlWorksheet.Range["D" + lineIdx];
                cell.Font.Bold = true;
                cell.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                cell.IndentLevel = 1;
                SetCell(cell, "Area");

                cell = xlWorksheet.Range["F" + lineIdx];
                cell.Font.Bold = true;
                cell.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                cell.IndentLevel = 1;
                SetCell(cell, "Length");

                cell = xlWorksheet.Range["H" + lineIdx];
                cell.Font.Bold = true;
                cell.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                cell.IndentLevel = 1;
                SetCell(cell, "Each");

                cell = xlWorksheet.Range["I" + lineIdx];
                cell.Font.Bold = true;
                cell.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                cell.IndentLevel = 1;
                SetCell(cell, "Unit Price");

                cell = xlWorksheet.Range["K" + lineIdx];
                cell.Font.Bold = true;
                cell.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                cell.IndentLevel = 1;
                SetCell(cell, "Total Price");

                cell = xlWorksheet.Range["A" + lineIdx, "K" + lineIdx];
                cell.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;

                foreach (QuantitiesDataSet.BidPriceSummaryRow row in m_Quantities.BidPriceSummary)
                {
                    lineIdx = (++rowOffset).ToString();

                    // User Category
                    SetCell(xlWorksheet.Range["A" + lineIdx], row.UserCategory, null);

                    // Improvement
                    SetCell(xlWorksheet.Range["B" + lineIdx], row.Improvement, null);

                    // Layer Category
                    SetCell(xlWorksheet.Range["C" + lineIdx], row.LayerCategory, null);

                    // Units
                    int itemTypeToCheck = row.Type;
                    // Returns the display text for the quantity and reports three strings through
                    // out parameters, of which only formatAndConvertString is used for area and
                    // length.
                    string qtyToDisplay = FormattedValue(row.Value, out string formatAndConvertString, out string units, out string dimensionTypeKey);
                    // Row.Type picks the column for the quantity: area goes to D with its unit in
                    // E, length to F with G, and each to H. A type that matches none leaves D to H
                    // empty.
                    if (itemTypeToCheck == (int)BidPriceRowUnits.PolyUnits_Area)
                    {
                        cell = xlWorksheet.Range["D" + lineIdx];
                        cell.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                        SetCell(cell, qtyToDisplay, DataCell());
                        cell = xlWorksheet.Range["E" + lineIdx];
                        cell.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        SetCell(cell, formatAndConvertString, null);
                    }
                    if (itemTypeToCheck == (int)BidPriceRowUnits.PolyUnits_Length)
                    {
                        cell = xlWorksheet.Range["F" + lineIdx];
                        cell.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                        SetCell(cell, qtyToDisplay, DataCell());
                        cell = xlWorksheet.Range["G" + lineIdx];
                        cell.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        SetCell(cell, formatAndConvertString, null);
                    }
                    if (itemTypeToCheck == (int)BidPriceRowUnits.PolyUnits_Each)
                    {
                        cell = xlWorksheet.Range["H" + lineIdx];
                        cell.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                        // Whole counts are stored as numbers so Excel can compute with them. "12"
                        // becomes 12, while "12.5" fails the parse and is written as text.
                        if (int.TryParse(row.Value, out var number))
                        { SetCell(cell, number, null); }
                        else
                        { SetCell(cell, row.Value, null); }
                    }

                    // Unit price
                    qtyToDisplay = FormattedValue(row.UnitPrice, out formatAndConvertString, out units, out dimensionTypeKey);
                    cell = xlWorksheet.Range["I" + lineIdx];
                    cell.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                    SetCell(cell, qtyToDisplay, null);

                    // Unit price units
                    cell = xlWorksheet.Range["J" + lineIdx];
                    cell.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    // Joins the three strings from formatting the unit price with spaces, so an
                    // empty part leaves a doubled space.
                    SetCell(cell, $"{formatAndConvertString} {units} {dimensionTypeKey}", null);

                    // Total bid item price
                    SetCell(xlWorksheet.Range["K" + lineIdx], row.Price.ToString("C"), null);
                }

                // With three data rows, rowOffset goes 1, then 2 for the header, then 3 to 5 for
                // the data, then 7 here. The ranges below then reach row 8.
                rowOffset += 2;
            }

            // Freeze the header rows and add a filter
            m_Application.ActiveWindow.SplitRow = 2;
            m_Application.ActiveWindow.View = Excel.XlWindowView.xlNormalView;
            // Any exception from freezing is swallowed, so the export still finishes with the
            // split at row 2 but no frozen panes.
            try { m_Application.ActiveWindow.FreezePanes = true; } catch { }
            // EntireColumn widens the indent to all of columns A to C, including the title and
            // header cells.
            xlWorksheet.Range["A2", "C" + (rowOffset + 1).ToString()].EntireColumn.IndentLevel = 1;
            Excel.Range xlRange = xlWorksheet.Range["A2", "K2"];
            // Puts filter drop-downs on the header row with no criteria set, so every data row
            // stays visible.
            xlRange.AutoFilter(1, Type.Missing, Excel.XlAutoFilterOperator.xlAnd, Type.Missing, true);
            // EntireColumn makes AutoFit size columns A to K from every cell in them, not just the
            // rows in the range.
            xlWorksheet.Range["A2", "K" + (rowOffset + 1).ToString()].EntireColumn.AutoFit();

            return 1;
        }
    }
}
