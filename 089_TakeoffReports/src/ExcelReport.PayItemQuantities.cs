/*
 * Writes a Pay Item Quantities section into an Excel worksheet through Office interop, and sorts
 * the combined design length and cross-sectional area tables by user category.
 * WriteDesignLengthQuantities takes the shared row counter itemNumber by reference and moves it
 * down as it writes. It writes three header rows, one row per design length quantity, an optional
 * cut/fill totals block, and then leaves a gap below. Each sort method keys every row by
 * UserCategory plus its position, orders the keys with CompareSortEntries, and copies the rows
 * into a new table in that order. Content comes from m_Quantities, and the colour fields set the
 * cell shading.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;
using Brimeto.Sdk;
using Brimeto.Vce.Types.Common;
using Brimeto.Vce.Plugins.ConstructionReports.ReportExtensions;
using Brimeto.Vce.Plugins.ConstructionReports.Takeoff.Reports;
using Brimeto.Vce.ReportEngine.Extensions;

namespace Takeoff.Reports
{
    public partial class ExcelReport
    {
        //Sort combined data - design length and cut/fill
        private QuantitiesDataSet.DesignLengthWithCrossSectionalAreaQuantitiesDataTable SortDesignLengthWithCrossSectionalArea(
            QuantitiesDataSet.DesignLengthWithCrossSectionalAreaQuantitiesDataTable tblDesignLengthCutFillQuantities)
        {
            // Each key is the category with the row's position appended, so keys stay distinct
            // even when categories repeat: two "Curb" rows at positions 0 and 3 become "Curb_0"
            // and "Curb_3". The stored index points back to the source row.
            var sortedDesignLengthCutFillQuantities = new List<SortEntry>();
            // Starts at -1 so the first increment yields 0, matching the zero-based Rows index
            // used when copying back.
            int item = -1;
            foreach (QuantitiesDataSet.DesignLengthWithCrossSectionalAreaQuantitiesRow row in tblDesignLengthCutFillQuantities)
            {
                item++;
                sortedDesignLengthCutFillQuantities.Add(new SortEntry(row.UserCategory + $"_{item}", item));
            }

            // The resulting order is whatever CompareSortEntries defines for these keys.
            sortedDesignLengthCutFillQuantities.Sort(new Comparison<SortEntry>(CompareSortEntries));
            // A fresh table of the same typed kind receives the rows, so the input table is left
            // as it was.
            var sortedTable = new QuantitiesDataSet.DesignLengthWithCrossSectionalAreaQuantitiesDataTable();
            // Rows.Add with ItemArray creates a new row from the source row's values rather than
            // moving the source row, which cannot belong to two tables.
            foreach (SortEntry entry in sortedDesignLengthCutFillQuantities)
                sortedTable.Rows.Add(tblDesignLengthCutFillQuantities.Rows[entry.Index].ItemArray);
            // An empty input gives an empty table.
            return sortedTable;
        }

        //Sort combined data - design length and cut/fill
        private QuantitiesDataSet.TotalDesignLengthWithCrossSectionalAreaQuantitiesDataTable SortTotalDesignLengthWithCrossSectionalArea(
            QuantitiesDataSet.TotalDesignLengthWithCrossSectionalAreaQuantitiesDataTable tblDesignLengthCutFillQuantities)
        {
            // Same key-sort-copy steps as the method above, applied to the totals table type.
            var sortedDesignLengthCutFillQuantities = new List<SortEntry>();
            int item = -1;
            foreach (QuantitiesDataSet.TotalDesignLengthWithCrossSectionalAreaQuantitiesRow row in tblDesignLengthCutFillQuantities)
            {
                item++;
                sortedDesignLengthCutFillQuantities.Add(new SortEntry(row.UserCategory + $"_{item}", item));
            }

            sortedDesignLengthCutFillQuantities.Sort(new Comparison<SortEntry>(CompareSortEntries));
            var sortedTable = new QuantitiesDataSet.TotalDesignLengthWithCrossSectionalAreaQuantitiesDataTable();
            foreach (SortEntry entry in sortedDesignLengthCutFillQuantities)
                sortedTable.Rows.Add(tblDesignLengthCutFillQuantities.Rows[entry.Index].ItemArray);
            return sortedTable;
        }

        /// <summary>
        /// Writing starts at row itemNumber. With no design length rows nothing is written and
        /// itemNumber is unchanged; otherwise it ends four past the last written row. Example:
        /// starting at 10 with two data rows and no totals, the headers fill rows 10 to 12, the
        /// data fills 13 and 14, and itemNumber returns as 18.
        /// </summary>
        private void WriteDesignLengthQuantities(Worksheet activeSheet, ref int itemNumber)
        {
            string rowNum = itemNumber.ToString();

            // The whole section, headers included, is skipped when there is nothing to list.
            if (m_Quantities.DesignLengthQuantities.Count > 0)
            {
                // Header row 1 -------------------------------------------------------
                Range cell = activeSheet.Range[$"B{rowNum}", $"AA{rowNum}"];
                // Columns B through AA become one title cell. The styling below targets B, the
                // top-left cell that holds the merged content.
                cell.Merge();
                FormatHeaderRange(cell);

                // Turn bold and change the font size
                cell = activeSheet.Range[$"B{rowNum}", Type.Missing];
                Font font = cell.Font;
                // Shrinks the title by one point relative to its current size.
                font.Size = font.Size - 1;
                cell.Font.Bold = true;
                cell.Interior.Color = m_PriceHeadingColor;
                cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                DrawCell(cell, "Pay Item Quantities");

                // Header row 2 -------------------------------------------------------
                itemNumber += 1;
                rowNum = itemNumber.ToString();

                // Turn bold
                cell = activeSheet.Range[$"B{rowNum}", Type.Missing];
                cell.Font.Bold = true;
                DrawCell(cell, "Pay Item");

                // Turn bold
                cell = activeSheet.Range[$"C{rowNum}", Type.Missing];
                cell.Font.Bold = true;
                DrawCell(cell, "AOI");

                cell = activeSheet.Range[$"E{rowNum}", Type.Missing];
                cell.Font.Bold = true;
                DrawCell(cell, "Improvement");

                cell = activeSheet.Range[$"AA{rowNum}", Type.Missing];
                cell.Font.Bold = true;
                DrawCell(cell, "Layer");

                // Quantity and Slope headings are centred; the data cells under Slope are
                // right-aligned.
                cell = activeSheet.Range[$"G{rowNum}", Type.Missing];
                cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                cell.Font.Bold = true;
                DrawCell(cell, "Quantity");

                cell = activeSheet.Range[$"I{rowNum}", Type.Missing];
                cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                cell.Font.Bold = true;
                DrawCell(cell, "Slope (%)");

                cell = activeSheet.Range[$"W{rowNum}", Type.Missing];
                cell.Font.Bold = true;
                DrawCell(cell, "Unit Price");

                cell = activeSheet.Range[$"X{rowNum}", Type.Missing];
                cell.Font.Bold = true;
                DrawCell(cell, "Price");

                // Header row 3 -------------------------------------------------------
                itemNumber += 1;
                rowNum = itemNumber.ToString();

                // Turn bold and change interior color
                cell = activeSheet.Range[$"E{rowNum}", Type.Missing];
                cell.Font.Bold = true;
                cell.Interior.Color = m_HeadingColor;
                DrawCell(cell, "Material");

                cell = activeSheet.Range[$"W{rowNum}", Type.Missing];
                cell.Font.Bold = true;
                cell.Interior.Color = m_HeadingColor;
                DrawCell(cell, "Unit");

                cell = activeSheet.Range[$"X{rowNum}", Type.Missing];
                cell.Font.Bold = true;
                cell.Interior.Color = m_HeadingColor;
                DrawCell(cell, "Unit");

                // Spans from header row 2 (itemNumber - 1) to header row 3, so both column-heading
                // rows get header formatting together. Row 1 was formatted on its own when it was
                // merged.
                cell = activeSheet.Range[$"B{itemNumber - 1}", $"AA{rowNum}"];
                FormatHeaderRange(cell);

                // Data
                foreach (QuantitiesDataSet.DesignLengthQuantitiesRow item in m_Quantities.DesignLengthQuantities)
                {
                    // The first data row lands directly below header row 3.
                    itemNumber = itemNumber + 1;
                    rowNum = itemNumber.ToString();

                    cell = activeSheet.Range[$"B{rowNum}", Type.Missing];
                    SetCellValue(cell, item.UserCategory, null);

                    cell = activeSheet.Range[$"C{rowNum}", Type.Missing];
                    SetCellValue(cell, item.AOI, null);

                    cell = activeSheet.Range[$"E{rowNum}", Type.Missing];

                    // Column E holds the material name for material rows and the improvement name
                    // for all others.
                    if (item.IsMaterial)
                        SetCellValue(cell, item.Material, null);
                    else
                        SetCellValue(cell, item.Improvement, null);

                    cell = activeSheet.Range[$"AA{rowNum}", Type.Missing];
                    SetCellValue(cell, item.LayerCategory, null);

                    var displayLength = DisplayLengthWithUnitLabel(item.DisplayLength);
                    var slopePercent = "";

                    // For slope-based rows the label moves to the Slope (%) column and Quantity is
                    // left blank, so each row fills at most one of G or I.
                    if (item.SlopeLengthFlag)
                    {
                        slopePercent = displayLength;
                        displayLength = "";
                    }

                    cell = activeSheet.Range[$"G{rowNum}", Type.Missing];
                    DrawDisplayLength(cell, displayLength, 7);

                    cell = activeSheet.Range[$"I{rowNum}", Type.Missing];
                    cell.HorizontalAlignment = XlHAlign.xlHAlignRight;
                    DrawDisplayLength(cell, slopePercent, 7);

                    cell = activeSheet.Range[$"W{rowNum}", Type.Missing];
                    SetCellValue(cell, item.UnitPrice, null);

                    cell = activeSheet.Range[$"X{rowNum}", Type.Missing];
                    // The price is written as text with three decimal places, following the spaced
                    // digit pattern in the format string.
                    SetCellValue(cell, item.Price.ToString("### ### ##0.000"), null);

                    // Material rows are shaded across the full B to AA width, matching the
                    // Material heading colour.
                    if (item.IsMaterial)
                    {
                        var materialRange = activeSheet.Range[$"B{rowNum}", $"AA{rowNum}"];
                        var interior = materialRange.Interior;

                        materialRange.Interior.Color = m_HeadingColor;
                        interior.Color = m_HeadingColor;
                    }
                }

                // The totals block appears only when GetShowTotals approves the design length
                // table. Its rows, however, come from TotalDesignLengthQuantities.
                if (TakeoffReport.GetShowTotals(m_Quantities.DesignLengthQuantities))
                {
                    // Totals header row -------------------------------------------------------
                    itemNumber += 1;
                    rowNum = itemNumber.ToString();

                    // This title merges B through X, narrower than the B to AA title of the main
                    // section.
                    cell = activeSheet.Range[$"B{rowNum}", $"X{rowNum}"];
                    cell.Merge(Type.Missing);
                    FormatHeaderRange(cell);

                    cell = activeSheet.Range[$"B{rowNum}", Type.Missing];
                    Font font2 = cell.Font;
                    font2.Size = font2.Size - 1;
                    cell.Font.Bold = true;
                    // Shaded with the fill colour instead of the price heading colour used for the
                    // section title.
                    cell.Interior.Color = m_FillColor;
                    cell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    DrawCell(cell, "Cut/Fill Totals");

                    // Cut/Fill Data
                    foreach (QuantitiesDataSet.TotalDesignLengthQuantitiesRow cutFillQuantityItem in m_Quantities
                        .TotalDesignLengthQuantities)
                    {
                        // Each total row follows the previous written row and uses the data row
                        // layout, except that the AOI column C is not filled.
                        itemNumber += 1;
                        rowNum = itemNumber.ToString();

                        cell = activeSheet.Range[$"B{rowNum}", Type.Missing];
                        SetCellValue(cell, cutFillQuantityItem.UserCategory, null);

                        cell = activeSheet.Range[$"E{rowNum}", Type.Missing];

                        if (cutFillQuantityItem.IsMaterial)
                            SetCellValue(cell, cutFillQuantityItem.Material, null);
                        else
                            SetCellValue(cell, cutFillQuantityItem.Improvement, null);

                        cell = activeSheet.Range[$"AA{rowNum}", Type.Missing];
                        SetCellValue(cell, cutFillQuantityItem.LayerCategory, null);

                        var lengthLabel = DisplayLengthWithUnitLabel(cutFillQuantityItem.DisplayLength);
                        var slopePercent = "";

                        // Same swap as in the data rows: slope-based totals show their label under
                        // Slope (%) instead of Quantity.
                        if (cutFillQuantityItem.SlopeLengthFlag)
                        {
                            slopePercent = lengthLabel;
                            lengthLabel = "";
                        }

                        cell = activeSheet.Range[$"G{rowNum}", Type.Missing];
                        DrawDisplayLength(cell, lengthLabel, 7);

                        cell = activeSheet.Range[$"I{rowNum}", Type.Missing];
                        cell.HorizontalAlignment = XlHAlign.xlHAlignRight;
                        DrawDisplayLength(cell, slopePercent, 7);

                        cell = activeSheet.Range[$"W{rowNum}", Type.Missing];
                        SetCellValue(cell, cutFillQuantityItem.UnitPrice, null);

                        cell = activeSheet.Range[$"X{rowNum}", Type.Missing];
                        SetCellValue(cell, cutFillQuantityItem.Price.ToString("### ### ##0.000"), null);

                        // Material totals get the same full-width shading as material data rows.
                        if (cutFillQuantityItem.IsMaterial)
                        {
                            var materialRange = activeSheet.Range[$"B{rowNum}", $"AA{rowNum}"];
                            var interior = materialRange.Interior;

                            materialRange.Interior.Color = m_HeadingColor;
                            interior.Color = m_HeadingColor;
                        }
                    }
                }

                // One step moves past the last written row and three more leave blank rows, so the
                // next section starts four rows below this one's end.
                itemNumber += 1 + 2 + 1;
            }
        }
    }
}
