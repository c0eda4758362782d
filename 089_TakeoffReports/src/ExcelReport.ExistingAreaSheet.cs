/*
 * Fills one worksheet with a table of existing-area quantities taken from
 * m_Quantities.ExistingAreaQuantities. It writes a merged title, then two heading rows framed
 * together, then one row per quantity from row 5 down. Material rows get the heading fill across
 * columns A to F. Column widths are fitted to the content at the end.
 */
using System;
using System.Reflection;

namespace Takeoff.Reports
{
    public partial class ExcelReport
    {
        private void WriteExistingAreaSheet(Microsoft.Office.Interop.Excel.Worksheet sheet)
        {
            sheet.Name = SafeSheetName(AssemblyContext.GetResourceString("Overview", true));
            Microsoft.Office.Interop.Excel.Range range;
            Microsoft.Office.Interop.Excel.Font font;
            // FromArgb builds an RGB colour, and ToOle converts it to the integer form that
            // Excel's Tab.Color expects.
            sheet.Tab.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(250, 56, 57));
            range = sheet.Range["A1", Missing.Value];
            range.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            range.Font.Bold = true;
            range = sheet.Range["A1", "D2"];
            range.Merge(Missing.Value);
            range.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThick;
            font = range.Font;
            // The size is raised relative to the font's current size, so the title stays 2 points
            // larger than whatever the default is.
            font.Size = font.Size + 2;
            WriteResourceText(range, "Existing Area Quantities");

            int row = 3;
            string rowText = row.ToString();
            // With no quantities, the sheet holds only the title, and then the columns are fitted.
            if (m_Quantities.ExistingAreaQuantities.Count > 0)
            {
                range = sheet.Range["A" + rowText, Missing.Value];
                range.Font.Bold = true;
                WriteResourceText(range, "Area");
                range = sheet.Range["B" + rowText, Missing.Value];
                range.Font.Bold = true;
                range.Interior.Color = m_HeadingColor;
                WriteResourceText(range, "Summary");
                row += 1;
                rowText = row.ToString();
                // The frame covers both heading rows: row 3 with Area and Summary, and row 4 with
                // the column headings, over A3:F4.
                System.Int32 previousRow = row - 1;
                range = sheet.Range[("A" + previousRow.ToString()), ("F" + rowText)];
                DrawThinFrame(range);
                range = sheet.Range["B" + rowText, Missing.Value];
                range.Font.Bold = true;
                WriteResourceText(range, "Material - Improvement");

                range = sheet.Range["C" + rowText, Missing.Value];
                range.Font.Bold = true;
                WriteResourceText(range, "Total Quantity");
                range = sheet.Range["D" + rowText, Missing.Value];
                range.Font.Bold = true;
                range.Interior.Color = m_HeadingColor;
                WriteResourceText(range, "Material");
                range = sheet.Range["E" + rowText, Missing.Value];
                range.Font.Bold = true;
                range.Interior.Color = m_HeadingColor;
                WriteResourceText(range, "Total Volume");
                range = sheet.Range["F" + rowText, Missing.Value];
                range.Font.Bold = true;
                range.Interior.Color = m_HeadingColor;
                WriteValue(range, String.Format("{0} [{1}]", AssemblyContext.GetResourceString("Area", true), m_Units.VolumeAbbreviation()), null);
                // Each data row takes the next row number, so with three quantities they land on
                // rows 5, 6 and 7.
                foreach (QuantitiesDataSet.ExistingAreaQuantitiesRow quantity in m_Quantities.ExistingAreaQuantities)
                {
                    row += 1;
                    rowText = row.ToString();
                    range = sheet.Range["A" + rowText, Missing.Value];
                    WriteValue(range, quantity.AOI, null);
                    range = sheet.Range["B" + rowText, Missing.Value];
                    // Column B shows the material layer for material rows and the improvement for
                    // the others.
                    if (quantity.IsMaterial) WriteValue(range, quantity.MaterialLayer, null);
                    else WriteValue(range, quantity.Improvement, null);
                    range = sheet.Range["C" + rowText, Missing.Value];
                    WriteDisplayedQuantity(range, quantity.DisplayArea, 4.0);
                    range = sheet.Range["D" + rowText, Missing.Value];
                    WriteValue(range, quantity.Material, null);
                    range = sheet.Range["E" + rowText, Missing.Value];
                    WritePlainText(range, quantity.DisplayThickness);
                    // A zero volume leaves column F empty instead of writing 0.
                    if (quantity.Volume != 0.0D)
                    {
                        range = sheet.Range["F" + rowText, Missing.Value];
                        WriteDisplayedVolume(range, null, quantity.Volume);
                    }
                    // This fill marks material rows across all six columns, matching the colour of
                    // the heading cells.
                    if (quantity.IsMaterial)
                    {
                        range = sheet.Range["A" + rowText, "F" + rowText];
                        range.Interior.Color = range.Interior.Color = m_HeadingColor;
                    }
                }
            }
            // AutoFit runs before WrapText is turned on, so each column's width follows its
            // unwrapped content.
            sheet.Columns.AutoFit();
            sheet.Columns.WrapText = true;
        }
    }
}
