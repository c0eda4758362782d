/*
 * Writes a material cost summary block into an Excel worksheet from one of two tables in
 * m_Quantities, using one of two layouts. The first layout has a user category column and runs to
 * column H; the second has none and runs to column G. Each method starts at the caller's row
 * cursor and writes a merged bold title row, a bold header row, then one row per table entry. It
 * advances the cursor through the ref parameter so the caller can place the next section below,
 * and both methods write nothing and leave the cursor unchanged when their table is empty.
 */
using Microsoft.Office.Interop.Excel;

using Takeoff.Utilities;

using Brimeto.Sdk;
using Brimeto.Sdk.Construction;

using TakeoffProject_v2.Models;
using Brimeto.Sdk.Interfaces;

using Constants = DortevioUS.DortevioConstructionConfig.Utilities.Constants;


namespace Takeoff.Reports
{
    public partial class ExcelReport
    {
        /// <summary>
        /// Reads and advances rowIndex. For a start of 10 with two summary rows, the title goes on
        /// row 10, the headers on 11 and the entries on 12 and 13, and rowIndex comes back as 17.
        /// </summary>
        private void WriteMaterialCostSummary(Worksheet sheet, ref int rowIndex)
        {
            // The row number is kept as text because every range address is built by string
            // concatenation. It must be refreshed after each rowIndex change, or later writes land
            // on the previous row.
            string rowText = rowIndex.ToString();

            // With no rows, nothing is written and rowIndex stays as passed in.
            if (m_Quantities.MaterialCostSummary.Rows.Count > 0)
            {
                Range range = sheet.Range["A" + rowText, "C" + rowText];
                range.Merge();
                DrawThinFrame(range);

                // Formatting after the merge targets only cell A, the top-left cell that holds the
                // merged area's value and font.
                range = sheet.Range["A" + rowText];
                Font font = range.Font;
                // Grows the title by one point over the cell's current size, so the result depends
                // on the font the cell already has.
                font.Size = font.Size + 1;

                range.Font.Bold = true;
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                WriteResourceText(range, "Cost Summary");

                rowIndex++;
                rowText = rowIndex.ToString();

                // add header data
                range = sheet.Range["A" + rowText, "B" + rowText];
                DrawThinFrame(range);

                range = sheet.Range["A" + rowText];
                range.Font.Bold = true;
                WriteResourceText(range, "Material");

                range = sheet.Range["B" + rowText];
                range.Font.Bold = true;
                WriteResourceText(range, "User Category");

                range = sheet.Range["C" + rowText];
                // Only this heading gets m_PriceHeadingColor as its fill.
                range.Interior.Color = m_PriceHeadingColor;

                range.Font.Bold = true;
                WriteResourceText(range, "Unit Price");

                range = sheet.Range["D" + rowText];
                range.Font.Bold = true;
                WriteResourceText(range, "Volume");

                range = sheet.Range["E" + rowText];
                range.Font.Bold = true;
                WriteResourceText(range, "Weight");

                range = sheet.Range["F" + rowText];
                range.Font.Bold = true;
                WriteResourceText(range, "Unit Price Sup. Cost");

                range = sheet.Range["G" + rowText];
                range.Font.Bold = true;
                WriteResourceText(range, "Sup. Cost Factor");

                range = sheet.Range["H" + rowText];
                range.Font.Bold = true;
                WriteResourceText(range, "Total Price");

                // Each entry takes the next row, so the block grows downward by one row per table
                // row in enumeration order.
                foreach (QuantitiesDataSet.MaterialCostSummaryRow summaryRow in m_Quantities.MaterialCostSummary)
                {
                    rowIndex++;
                    rowText = rowIndex.ToString();
                    range = sheet.Range["A" + rowText];
                    WriteValue(range, summaryRow.Material, null);

                    range = sheet.Range["B" + rowText];
                    WriteValue(range, summaryRow.UserCategory, null);

                    string sqm;
                    string cum;
                    string ton;

                    int units = summaryRow.Type;
                    string displayValue;

                    // Only the returned display text is used below; the sqm, cum and ton outputs
                    // are filled only because the signature requires them.
                    displayValue = SplitDisplayedQuantity(summaryRow.Value, out sqm, out cum, out ton);

                    // The three Type checks test one value, so at most one quantity cell is
                    // written per entry. Types 3 and 4 both target column E, and any Type other
                    // than 1, 3 or 4 leaves columns D and E blank for that entry.
                    if (units == 1)
                    {
                        range = sheet.Range["D" + rowText];
                        WriteDisplayedLength(range, displayValue, Constants.UnitTypes.Volume);
                    }

                    if (units == 4)
                    {
                        range = sheet.Range["E" + rowText];
                        WriteDisplayedQuantity(range, displayValue, Constants.UnitTypes.Volume);
                    }

                    if (units == 3)
                    {
                        range = sheet.Range["E" + rowText];
                        WriteDisplayedVolume(range, displayValue, Constants.UnitTypes.Volume);
                    }

                    range = sheet.Range["G" + rowText];
                    WriteValue(range, summaryRow.SupCFactor, null);

                    range = sheet.Range["F" + rowText];
                    WriteValue(range, summaryRow.UnitPrice, null);

                    range = sheet.Range["H" + rowText];
                    double total = summaryRow.Price;
                    // Price is written as text formatted with "n2", giving two decimals and the
                    // current culture's group separator; 1234.5 appears as 1,234.50 under en-US.
                    WriteValue(range, total.ToString("n2"), null);
                }

                // Moves past the last entry row and leaves three blank spacer rows before whatever
                // the caller writes next.
                rowIndex = rowIndex + 4;
            }
        }

        /// <summary>
        /// Same flow and row arithmetic as WriteMaterialCostSummary, but reads
        /// MaterialCostSummary2, which has no user category. Every column after A therefore shifts
        /// one to the left and the block ends at G.
        /// </summary>
        private void WriteMaterialCostSummary2(Worksheet sheet, ref int rowIndex)
        {
            string rowText = rowIndex.ToString();
            if (m_Quantities.MaterialCostSummary2.Rows.Count > 0)
            {
                // Here the title is merged over A:B only, two columns instead of three.
                Range range = sheet.Range["A" + rowText, "B" + rowText];
                range.Merge();
                DrawThinFrame(range);

                range = sheet.Range["A" + rowText];
                Font font = range.Font;
                font.Size = font.Size + 1;

                range.Font.Bold = true;
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                WriteResourceText(range, "Cost Summary");

                rowIndex++;
                rowText = rowIndex.ToString();

                // add header data
                range = sheet.Range["A" + rowText, "B" + rowText];
                DrawThinFrame(range);

                range = sheet.Range["A" + rowText];
                range.Font.Bold = true;
                WriteResourceText(range, "Material Type");

                range = sheet.Range["B" + rowText];
                range.Interior.Color = m_PriceHeadingColor;

                range.Font.Bold = true;
                WriteResourceText(range, "Unit Price");

                range = sheet.Range["C" + rowText];
                range.Font.Bold = true;
                WriteResourceText(range, "Volume");

                range = sheet.Range["D" + rowText];
                range.Font.Bold = true;
                WriteResourceText(range, "Weight");

                range = sheet.Range["E" + rowText];
                range.Font.Bold = true;
                WriteResourceText(range, "Unit Price Sup. Cost");

                range = sheet.Range["F" + rowText];
                range.Font.Bold = true;
                WriteResourceText(range, "Sup. Cost Factor");

                range = sheet.Range["G" + rowText];
                range.Font.Bold = true;
                WriteResourceText(range, "Total Price");
                // In this layout the Total Price heading also gets its own frame, besides the A:B
                // frame drawn above.
                DrawThinFrame(range);

                foreach (QuantitiesDataSet.MaterialCostSummary2Row summaryRow in m_Quantities.MaterialCostSummary2)
                {
                    rowIndex++;
                    rowText = rowIndex.ToString();
                    range = sheet.Range["A" + rowText];
                    WriteValue(range, summaryRow.Material, null);

                    string sqm;
                    string cum;
                    string ton;

                    int units = summaryRow.Type;
                    string displayValue;

                    // As above, only the display text is used; the split outputs are ignored.
                    displayValue = SplitDisplayedQuantity(summaryRow.Value, out sqm, out cum, out ton);

                    // Type 1 goes to column C, and types 3 and 4 both go to column D. Any other
                    // Type leaves both quantity cells empty for the entry.
                    if (units == 1)
                    {
                        range = sheet.Range["C" + rowText];
                        WriteDisplayedLength(range, displayValue, Constants.UnitTypes.Volume);
                    }

                    if (units == 4)
                    {
                        range = sheet.Range["D" + rowText];
                        WriteDisplayedQuantity(range, displayValue, Constants.UnitTypes.Volume);
                    }

                    if (units == 3)
                    {
                        range = sheet.Range["D" + rowText];
                        WriteDisplayedVolume(range, displayValue, Constants.UnitTypes.Volume);
                    }

                    range = sheet.Range["E" + rowText];
                    WriteValue(range, summaryRow.UnitPrice, null);

                    range = sheet.Range["F" + rowText];
                    WriteValue(range, summaryRow.SupCFactor, null);

                    range = sheet.Range["G" + rowText];
                    double total = summaryRow.Price;
                    // Same "n2" text formatting as the first layout, so the total is stored as a
                    // culture-formatted string rather than a number.
                    WriteValue(range, total.ToString("n2"), null);
                }

                // Leaves the cursor three blank rows past the last entry, matching the spacing of
                // the first layout.
                rowIndex = rowIndex + 4;
            }
        }
    }
}
