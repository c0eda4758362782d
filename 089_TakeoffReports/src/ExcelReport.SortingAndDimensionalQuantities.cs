/*
 * Reorders quantity rows for the report and writes the dimensional-quantities section of an Excel
 * worksheet. Each sort method builds a list of string-key and row-index pairs from a source table,
 * sorts the list with compareLabels, then copies the source rows into a new table of the same type
 * in the sorted order. HandleDimension reads m_Quantities and writes one row per
 * length-with-cross-section entry, then an optional totals block. It advances the caller's row
 * counter as it goes, so the next section starts below it.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;

namespace Takeoff.Reports
{
    public partial class ExcelReport
    {
        /// <summary>
        /// Orders two sort entries by their string keys alone, using string.CompareTo, which
        /// compares by the current culture rather than ordinally; the stored row index plays no
        /// part in the comparison.
        /// </summary>
        private int compareLabels(ExcelReport.DataSorting dataS1, ExcelReport.DataSorting dataS2)
        {
            return dataS1.Key.CompareTo(dataS2.Key);
        }

        /// <summary>
        /// Returns a new table with the rows of dt ordered by UserCategory; dt itself is left
        /// unchanged, and an empty dt gives an empty table.
        /// </summary>
        private QuantitiesDataSet.DesignAreaQuantitiesDataTable sortDesignAreaQuantitiesDataTable(QuantitiesDataSet.DesignAreaQuantitiesDataTable dt)
        {
            List<ExcelReport.DataSorting> list = new List<ExcelReport.DataSorting>();
            // Starting at -1 makes the first row's index 0 after the increment, so each index
            // matches the row's position in dt.Rows.
            int index = -1;
            foreach (QuantitiesDataSet.DesignAreaQuantitiesRow designAreaQuantitiesRow in dt)
            {
                index++;
                // The zero-padded position makes every key unique and keeps rows with the same
                // category in their original order; for example, category "Road" at position 7
                // gives "Road00007". Five digits keep this order for positions up to 99999.
                list.Add(new ExcelReport.DataSorting(designAreaQuantitiesRow.UserCategory + index.ToString("D5"), index));
            }
            // List.Sort is not stable by itself, so the unique keys built above are what fix the
            // order of rows whose categories tie.
            list.Sort(new Comparison<ExcelReport.DataSorting>(this.compareLabels));
            QuantitiesDataSet.DesignAreaQuantitiesDataTable designAreaQuantitiesDataTable = new QuantitiesDataSet.DesignAreaQuantitiesDataTable();
            foreach (ExcelReport.DataSorting dataSorting in list)
            {
                // ItemArray hands the row's values to Rows.Add, which creates a new row in the new
                // table instead of moving the source row, because a DataRow can belong to only one
                // table.
                designAreaQuantitiesDataTable.Rows.Add(dt.Rows[dataSorting.Index].ItemArray);
            }
            return designAreaQuantitiesDataTable;
        }

        /// <summary>
        /// Same scheme as the design-area sort, applied to the totals table: key by UserCategory
        /// plus padded position, sort, then copy rows into a fresh table.
        /// </summary>
        private QuantitiesDataSet.TotalDesignAreaQuantitiesDataTable sortDesignAreaTotalQuantitiesDataTable(QuantitiesDataSet.TotalDesignAreaQuantitiesDataTable dt)
        {
            List<ExcelReport.DataSorting> list = new List<ExcelReport.DataSorting>();
            int index = -1;
            foreach (QuantitiesDataSet.TotalDesignAreaQuantitiesRow totalDesignAreaQuantitiesRow in dt)
            {
                index++;
                list.Add(new ExcelReport.DataSorting(totalDesignAreaQuantitiesRow.UserCategory + index.ToString("D5"), index));
            }
            list.Sort(new Comparison<ExcelReport.DataSorting>(this.compareLabels));
            QuantitiesDataSet.TotalDesignAreaQuantitiesDataTable totalDesignAreaQuantitiesDataTable = new QuantitiesDataSet.TotalDesignAreaQuantitiesDataTable();
            foreach (ExcelReport.DataSorting dataSorting in list)
            {
                totalDesignAreaQuantitiesDataTable.Rows.Add(dt.Rows[dataSorting.Index].ItemArray);
            }
            return totalDesignAreaQuantitiesDataTable;
        }

        /// <summary>
        /// Sorts topsoil summary rows by material, keeping loose-density rows apart from the
        /// others.
        /// </summary>
        private QuantitiesDataSet.TopsoilVolumeSummaryDataTable sortTopsoilVolumeSummaryDataTable(QuantitiesDataSet.TopsoilVolumeSummaryDataTable dt)
        {
            List<ExcelReport.DataSorting> list = new List<ExcelReport.DataSorting>();
            int index = -1;
            foreach (QuantitiesDataSet.TopsoilVolumeSummaryRow topsoilVolumeSummaryRow in dt)
            {
                index++;
                // The "~" prefix gives a loose-density row a different key from a non-loose row of
                // the same material. No position suffix is added, so rows with identical keys can
                // come out of List.Sort in any relative order.
                list.Add(new ExcelReport.DataSorting((topsoilVolumeSummaryRow.LooseDensity ? "~" : "") + topsoilVolumeSummaryRow.Material, index));
            }
            // The rows are copied in the sorted order below, exactly as in the other two sort
            // methods.
            list.Sort(new Comparison<ExcelReport.DataSorting>(this.compareLabels));
            QuantitiesDataSet.TopsoilVolumeSummaryDataTable topsoilVolumeSummaryDataTable = new QuantitiesDataSet.TopsoilVolumeSummaryDataTable();
            foreach (ExcelReport.DataSorting dataSorting in list)
            {
                topsoilVolumeSummaryDataTable.Rows.Add(dt.Rows[dataSorting.Index].ItemArray);
            }
            return topsoilVolumeSummaryDataTable;
        }

        /// <summary>
        /// Writes the dimensional-quantities block starting at curRow. Because curRow is passed by
        /// ref, it leaves the caller four rows below the last written row. When there are no
        /// length-with-cross-section rows, nothing is written and curRow is unchanged.
        /// </summary>
        private void HandleDimension(Microsoft.Office.Interop.Excel.Worksheet ws, ref int curRow)
        {
            string cellItem = curRow.ToString();
            // The whole section, including its heading, is skipped when the table is empty.
            if (0 < this.m_Quantities.DesignLengthWithCrossSectionalAreaQuantities.Count)
            {
                Range range = ws.Range["A" + cellItem, "J" + cellItem];
                range.Merge(Type.Missing);
                MergedCellsAlignCenter(range);
                // After merging A:J, formatting and text go to the single cell A, the top-left
                // cell of the merged area. The font grows by a tenth, for example from 10 to 11
                // points.
                range = ws.Range["A" + cellItem, Type.Missing];
                range.Font.Size *= 1.1;
                this.addToCell(range, TakeoffResourceStrings.DimensionalQuantities);
                foreach (QuantitiesDataSet.DesignLengthWithCrossSectionalAreaQuantitiesRow designLengthWithCrossSectionalAreaQuantitiesRow in this.m_Quantities.DesignLengthWithCrossSectionalAreaQuantities)
                {
                    curRow++;
                    cellItem = curRow.ToString();
                    range = ws.Range["A" + cellItem, Type.Missing];
                    this.addToCell(range, designLengthWithCrossSectionalAreaQuantitiesRow.UserCategory, null);
                    range = ws.Range["C" + cellItem, Type.Missing];
                    this.addToCell(range, designLengthWithCrossSectionalAreaQuantitiesRow.AOI, null);
                    range = ws.Range["D" + cellItem, Type.Missing];
                    bool writeImprovement;
                    // Column D shows Material for material rows and Improvement for all others;
                    // the flag picks exactly one of the two writes.
                    if (!designLengthWithCrossSectionalAreaQuantitiesRow.IsMaterial)
                    {
                        writeImprovement = true;
                    }
                    else
                    {
                        this.addToCell(range, designLengthWithCrossSectionalAreaQuantitiesRow.Material, null);
                        writeImprovement = false;
                    }
                    if (writeImprovement)
                    {
                        this.addToCell(range, designLengthWithCrossSectionalAreaQuantitiesRow.Improvement, null);
                    }
                    range = ws.Range["F" + cellItem, Type.Missing];
                    this.addToCell(range, designLengthWithCrossSectionalAreaQuantitiesRow.LayerCategory, null);
                    // The length is converted once, then placed either in E as plan length or in B
                    // as slope length, never both, depending on SlopeLengthFlag.
                    string planLength = ExcelReport.convert2dom(designLengthWithCrossSectionalAreaQuantitiesRow.DisplayLength);
                    string slopeLength = "";
                    // For a slope length, the converted value moves to B and E gets an empty
                    // string, so that cell stays blank.
                    if (designLengthWithCrossSectionalAreaQuantitiesRow.SlopeLengthFlag)
                    {
                        slopeLength = planLength;
                        planLength = "";
                    }
                    range = ws.Range["E" + cellItem, Type.Missing];
                    // Both length cells go through addToColMetric with the header font length, as
                    // do the area and volume cells below, while unit price and price use
                    // addToCell.
                    addToColMetric(range, planLength, TakeoffFont.hdr.Length);
                    range = ws.Range["B" + cellItem, Type.Missing];
                    addToColMetric(range, slopeLength, TakeoffFont.hdr.Length);
                    range = ws.Range["G" + cellItem, Type.Missing];
                    this.addToColMetric(range, designLengthWithCrossSectionalAreaQuantitiesRow.DisplayArea, TakeoffFont.hdr.Length);
                    range = ws.Range["H" + cellItem, Type.Missing];
                    this.addToColMetric(range, designLengthWithCrossSectionalAreaQuantitiesRow.DisplayVolume, TakeoffFont.hdr.Length);
                    range = ws.Range["I" + cellItem, Type.Missing];
                    this.addToCell(range, designLengthWithCrossSectionalAreaQuantitiesRow.UnitPrice, null);
                    range = ws.Range["J" + cellItem, Type.Missing];
                    this.addToCell(range, designLengthWithCrossSectionalAreaQuantitiesRow.Price.ToString("F2"), null);
                    // Material rows are shaded across A:J with the heading colour, setting them
                    // apart from improvement rows.
                    if (designLengthWithCrossSectionalAreaQuantitiesRow.IsMaterial)
                    {
                        range = ws.Range["A" + cellItem, "J" + cellItem];
                        range.Interior.Color = this.m_HeadingColor;
                    }
                }
                // The totals block is written only when GetShowTotals approves the detail table;
                // otherwise the row counter jumps straight to the four-row gap.
                bool showTotals = TakeoffReport.GetShowTotals(this.m_Quantities.DesignLengthWithCrossSectionalAreaQuantities);
                if (showTotals)
                {
                    curRow++;
                    cellItem = curRow.ToString();
                    range = ws.Range["A" + cellItem, "J" + cellItem];
                    range.Merge(Type.Missing);
                    MergedCellsAlignCenter(range);
                    range = ws.Range["A" + cellItem, Type.Missing];
                    range.Font.Size *= 1.1;
                    range.Font.Bold = true;
                    range.Interior.Color = this.m_FillColor;
                    range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    this.addToCell(range, TakeoffResourceStrings.Totals);
                    // Each totals row uses the same column layout as the detail rows, except that
                    // column C is left empty. DisplayLength is written to both E and B without
                    // checking a slope flag.
                    foreach (QuantitiesDataSet.TotalDesignLengthWithCrossSectionalAreaQuantitiesRow totalDesignLengthWithCrossSectionalAreaQuantitiesRow in this.m_Quantities.TotalDesignLengthWithCrossSectionalAreaQuantities)
                    {
                        curRow++;
                        cellItem = curRow.ToString();
                        range = ws.Range["A" + cellItem, Type.Missing];
                        this.addToCell(range, totalDesignLengthWithCrossSectionalAreaQuantitiesRow.UserCategory, null);
                        range = ws.Range["D" + cellItem, Type.Missing];
                        bool writeImprovement;
                        if (!totalDesignLengthWithCrossSectionalAreaQuantitiesRow.IsMaterial)
                        {
                            writeImprovement = true;
                        }
                        else
                        {
                            this.addToCell(range, totalDesignLengthWithCrossSectionalAreaQuantitiesRow.Material, null);
                            writeImprovement = false;
                        }
                        if (writeImprovement)
                        {
                            this.addToCell(range, totalDesignLengthWithCrossSectionalAreaQuantitiesRow.Improvement, null);
                        }
                        range = ws.Range["F" + cellItem, Type.Missing];
                        this.addToCell(range, totalDesignLengthWithCrossSectionalAreaQuantitiesRow.LayerCategory, null);
                        range = ws.Range["E" + cellItem, Type.Missing];
                        // The length is written here without the convert2dom step that the detail
                        // rows apply.
                        addToColMetric(range, totalDesignLengthWithCrossSectionalAreaQuantitiesRow.DisplayLength, TakeoffFont.hdr.Length);
                        range = ws.Range["B" + cellItem, Type.Missing];
                        addToColMetric(range, totalDesignLengthWithCrossSectionalAreaQuantitiesRow.DisplayLength, TakeoffFont.hdr.Length);
                        range = ws.Range["G" + cellItem, Type.Missing];
                        this.addToColMetric(range, totalDesignLengthWithCrossSectionalAreaQuantitiesRow.DisplayArea, TakeoffFont.hdr.Length);
                        range = ws.Range["H" + cellItem, Type.Missing];
                        this.addToColMetric(range, totalDesignLengthWithCrossSectionalAreaQuantitiesRow.DisplayVolume, TakeoffFont.hdr.Length);
                        range = ws.Range["I" + cellItem, Type.Missing];
                        this.addToCell(range, totalDesignLengthWithCrossSectionalAreaQuantitiesRow.UnitPrice, null);
                        range = ws.Range["J" + cellItem, Type.Missing];
                        this.addToCell(range, totalDesignLengthWithCrossSectionalAreaQuantitiesRow.Price.ToString("F2"), null);
                        if (totalDesignLengthWithCrossSectionalAreaQuantitiesRow.IsMaterial)
                        {
                            range = ws.Range["A" + cellItem, "J" + cellItem];
                            range.Interior.Color = this.m_HeadingColor;
                        }
                    }
                }
                // curRow still points at the last row written, so adding 4 leaves three blank rows
                // before the next section.
                curRow += 4;
            }
        }
    }
}
