/*
 * Builds the "Quantities With Unit Prices" worksheet in an Excel workbook through Office Interop,
 * filling it from the design-length-with-cross-sectional-area quantities. A three-row header comes
 * first: a merged title, column headings and highlighted sub-headings. Then one row per filtered
 * detail quantity goes from row 4 down, with an optional merged totals heading and totals rows
 * after it. A single rowCounter carries the current row through every section, so the sections
 * must run in this order. The shared helpers then receive every value as a string, with unit parts
 * split into neighbouring cells. Finally the columns are auto-fitted and the top three rows are
 * frozen.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Drawing;

namespace Takeoff.Reports
{
    public partial class ExcelReport
    {
        /// <summary>
        /// Adds the sheet at worksheetIndex and returns 0 when there are no detail quantities
        /// (nothing is created), otherwise 1 once the sheet is filled. It reads _Quantities,
        /// _materialHighlightColor, _totalsHeadingColor and m_excelApplication, so these must be
        /// set before it is called.
        /// </summary>
        private int WorksheetQuantitiesWithUnitPrices(Workbook workBook, int worksheetIndex)
        {
            // An empty detail collection ends the method before any worksheet is created, so the
            // workbook is left untouched.
            if (_Quantities.DesignLengthWithCrossSectionalAreaQuantities.Count <= 0)
                return 0;

            // create the quanities with unit prices
            if (_Quantities.DesignLengthWithCrossSectionalAreaQuantities.Count > 0)
            {
                // The new sheet is placed according to worksheetIndex, and every later range call
                // addresses this sheet object.
                Microsoft.Office.Interop.Excel.Worksheet worksheet = GetNewWorksheet(workBook, worksheetIndex);

                // The tab name comes from a resource string passed through ToWorksheetName, while
                // the title text in row 1 below is a fixed literal.
                worksheet.Name = ToWorksheetName(AssemblyContext.GetResourceString("WorksheetTitleQuantitiesWithUnitPrices", true));

                // Excel expects colours as OLE integers, so the RGB colour is converted with
                // ColorTranslator.ToOle before it is set on the tab.
                worksheet.Tab.Color = ColorTranslator.ToOle(Color.FromArgb(0, 80, 77));

                // "Quantities With Unit Prices" title

                int rowCounter = 1;

                // Cell addresses are built by joining a column letter to this row string, for
                // example "A" + "1" gives "A1"; it must be refreshed after each change of
                // rowCounter.
                var rowIndex = rowCounter.ToString();

                // The title spans A through Q, the same 17 columns the data rows fill, and gets a
                // thick bottom border across the whole width.
                Microsoft.Office.Interop.Excel.Range range = worksheet.Range["A" + rowIndex, "Q" + rowIndex];

                range.Merge(System.Reflection.Missing.Value);

                range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThick;

                // After the merge the text and font settings go on A1, the top-left cell, which
                // holds the content of the merged area.
                range = worksheet.Range["A" + rowIndex, System.Type.Missing];

                Microsoft.Office.Interop.Excel.Font font = range.Font;

                // The size grows by one point from the cell's current font size instead of being
                // set to a fixed value.
                font.Size += 1;

                range.Font.Bold = true;
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                FormatCell(range, "Quantities With Unit Prices");

                // column headings
                rowCounter++;
                rowIndex = rowCounter.ToString();

                range = worksheet.Range["A" + rowIndex, System.Type.Missing];
                range.Font.Bold = true;
                FormatCell(range, "Category");

                range = worksheet.Range["B" + rowIndex, System.Type.Missing];
                range.Font.Bold = true;
                FormatCell(range, "AOI");

                range = worksheet.Range["C" + rowIndex, System.Type.Missing];
                range.Font.Bold = true;
                FormatCell(range, "Material / Improvement");

                range = worksheet.Range["D" + rowIndex, System.Type.Missing];
                range.Font.Bold = true;
                FormatCell(range, "Layer");

                range = worksheet.Range["E" + rowIndex, System.Type.Missing];
                range.Font.Bold = true;
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                FormatCell(range, "Design Length");

                range = worksheet.Range["G" + rowIndex, System.Type.Missing];
                range.Font.Bold = true;
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                FormatCell(range, "Slope Length");

                range = worksheet.Range["I" + rowIndex, System.Type.Missing];
                range.Font.Bold = true;
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                FormatCell(range, "Area");

                range = worksheet.Range["O" + rowIndex, System.Type.Missing];
                range.Font.Bold = true;
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                FormatCell(range, "Unit Price");

                range = worksheet.Range["Q" + rowIndex, System.Type.Missing];
                range.Font.Bold = true;
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                FormatCell(range, "Price");

                // The thick top border runs across all 17 heading columns.
                range = worksheet.Range["A" + rowIndex, "Q" + rowIndex];
                range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThick;

                // highlighted sub headings
                rowCounter++;
                rowIndex = rowCounter.ToString();

                // Row 3 uses the same fill colour as the material rows below, and labels C, K, M,
                // O and Q, the columns that the row-2 headings do not fully cover.
                range = worksheet.Range["C" + rowIndex, System.Type.Missing];
                range.Font.Bold = true;
                range.Interior.Color = _materialHighlightColor;
                FormatCell(range, "Material");

                range = worksheet.Range["K" + rowIndex, System.Type.Missing];
                range.Font.Bold = true;
                range.Interior.Color = _materialHighlightColor;
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                FormatCell(range, "Volume");

                range = worksheet.Range["M" + rowIndex, System.Type.Missing];
                range.Font.Bold = true;
                range.Interior.Color = _materialHighlightColor;
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                FormatCell(range, "Currency");

                range = worksheet.Range["O" + rowIndex, System.Type.Missing];
                range.Font.Bold = true;
                range.Interior.Color = _materialHighlightColor;
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                FormatCell(range, "Rate");

                range = worksheet.Range["Q" + rowIndex, System.Type.Missing];
                range.Font.Bold = true;
                range.Interior.Color = _materialHighlightColor;
                range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                FormatCell(range, "Total");

                string unitText;
                string unitName;
                string unitSuffix;
                string cellValue;

                // Each filtered quantity gets one row, starting at row 4 because rows 1 to 3 are
                // the header; with five filtered quantities the rows are 4 to 8 and rowCounter
                // ends at 8.
                foreach (var quantity in GetFilteredDesignLengthWithCrossSectionalAreaQuantities(_Quantities.DesignLengthWithCrossSectionalAreaQuantities))
                {
                    rowCounter++;
                    rowIndex = rowCounter.ToString();

                    range = worksheet.Range["A" + rowIndex, System.Type.Missing];
                    SetCell(range, quantity.UserCategory, null);
                    range = worksheet.Range["B" + rowIndex, System.Type.Missing];
                    SetCell(range, quantity.AOI, null);
                    range = worksheet.Range["C" + rowIndex, System.Type.Missing];
                    // Column C shows the material name for material quantities and the improvement
                    // name otherwise.
                    SetCell(range, quantity.IsMaterial ? quantity.Material : quantity.Improvement, null);
                    range = worksheet.Range["D" + rowIndex, System.Type.Missing];
                    SetCell(range, quantity.LayerCategory, null);

                    // The length string from GetLengthUnitName is passed into
                    // GetValueInDifferentUnits below, and the first out value becomes the unit
                    // shown beside the length.
                    var designLength = GetLengthUnitName(quantity.DisplayLength);
                    string slopeLength = "";
                    string designLengthUnitName = "";
                    string slopeLengthUnitName = "";
                    // A quantity flagged for slope length puts its length in G/H and clears the
                    // design-length string, so E/F are written as empty; otherwise E/F are filled
                    // and G/H stay empty. The unitName and unitSuffix values set here are replaced
                    // by the area call before they are used.
                    if (quantity.SlopeLengthFlag)
                    {
                        slopeLength = GetValueInDifferentUnits(designLength, out slopeLengthUnitName, out unitName, out unitSuffix);
                        designLength = "";
                    }
                    else
                    {
                        designLength = GetValueInDifferentUnits(designLength, out designLengthUnitName, out unitName, out unitSuffix);
                    }

                    // Both length columns are written on every row, and one of each pair always
                    // receives an empty string because of the branch above.
                    range = worksheet.Range["E" + rowIndex, System.Type.Missing];
                    SetLengthCell(range, designLength, typeof(double));

                    range = worksheet.Range["F" + rowIndex, System.Type.Missing];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetCell(range, designLengthUnitName, null);

                    range = worksheet.Range["G" + rowIndex, System.Type.Missing];
                    SetLengthCell(range, slopeLength, typeof(double));

                    range = worksheet.Range["H" + rowIndex, System.Type.Missing];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetCell(range, slopeLengthUnitName, null);

                    // The area's three unit parts are joined with single spaces into the text for
                    // column J; an empty part still leaves its separating space.
                    cellValue = GetValueInDifferentUnits(quantity.DisplayArea, out unitText, out unitName, out unitSuffix);
                    unitText = string.Concat(unitText, " ", unitName, " ", unitSuffix);

                    range = worksheet.Range["I" + rowIndex, System.Type.Missing];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                    SetAreaCell(range, cellValue, typeof(double));

                    range = worksheet.Range["J" + rowIndex, System.Type.Missing];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetCell(range, unitText, null);

                    // The volume's unit parts are not joined: unitText goes to L, unitName to M
                    // and unitSuffix to N, each in its own cell.
                    cellValue = GetValueInDifferentUnits(quantity.DisplayVolume, out unitText, out unitName, out unitSuffix);

                    range = worksheet.Range["K" + rowIndex, System.Type.Missing];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                    SetVolumeCell(range, cellValue, typeof(double));

                    range = worksheet.Range["L" + rowIndex, System.Type.Missing];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetCell(range, unitText, null);

                    range = worksheet.Range["M" + rowIndex, System.Type.Missing];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                    SetCell(range, unitName, null);

                    range = worksheet.Range["N" + rowIndex, System.Type.Missing];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    // Wrapping is turned off so the suffix stays on one line in its narrow column.
                    range.WrapText = false;
                    SetCell(range, unitSuffix, null);

                    // The unit price goes through the same split as the area: the value goes in O
                    // and the three joined unit parts in P.
                    cellValue = GetValueInDifferentUnits(quantity.UnitPrice, out unitText, out unitName, out unitSuffix);
                    unitText = string.Concat(unitText, " ", unitName, " ", unitSuffix);

                    range = worksheet.Range["O" + rowIndex, System.Type.Missing];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                    SetCell(range, cellValue, null);

                    range = worksheet.Range["P" + rowIndex, System.Type.Missing];
                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    SetCell(range, unitText, null);

                    range = worksheet.Range["Q" + rowIndex, System.Type.Missing];
                    // Price is formatted with the standard "C" currency format of the current
                    // culture and written as text, not as a number.
                    SetCell(range, quantity.Price.ToString("C"), null);

                    // Material rows are filled across A to Q with the same colour as the row-3
                    // sub-headings; improvement rows keep the default fill.
                    if (quantity.IsMaterial)
                    {
                        range = worksheet.Range["A" + rowIndex, "Q" + rowIndex];
                        var interior = range.Interior;
                        interior.Color = range.Interior.Color = _materialHighlightColor;
                    }
                }

                // Whether totals are shown is decided from the unfiltered detail collection, but
                // the totals rows themselves come from the separate totals collection below.
                if (TakeoffReport.GetShowTotals(_Quantities.DesignLengthWithCrossSectionalAreaQuantities))
                {
                    rowCounter++;
                    rowIndex = rowCounter.ToString();

                    // The totals heading takes one merged row across A to Q, directly after the
                    // last detail row.
                    range = worksheet.Range["A" + rowIndex, "Q" + rowIndex];

                    range.Merge(System.Reflection.Missing.Value);

                    FormatTotalsRow(range);

                    range = worksheet.Range["A" + rowIndex, System.Type.Missing];

                    font = range.Font;

                    font.Size += 1;

                    range.Font.Bold = true;

                    range.Interior.Color = _totalsHeadingColor;

                    range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;

                    // The heading text comes from UiStrings, and the heading cell gets the larger
                    // bold font and the totals heading colour on top of FormatTotalsRow.
                    FormatCell(range, UiStrings.WorksheetHeadingTotals);

                    // The totals rows use the same column layout and unit handling as the detail
                    // rows, except that column B (AOI) is not written.
                    foreach (var quantity in GetFilteredTotalDesignLengthWithCrossSectionalAreaQuantities(_Quantities.TotalDesignLengthWithCrossSectionalAreaQuantities))
                    {
                        rowCounter++;
                        rowIndex = rowCounter.ToString();

                        range = worksheet.Range["A" + rowIndex, System.Type.Missing];
                        SetCell(range, quantity.UserCategory, null);
                        range = worksheet.Range["C" + rowIndex, System.Type.Missing];
                        SetCell(range, quantity.IsMaterial ? quantity.Material : quantity.Improvement, null);
                        range = worksheet.Range["D" + rowIndex, System.Type.Missing];
                        SetCell(range, quantity.LayerCategory, null);

                        var designLength = GetLengthUnitName(quantity.DisplayLength);
                        string slopeLength = "";
                        string designLengthUnitName = "";
                        string slopeLengthUnitName = "";
                        if (quantity.SlopeLengthFlag)
                        {
                            slopeLength = GetValueInDifferentUnits(designLength, out slopeLengthUnitName, out unitName, out unitSuffix);
                            designLength = "";
                        }
                        else
                        {
                            designLength = GetValueInDifferentUnits(designLength, out designLengthUnitName, out unitName, out unitSuffix);
                        }

                        range = worksheet.Range["E" + rowIndex, System.Type.Missing];
                        SetLengthCell(range, designLength, typeof(double));

                        range = worksheet.Range["F" + rowIndex, System.Type.Missing];
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                        SetCell(range, designLengthUnitName, null);

                        range = worksheet.Range["G" + rowIndex, System.Type.Missing];
                        SetLengthCell(range, slopeLength, typeof(double));

                        range = worksheet.Range["H" + rowIndex, System.Type.Missing];
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                        SetCell(range, slopeLengthUnitName, null);

                        cellValue = GetValueInDifferentUnits(quantity.DisplayArea, out unitText, out unitName, out unitSuffix);
                        unitText = string.Concat(unitText, " ", unitName, " ", unitSuffix);

                        range = worksheet.Range["I" + rowIndex, System.Type.Missing];
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                        SetAreaCell(range, cellValue, typeof(double));

                        range = worksheet.Range["J" + rowIndex, System.Type.Missing];
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                        SetCell(range, unitText, null);

                        cellValue = GetValueInDifferentUnits(quantity.DisplayVolume, out unitText, out unitName, out unitSuffix);

                        range = worksheet.Range["K" + rowIndex, System.Type.Missing];
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                        SetVolumeCell(range, cellValue, typeof(double));

                        range = worksheet.Range["L" + rowIndex, System.Type.Missing];
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                        SetCell(range, unitText, null);

                        range = worksheet.Range["M" + rowIndex, System.Type.Missing];
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                        SetCell(range, unitName, null);

                        range = worksheet.Range["N" + rowIndex, System.Type.Missing];
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                        range.WrapText = false;
                        SetCell(range, unitSuffix, null);

                        cellValue = GetValueInDifferentUnits(quantity.UnitPrice, out unitText, out unitName, out unitSuffix);
                        unitText = string.Concat(unitText, " ", unitName, " ", unitSuffix);

                        range = worksheet.Range["O" + rowIndex, System.Type.Missing];
                        SetCell(range, cellValue, null);

                        range = worksheet.Range["P" + rowIndex, System.Type.Missing];
                        range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                        SetCell(range, unitText, null);

                        range = worksheet.Range["Q" + rowIndex, System.Type.Missing];
                        SetCell(range, quantity.Price.ToString("C"), null);

                        if (quantity.IsMaterial)
                        {
                            range = worksheet.Range["A" + rowIndex, "Q" + rowIndex];
                            var interior = range.Interior;
                            interior.Color = range.Interior.Color = _materialHighlightColor;
                        }
                    }
                }

                // Two rows are added past the last written row before the column ranges are sized.
                // With five detail rows and no totals, rowCounter goes from 8 to 10, so the ranges
                // run to row 11. Only whole columns are affected, so the row bound matters less
                // than the column letters.
                rowCounter += 2;

                // auto fit all columns
                worksheet.Range["A6", "D" + (rowCounter + 1).ToString()].EntireColumn.IndentLevel = 1;
                // Columns A to Q are auto-fitted after all values are written, so the widths
                // reflect the final content.
                worksheet.Range["A6", "Q" + (rowCounter + 1).ToString()].EntireColumn.AutoFit();

                // setup print screen options, etc.
                range = worksheet.Range["A1", "B1"];
                // Row 1 is merged again in two-column pairs from A to M.
                range.Merge(System.Reflection.Missing.Value);
                range = worksheet.Range["C1", "D1"];
                range.Merge(System.Reflection.Missing.Value);
                range = worksheet.Range["E1", "F1"];
                range.Merge(System.Reflection.Missing.Value);
                range = worksheet.Range["G1", "H1"];
                range.Merge(System.Reflection.Missing.Value);
                range = worksheet.Range["I1", "J1"];
                range.Merge(System.Reflection.Missing.Value);
                range = worksheet.Range["K1", "L1"];
                range.Merge(System.Reflection.Missing.Value);
                range = worksheet.Range["L1", "M1"];
                range.Merge(System.Reflection.Missing.Value);

                // Splitting at row 3 and then freezing panes keeps the title, headings and
                // sub-headings visible while the data scrolls. It acts on whichever window Excel
                // reports as active.
                this.m_excelApplication.ActiveWindow.SplitRow = 3;
                this.m_excelApplication.ActiveWindow.View = Microsoft.Office.Interop.Excel.XlWindowView.xlNormalView;
                try
                {
                    // Any exception from freezing panes is swallowed, so the sheet is still
                    // returned as built even if the freeze fails.
                    m_excelApplication.ActiveWindow.FreezePanes = true;
                }
                catch
                {
                }
            }

            // Reached only after the sheet has been created and filled, because the empty case
            // returned 0 at the start.
            return 1;
        }
    }
}
