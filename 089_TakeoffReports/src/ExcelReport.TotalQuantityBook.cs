/*
 * Builds quantity takeoff worksheets in an Excel workbook through Office interop, with the rows
 * taken from the material cost summary table in m_mDataSet. WriteTotalQuantity runs a fixed
 * sequence of sheet writers. Each writer takes the workbook and a start line and returns an int,
 * which is added to the running start line before the next writer runs.
 * WriteTotalQuantityWorkSheet writes a caption row, then one row per summary entry, and puts the
 * quantity in the length, area or volume column chosen by the entry's Type.
 * WriteTypeSummaryReportWorkSheet stacks a title, the date and several summary sections down one
 * sheet, and each section moves a shared row counter forward by reference.
 */
using System;
using System.Drawing;
using Brimeto.Sdk;
using Brimeto.Sdk.Construction;
using Brimeto.Sdk.ForeignCad;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Units;
using Brimeto.Vce.ConstructionElements;
using Excel = Microsoft.Office.Interop.Excel;

namespace Takeoff.Reports
{
    public partial class ExcelReport
    {

        /// <summary>
        /// Fills the worksheet returned by GetWorkSheet(wb, 0) with the material cost summary and
        /// returns 1 if it wrote anything, or 0 if the table is empty; the caller adds this result
        /// to its running start line.
        /// </summary>
        private int WriteTotalQuantityWorkSheet(Microsoft.Office.Interop.Excel.Workbook wb, int startline)
        {
            // With no summary rows the sheet is neither renamed nor touched, and the 0 leaves the
            // caller's start line unchanged.
            if (m_mDataSet.MaterialCostSummary.Rows.Count == 0)
                return 0;
            Microsoft.Office.Interop.Excel.Worksheet ws = GetWorkSheet(wb, 0);
            ws.Name = MakeValidWorkSheetName(AssemblyContext.GetResourceString("kVulcanReportWorkSheetQuantity", true));
            ws.Tab.Color = ColorTranslator.ToOle(Color.FromArgb(255, 192, 152));
            // The first row written is one past startline; for example, startline 0 puts the title
            // in row 1.
            int linenumber = 1 + startline;
            string line = linenumber.ToString();
            if (m_mDataSet.MaterialCostSummary.Rows.Count > 0)
            {
                Microsoft.Office.Interop.Excel.Range activeCell1 = ws.get_Range("A" + line, "D" + line);
                activeCell1.Merge(Type.Missing);
                activeCell1.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;
                activeCell1 = ws.get_Range("A" + line, Type.Missing);
                Excel.Font font = activeCell1.Font;
                font.Size = 20;
                activeCell1.IndentLevel = 1;
                activeCell1.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                FillCell(activeCell1, "kVulcanReportTypeHeader");
                // line is rebuilt from the same linenumber, so the column captions below go into
                // the same row as the title, and data rows start at the next row.
                line = linenumber.ToString();
                activeCell1 = ws.get_Range("A" + line, Type.Missing);
                activeCell1.Font.Bold = true;
                activeCell1.IndentLevel = 1;
                activeCell1.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                FillCell(activeCell1, "kVulcanReportCategory");
                activeCell1 = ws.get_Range("B" + line, Type.Missing);
                activeCell1.Font.Bold = true;
                activeCell1.IndentLevel = 1;
                activeCell1.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                FillCell(activeCell1, "kVulcanReportDescription");
                activeCell1 = ws.get_Range("C" + line, Type.Missing);
                activeCell1.Font.Bold = true;
                activeCell1.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                FillCell(activeCell1, "kVulcanReportMaterialCategory");
                activeCell1 = ws.get_Range("D" + line, Type.Missing);
                activeCell1.Font.Bold = true;
                activeCell1.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                FillCell(activeCell1, "kVulcanReportMaterial");
                activeCell1 = ws.get_Range("E" + line, Type.Missing);
                activeCell1.Font.Bold = true;
                activeCell1.IndentLevel = 1;
                activeCell1.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                FillCell(activeCell1, "kVulcanReportLength");
                activeCell1 = ws.get_Range("F" + line, Type.Missing);
                activeCell1.Font.Bold = true;
                activeCell1.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                FillCell(activeCell1, "kVulcanReportArea");
                activeCell1 = ws.get_Range("G" + line, Type.Missing);
                activeCell1.Font.Bold = true;
                activeCell1.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                FillCell(activeCell1, "kVulcanReportVolume");
                activeCell1 = ws.get_Range("H" + line, Type.Missing);
                activeCell1.Font.Bold = true;
                activeCell1.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                FillCell(activeCell1, "kVulcanReportSVCorrectionFactor");
                activeCell1 = ws.get_Range("I" + line, Type.Missing);
                activeCell1.Font.Bold = true;
                activeCell1.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                FillCell(activeCell1, "kVulcanReportWeight");
                activeCell1 = ws.get_Range("J" + line, Type.Missing);
                activeCell1.Font.Bold = true;
                activeCell1.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                FillCell(activeCell1, "kVulcanReportPrice");


                // activeCell1 still points at column J here, so only that caption cell gets the
                // bottom border.
                activeCell1.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;
                // Each summary row moves linenumber down by one before any cell is written, so
                // with three rows and startline 0 the data fills rows 2 to 4.
                foreach (QuantitiesDataSet.MaterialCostSummaryRow matrow in m_mDataSet.MaterialCostSummary)
                {
                    linenumber += 1;
                    line = linenumber.ToString();
                    activeCell1 = ws.get_Range("A" + line, Type.Missing);
                    FillCell(activeCell1, matrow.UserCategory);
                    activeCell1 = ws.get_Range("B" + line, Type.Missing);
                    FillCell(activeCell1, matrow.Material);
                    // Type selects the quantity column: 1 writes the number to E and the unit text
                    // to F, 4 writes to F and G, and 3 writes to G and H. Any other value leaves
                    // all four quantity columns blank for that row.
                    int type = (int)matrow.Type;
                    string FormatString;
                    string val;
                    string prefix;
                    string suffix;
                    // FormatForUnits gives back a formatted string plus val, prefix and suffix
                    // through out parameters; val and FormatString are used for the quantity cells
                    // here, and the same variables are overwritten for the unit price further
                    // down.
                    FormatString = FormatForUnits(matrow.Value, out val, out prefix, out suffix);
                    if (type == 1)
                    {
                        activeCell1 = ws.get_Range("E" + line, Type.Missing);
                        activeCell1.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                        AddToCell(activeCell1, FormatString, "0.00");
                        activeCell1 = ws.get_Range("F" + line, Type.Missing);
                        activeCell1.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        FillCell(activeCell1, val);
                    }
                    if (type == 4)
                    {
                        activeCell1 = ws.get_Range("F" + line, Type.Missing);
                        activeCell1.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                        AddToAreaCell(activeCell1, FormatString, "0.00");
                        activeCell1 = ws.get_Range("G" + line, Type.Missing);
                        activeCell1.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        FillCell(activeCell1, val);
                    }
                    if (type == 3)
                    {
                        activeCell1 = ws.get_Range("G" + line, Type.Missing);
                        activeCell1.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                        AddToVolumeCell(activeCell1, FormatString, "0.00");
                        activeCell1 = ws.get_Range("H" + line, Type.Missing);
                        activeCell1.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        FillCell(activeCell1, val);
                    }
                    activeCell1 = ws.get_Range("I" + line, Type.Missing);
                    FillCell(activeCell1, matrow.SupCFactor);
                    activeCell1 = ws.get_Range("K" + line, Type.Missing);
                    FillCell(activeCell1, FormatString);
                    // This second call replaces FormatString, val, prefix and suffix with the unit
                    // price results, so columns L, M and N show the price's unit parts, not the
                    // quantity's.
                    FormatString = FormatForUnits(matrow.UnitPrice, out val, out prefix, out suffix);
                    var val2 = prefix + "/" + suffix;
                    activeCell1 = ws.get_Range("L" + line, Type.Missing);
                    activeCell1.WrapText = true;
                    FillCell(activeCell1, val2);
                    activeCell1 = ws.get_Range("M" + line, Type.Missing);
                    FillCell(activeCell1, suffix);
                    activeCell1 = ws.get_Range("N" + line, Type.Missing);
                    FillCell(activeCell1, val);
                    activeCell1 = ws.get_Range("J" + line, Type.Missing);
                    // Price is written last as text with two decimals in the current culture; for
                    // example, 12.5 becomes "12.50".
                    FillCell(activeCell1, matrow.Price.ToString("F2"));
                }

                // These settings act on the application's active window, and the split at row 4 is
                // fixed, so it does not follow startline or the number of rows.
                m_xlApp.ActiveWindow.SplitRow = 4;
                m_xlApp.ActiveWindow.View = Microsoft.Office.Interop.Excel.XlWindowView.xlNormalView;
                m_xlApp.ActiveWindow.FreezePanes = true;
                // The AutoFilter is applied to A1:C1, so it covers only the first three columns.
                ws.get_Range("A1", "C1").AutoFilter(1, Type.Missing, Excel.XlAutoFilterOperator.xlAnd, Type.Missing, true);

                // The IndentLevel calls act on entire columns, not just the filled rows; the D–F
                // and F–H ranges overlap at column F, which is set twice.
                ws.get_Range("A1", "C" + (linenumber + 1)).EntireColumn.IndentLevel = 1;
                ws.get_Range("D1", "F" + (linenumber + 1)).EntireColumn.IndentLevel = 1;
                ws.get_Range("F1", "H" + (linenumber + 1)).EntireColumn.IndentLevel = 1;
                ws.get_Range("A1", "H" + (linenumber + 1)).EntireColumn.AutoFit();
                linenumber += 4;
            }
            // Reached only when the table has rows, because the empty case has already returned 0.
            return 1;
        }

        /// <summary>
        /// Renames the given sheet and writes its content from the top; the title goes in merged
        /// A1:D1 and shows the new sheet name.
        /// </summary>
        private void WriteTypeSummaryReportWorkSheet(Microsoft.Office.Interop.Excel.Worksheet ws)
        {
            ws.Name = MakeValidWorkSheetName(AssemblyContext.GetResourceString("kVulcanReportWorkSheetSummaries", true));

            Microsoft.Office.Interop.Excel.Range activeCell1 = ws.get_Range("A1", "D1");
            activeCell1.Merge(Type.Missing);
            Excel.Font font = activeCell1.Font;
            font.Size = 20;
            font.Bold = true;
            activeCell1.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            FillCell(activeCell1, ws.Name);
            activeCell1.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;
            // The date goes in row 2, and line then jumps to 5, so rows 3 and 4 stay empty before
            // the project information.
            int line = 2;
            WriteStringPair(ws, line, DateTime.Now.ToLongDateString(), null);
            line += 3;
            ws.Tab.Color = ColorTranslator.ToOle(Color.FromArgb(255, 192, 152));
            // Each section writer takes line by reference and leaves it after its last row, and
            // the line += 1 that follows adds one empty row before the next section. The sections
            // therefore depend on this call order.
            WriteProjectInformation(ws, ref line);
            line += 1;
            ws.Tab.Color = ColorTranslator.ToOle(Color.FromArgb(255, 192, 152));
            WriteTypeSummaries(ws, ref line);
            line += 1;
            WriteAreaCategorySummaries(ws, ref line);
            line += 1;
            ws.Tab.Color = ColorTranslator.ToOle(Color.FromArgb(255, 192, 152));
            WriteMaterialCategorySummaries(ws, ref line);
            line += 1;
            ws.Tab.Color = ColorTranslator.ToOle(Color.FromArgb(255, 192, 152));
            WriteGeoObjectQuantityDescriptions(ws, ref line);
            line += 1;
            // Wrap text is set for all columns before AutoFit, so the fitted widths take the
            // wrapped text into account.
            ws.Columns.WrapText = true;

            ws.Columns.AutoFit();

        }

        /// <summary>
        /// Returns the start line after every writer has added its result. The order of the calls
        /// sets both the order in which the sheets are filled and the start line each writer
        /// receives.
        /// </summary>
        private int WriteTotalQuantity(Microsoft.Office.Interop.Excel.Workbook wb, int startline)
        {
            // Each writer receives the start line as it stands after all the earlier writers.
            // WriteTotalQuantityWorkSheet adds 1 when it writes a sheet and 0 when the table is
            // empty.
            startline += WriteMaterialTakeOff(wb, startline);
            startline += WriteTotalQuantityWorkSheet(wb, startline);
            startline += WriteApplicationUsedMaterialTakeOff(wb, startline);
            startline += WriteMaterialCategoryWorkSheet(wb, startline);
            startline += WriteAreaCategoryWorkSheet(wb, startline);
            startline += WriteGeoObjectWorkSheet(wb, startline);
            startline += WriteProjectWorkSheet(wb, startline);
            return startline;
        }
    }
}
