/*
 * Writes the design-area section of an Excel worksheet from the quantities data set. The section
 * is a merged title row, two header rows and one row per design-area quantity, followed by a
 * totals block with one row per total record when totals are enabled. The caller's row counter is
 * passed by reference and moved forward as each row is written, so the caller's next section
 * starts where this one ends. Cells are filled through the class's shared helpers putText,
 * formatCell, formatCell2, formatCell3, fmtArea and drawBorders, and shaded with its colour
 * fields.
 */
using System;
using System.Reflection;
using Brimeto.Sdk;
using Excel = Microsoft.Office.Interop.Excel;

namespace Takeoff.Reports
{
    public partial class ExcelReport
    {
        /// <summary>
        /// On entry, row is the first row to write. On return it points two rows below the last row
        /// written. If there are no design-area quantities, nothing is written and row is
        /// unchanged. Example: starting at row 5 with three quantities and no totals, this writes
        /// rows 5 to 10 and returns 12.
        /// </summary>
        private void OutputWorksheet(Excel.Worksheet wsh, ref int row)
        {
            // Cell addresses are built as a column letter plus this string, so the string must be
            // rebuilt after every increment of row.
            string rows = row.ToString();

            if (m_Quantities.DesignAreaQuantities.Count > 0)
            {
                // Merge the first 8 columns of the title row.
                Excel.Range rg = wsh.Range["A" + rows, "H" + rows];
                rg.Merge(Missing.Value);
                drawBorders(rg);

                // Enlarge the font, bold it and shade it.
                rg = wsh.Range["A" + rows, Missing.Value];
                // Only the top-left cell's font is enlarged, because after the merge that cell
                // holds what the whole A to H block shows.
                Excel.Font fnt = rg.Font;
                fnt.Size = fnt.Size + 1;

                rg.Font.Bold = true;
                rg.Interior.Color = m_PriceHeadingColor;
                rg.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                putText(rg, "Design Areas");

                row++;
                rows = row.ToString();

                // First header row: labels go in columns A, C, E and G, then I, J, O and P. The
                // columns between them stay blank.
                rg = wsh.Range["A" + rows, Missing.Value];
                rg.Font.Bold = true;
                putText(rg, "User Category");

                rg = wsh.Range["C" + rows, Missing.Value];
                rg.Font.Bold = true;
                putText(rg, "AOI");

                rg = wsh.Range["E" + rows, Missing.Value];
                rg.Font.Bold = true;
                putText(rg, "Material/ Improvement");

                rg = wsh.Range["G" + rows, Missing.Value];
                rg.Font.Bold = true;
                putText(rg, "Layers");

                rg = wsh.Range["I" + rows, Missing.Value];
                rg.Font.Bold = true;
                putText(rg, "Surface Area");

                rg = wsh.Range["J" + rows, Missing.Value];
                rg.Font.Bold = true;
                putText(rg, "Planimetric");

                rg = wsh.Range["O" + rows, Missing.Value];
                rg.Font.Bold = true;
                putText(rg, "Unit");

                rg = wsh.Range["P" + rows, Missing.Value];
                rg.Font.Bold = true;
                putText(rg, "Total");

                // Second header row, shaded.
                row++;
                rows = row.ToString();

                // Second header row: only the labelled cells are shaded, with m_HeadingColor
                // instead of the section title's colour.
                rg = wsh.Range["E" + rows, Missing.Value];
                rg.Font.Bold = true;
                rg.Interior.Color = m_HeadingColor;
                putText(rg, "Description");

                rg = wsh.Range["L" + rows, Missing.Value];
                rg.Font.Bold = true;
                rg.Interior.Color = m_HeadingColor;
                putText(rg, "Thickness");

                rg = wsh.Range["M" + rows, Missing.Value];
                rg.Font.Bold = true;
                rg.Interior.Color = m_HeadingColor;
                putText(rg, "Volume");

                rg = wsh.Range["O" + rows, Missing.Value];
                rg.Font.Bold = true;
                rg.Interior.Color = m_HeadingColor;
                putText(rg, "Unit Price");

                rg = wsh.Range["P" + rows, Missing.Value];
                rg.Font.Bold = true;
                rg.Interior.Color = m_HeadingColor;
                putText(rg, "Price");

                // The border covers both header rows, starting from the row above this one, but
                // only columns A to H. The numeric columns to the right get no border here.
                rg = wsh.Range["A" + (row - 1).ToString(), "H" + rows];
                drawBorders(rg);

                // Writes one worksheet row per design-area record, in the order the table
                // enumerates them.
                foreach (QuantitiesDataSet.DesignAreaQuantitiesRow r in this.m_Quantities.DesignAreaQuantities)
                {
                    row++;
                    rows = row.ToString();

                    rg = wsh.Range["A" + rows, Missing.Value];
                    formatCell(rg, r.UserCategory);

                    rg = wsh.Range["C" + rows, Missing.Value];
                    formatCell(rg, r.AOI);

                    rg = wsh.Range["E" + rows, Missing.Value];

                    // Column E shows either the material or the improvement name, chosen by
                    // IsMaterial, so one header serves both kinds of record.
                    if (r.IsMaterial)
                    {
                        formatCell(rg, r.Material);
                    }
                    else
                    {
                        formatCell(rg, r.Improvement);
                    }

                    rg = wsh.Range["G" + rows, Missing.Value];
                    formatCell(rg, r.LayerCategory);

                    string plan = "", surf = "";

                    if (!r.SurfaceAreaFlag)
                    {
                        surf = fmtArea(r.DisplayArea);
                    }
                    else
                    {
                        plan = fmtArea(r.DisplayArea);
                    }

                    rg = wsh.Range["I" + rows, Missing.Value];
                    formatCell2(rg, surf, 3);

                    rg = wsh.Range["J" + rows, Missing.Value];
                    formatCell2(rg, plan, 3);

                    rg = wsh.Range["L" + rows, Missing.Value];
                    formatCell(rg, r.DisplayThickness);

                    rg = wsh.Range["M" + rows, Missing.Value];
                    formatCell3(rg, r.DisplayVolume, 3);

                    rg = wsh.Range["O" + rows, Missing.Value];
                    formatCell(rg, r.UnitPrice);

                    rg = wsh.Range["P" + rows, Missing.Value];
                    // "C" formats the price as currency in the current culture; for example,
                    // 1234.5 becomes "$1,234.50" under en-US. The unit price above is passed to
                    // formatCell without formatting.
                    formatCell(rg, r.Price.ToString("C"));

                    // Material rows are shaded across A to H with the header colour, which sets
                    // them apart from improvement rows.
                    if (r.IsMaterial)
                    {
                        rg = wsh.Range["A" + rows, "H" + rows];
                        rg.Interior.Color = rg.Interior.Color = m_HeadingColor;
                    }
                }

                // The totals block is written only when GetShowTotals returns true for the
                // design-area table. Otherwise the section ends after the detail rows.
                if (TakeoffReport.GetShowTotals(m_Quantities.DesignAreaQuantities))
                {
                    row++;
                    rows = row.ToString();

                    // Merge the first 8 columns and make the Grand-total Row bold and shaded.
                    rg = wsh.Range["A" + rows, "H" + rows];
                    rg.Merge(Missing.Value);
                    drawBorders(rg);

                    rg = wsh.Range["A" + rows, Missing.Value];
                    fnt = rg.Font;
                    fnt.Size = fnt.Size + 1;

                    rg.Font.Bold = true;
                    // The totals title is shaded with m_FillColor, not the m_PriceHeadingColor
                    // used on the section title.
                    rg.Interior.Color = m_FillColor;
                    rg.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    putText(rg, "Design Area Totals");

                    // Totals rows leave the AOI column C empty and always put DisplayArea in
                    // column I, with no split between surface and planimetric.
                    foreach (QuantitiesDataSet.TotalDesignAreaQuantitiesRow qr in m_Quantities.TotalDesignAreaQuantities)
                    {
                        row++;
                        rows = row.ToString();

                        rg = wsh.Range["A" + rows, Missing.Value];
                        formatCell(rg, qr.UserCategory);

                        rg = wsh.Range["E" + rows, Missing.Value];

                        if (qr.IsMaterial)
                        {
                            formatCell(rg, qr.Material);
                        }
                        else
                        {
                            formatCell(rg, qr.Improvement);
                        }

                        rg = wsh.Range["G" + rows, Missing.Value];
                        formatCell(rg, qr.LayerCategory);

                        rg = wsh.Range["I" + rows, Missing.Value];
                        formatCell2(rg, qr.DisplayArea, 3);

                        rg = wsh.Range["L" + rows, Missing.Value];
                        formatCell(rg, qr.DisplayThickness);

                        rg = wsh.Range["M" + rows, Missing.Value];
                        formatCell3(rg, qr.DisplayVolume, 3);

                        rg = wsh.Range["O" + rows, Missing.Value];
                        formatCell(rg, qr.UnitPrice);

                        rg = wsh.Range["P" + rows, Missing.Value];
                        formatCell(rg, qr.Price.ToString("C"));

                        // Applies the same material shading as the detail rows.
                        if (qr.IsMaterial)
                        {
                            rg = wsh.Range["A" + rows, "H" + rows];
                            Excel.Interior intr = rg.Interior;
                            rg.Interior.Color = intr.Color = m_HeadingColor;
                        }
                    }
                }

                // Moving forward by two leaves one blank row between this section and whatever the
                // caller writes next.
                row += 2;
            }
        }
    }
}
