/*
 * Writes a bid price summary block into an Excel worksheet from the BidPriceSummary table of the
 * quantities dataset. The block starts at the row passed in `from`: a merged, bold title, then
 * column headings, then one row per table row, with each cell written through
 * SetWinsowTextWithHeader. Because `from` is passed by ref, it works as a running row cursor, and
 * the caller gets back the row after the block plus four more, so a later section can continue
 * below it. Nothing is written and `from` stays unchanged when the table has no rows.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Reflection;
using System.Windows;

namespace Takeoff.Reports
{
    public partial class ExcelReport
    {
        #region BID PRICE SUMMARY
        private void GenerateBidPriceSumary(Worksheet workSheet, ref int from)
        {
            // The title row text is taken from the starting value of `from` before any offsets are
            // added.
            var lastIndex = from.ToString();
            if (IQuantitiesDataset.BidPriceSummary.Rows.Count <= 0) return;

            // ✅ H1 - C:D ////////////////////////////////////////////////////////////////////////////////
            Range headerRange = workSheet.Range[$"C{lastIndex}", $"D{lastIndex}"];
            // Type.Missing fills the optional Across argument of the COM Merge call.
            headerRange.Merge(Type.Missing);
            SetBorders(headerRange);
            headerRange = workSheet.Range[$"C{lastIndex}"];
            Font font = headerRange.Font;
            font.Size = 11 * 2;
            headerRange.Font.Bold = true;
            SetWinsowTextWithHeader(headerRange, "BID PRICE SUMMARY");
            // Each `from += 2` is evaluated in turn, so from = 10 gives the range C12:C14 and
            // leaves from at 14, which D and E then use.
            headerRange = workSheet.Range[$"C{(from += 2).ToString()}", $"C{(from += 2).ToString()}"];
            headerRange.Font.Bold = true;
            SetWinsowTextWithHeader(headerRange, "Description of Work Unit");
            headerRange = workSheet.Range[$"D{from.ToString()}"];
            SetWinsowTextWithHeader(headerRange, "Units");
            headerRange = workSheet.Range[$"E{from.ToString()}"];
            SetWinsowTextWithHeader(headerRange, "Qty");
            // Continuing the example, this heading goes to F15 and the next one to G30.
            headerRange = workSheet.Range[$"F{(from += 1).ToString()}"];
            headerRange.Font.Bold = true;
            SetWinsowTextWithHeader(headerRange, "Unit Bid Price");
            headerRange = workSheet.Range[$"G{(from += 15).ToString()}"];
            headerRange.Font.Bold = true;
            headerRange.Interior.Color = GrayBackground;
            SetWinsowTextWithHeader(headerRange, "Additional Details");
            foreach (QuantitiesDataSet.BidPriceSummaryRow row in IQuantitiesDataset.BidPriceSummary)
            {
                // The cursor moves down before writing, so the first data row falls just below the
                // last heading row.
                from += 1;
                lastIndex = from.ToString();

                int layercategory = row.LayerCategory;
                var cell = workSheet.Range[$"A{lastIndex}"];
                SetWinsowTextWithHeader(cell, layercategory, null);

                int userCategory = row.UserCategory;
                cell = workSheet.Range[$"B{lastIndex}"];
                SetWinsowTextWithHeader(cell, userCategory, null);

                int improve = row.Improvement;
                cell = workSheet.Range[$"G{lastIndex}"];
                SetWinsowTextWithHeader(cell, improve, null);

                // Muestra Decimal
                if (row.Type == (int)ReportValueType.vrMeter)
                {
                    cell = workSheet.Range[$"E{lastIndex}"];
                    SetWinsowTextWithHeader(cell, row.Value, format4);
                }
                // Muestra QTY
                if (row.Type == (int)ReportValueType.vrUnit)
                {
                    cell = workSheet.Range[$"G{lastIndex}"];
                    SetWinsowTextWithHeader(cell, row.Value, format4);
                }
                // muestra Text
                if (row.Type == (int)ReportValueType.vrText)
                {
                    cell = workSheet.Range[$"F{lastIndex}"];
                    // Text values that parse as whole numbers are written as ints, so Excel stores
                    // them as numbers instead of text.
                    if (int.TryParse(row.Value, out int number))
                        SetWinsowTextWithHeader(cell, number, null);
                    else
                        SetWinsowTextWithHeader(cell, row.Value, null);
                };

                cell = workSheet.Range[$"D{lastIndex}"];
                SetWinsowTextWithHeader(cell, row.UnitPrice, null);

                cell = workSheet.Range[$"C{lastIndex}"];
                // N2 formats the price as a string with two decimals and group separators for the
                // current culture.
                SetWinsowTextWithHeader(cell, row.Price.ToString("N2"), null);
            }
            from += 4;
        }
        #endregion
    }
}
