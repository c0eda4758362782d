/*
 * Builds the earthwork statistics worksheet of the Excel report. It names and colours the tab,
 * then writes four heading rows: a title, a merged heading row, a units row and column captions.
 * After those it writes one group of cells for each record in m_Quantities.EarthworkStatistics. A
 * single row counter and its string form strRow build every A1-style address, so each block
 * advances row and rebuilds strRow before addressing cells. Text and numbers go through the shared
 * WriteResourceText, WriteValue, WriteDisplayArea and WriteDisplayLength helpers, and borders
 * through DrawThinFrame. The closing window settings act on m_Application.ActiveWindow, not on the
 * worksheet argument.
 */
using System;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Excel;

namespace Takeoff.Reports
{
    public partial class ExcelReport
    {
        private void CreateEarthworkStatisticsWorksheet(Excel.Worksheet excelWorksheet)
        {
            // Holds the value computed for column B of the current record and is reassigned on
            // every pass of the loop.
            double netVolume = default;
            excelWorksheet.Name = SafeSheetName(AssemblyContext.GetResourceString("EARTHWORK_STATISTICS", true));
            // ColorTranslator.ToOle turns the colour into the OLE integer, with bytes in
            // blue-green-red order, that the interop Color property expects.
            excelWorksheet.Tab.Color = ColorTranslator.ToOle(Color.FromArgb(46, 46, 47));

            // Excel rows start at 1, and strRow must be rebuilt after every change to row, or the
            // addresses point at the previous row.
            int row = 1;
            string strRow = row.ToString();

            // Cells
            Excel.Range excelCells = (Excel.Range)excelWorksheet.get_Range("A" + strRow, "G" + strRow);
            excelCells.Merge(Type.Missing);
            excelCells.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlThin;
            // After A:G is merged, alignment, font and text go to the top-left cell A, which holds
            // the value and display of the merged area.
            excelCells = (Excel.Range)excelWorksheet.get_Range("A" + strRow, Type.Missing);
            excelCells.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            excelCells.Font.Bold = true;
            // The size is relative, two points above the cell's current size; the heading row
            // below adds one point the same way.
            excelCells.Font.Size = excelCells.Font.Size + 2;

            WriteResourceText(excelCells, "EARTHWORK_STATISTICS");

            row += 1;
            strRow = row.ToString();

            // Cells
            excelCells = (Excel.Range)excelWorksheet.get_Range("A" + strRow, "G" + strRow);
            excelCells.Merge(Type.Missing);
            excelCells.Interior.Color = m_HeadingColor;
            excelCells = (Excel.Range)excelWorksheet.get_Range("A" + strRow, Type.Missing);
            excelCells.Font.Size = excelCells.Font.Size + 1;

            excelCells.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            excelCells.Font.Bold = true;
            excelCells.Borders[XlBordersIndex.xlEdgeLeft].Weight = XlBorderWeight.xlThin;
            excelCells.Borders[XlBordersIndex.xlEdgeRight].Weight = XlBorderWeight.xlThin;
            excelCells.Borders[XlBordersIndex.xlEdgeTop].Weight = XlBorderWeight.xlThin;
            WriteResourceText(excelCells, "AREA_OF_INTEREST");

            excelCells = (Excel.Range)excelWorksheet.get_Range("F" + strRow, "G" + strRow);
            excelCells.Font.Bold = true;
            excelCells.Merge(Type.Missing);
            excelCells = (Excel.Range)excelWorksheet.get_Range("F" + strRow, Type.Missing);
            excelCells.Font.Bold = true;
            WriteResourceText(excelCells, "DEPTHS");
            excelCells.Borders[XlBordersIndex.xlEdgeLeft].Weight = XlBorderWeight.xlThin;
            excelCells.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlThin;
            excelCells.Borders[XlBordersIndex.xlEdgeTop].Weight = XlBorderWeight.xlThin;
            excelCells.Font.Bold = true;
            WriteResourceText(excelCells, "ELEVATIONS");

            // Units
            row += 1;
            strRow = row.ToString();

            excelCells = (Excel.Range)excelWorksheet.get_Range("B" + strRow, "D" + strRow);
            excelCells.Merge(Type.Missing);
            // The frame is drawn on the merged B:D range, so it encloses all three columns as one
            // box.
            DrawThinFrame(excelCells);
            excelCells = (Excel.Range)excelWorksheet.get_Range("B" + strRow, Type.Missing);
            excelCells.Font.Bold = true;
            excelCells.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            // The label joins the localized caption with the area unit abbreviation from m_Units,
            // so it follows the report's unit setting.
            WriteValue(excelCells, AssemblyContext.GetResourceString("SITE_VOLUMES", true) + " (" + m_Units.AreaAbbreviation() + ")", null);

            excelCells = (Excel.Range)excelWorksheet.get_Range("E" + strRow, Type.Missing);
            DrawThinFrame(excelCells);
            excelCells = (Excel.Range)excelWorksheet.get_Range("F" + strRow, Type.Missing);
            WriteValue(excelCells, AssemblyContext.GetResourceString("AVERAGE_CUT_DEPTH", true) + " (" + m_Units.LinearAbbreviation() + ")", null);
            excelCells.HorizontalAlignment = XlHAlign.xlHAlignCenter;

            // Column headers
            row += 1;
            strRow = row.ToString();

            // Row 4 holds the column captions; every caption except the one in A gets its own thin
            // frame.
            excelCells = (Excel.Range)excelWorksheet.get_Range("A" + strRow, Type.Missing);
            excelCells.Font.Bold = true;
            WriteResourceText(excelCells, "TOTAL_AREA");

            excelCells = (Excel.Range)excelWorksheet.get_Range("B" + strRow, Type.Missing);
            excelCells.Font.Bold = true;
            WriteResourceText(excelCells, "NET_SITE_VOLUME");
            DrawThinFrame(excelCells);

            excelCells = (Excel.Range)excelWorksheet.get_Range("C" + strRow, Type.Missing);
            excelCells.Font.Bold = true;
            WriteResourceText(excelCells, "TOTAL_CUT_VOLUME");
            DrawThinFrame(excelCells);

            excelCells = (Excel.Range)excelWorksheet.get_Range("D" + strRow, Type.Missing);
            excelCells.Font.Bold = true;
            WriteResourceText(excelCells, "TOTAL_FILL_VOLUME");
            DrawThinFrame(excelCells);

            excelCells = (Excel.Range)excelWorksheet.get_Range("E" + strRow, Type.Missing);
            excelCells.Font.Bold = true;
            WriteResourceText(excelCells, "BANK_CUT_FILL_RATIO");
            DrawThinFrame(excelCells);

            excelCells = (Excel.Range)excelWorksheet.get_Range("H" + strRow, Type.Missing);
            excelCells.Font.Bold = true;
            WriteResourceText(excelCells, "AVERAGE_FILL_DEPTH");
            DrawThinFrame(excelCells);

            excelCells = (Excel.Range)excelWorksheet.get_Range("I" + strRow, Type.Missing);
            excelCells.Font.Bold = true;
            WriteResourceText(excelCells, "MAX_CUT_DEPTH");
            DrawThinFrame(excelCells);

            excelCells = (Excel.Range)excelWorksheet.get_Range("G" + strRow, Type.Missing);
            excelCells.Font.Bold = true;
            WriteResourceText(excelCells, "MAX_FILL_HEIGHT");
            DrawThinFrame(excelCells);

            excelCells = (Excel.Range)excelWorksheet.get_Range("A" + strRow, "G" + strRow);
            // Field 1 with no criteria filters nothing; the call only puts drop-down arrows on the
            // A:G header row, because the last argument is VisibleDropDown set to true.
            excelCells.AutoFilter(1, Type.Missing, XlAutoFilterOperator.xlAnd, Type.Missing, true);

            // Each record fills columns A through I. With no records the sheet keeps only its four
            // heading rows.
            foreach (QuantitiesDataSet.EarthworkStatisticsRow earthworkStatisticsRow in m_Quantities.EarthworkStatistics)
            {
                row += 1;
                strRow = row.ToString();

                excelCells = (Excel.Range)excelWorksheet.get_Range("A" + strRow, Type.Missing);
                WriteValue(excelCells, earthworkStatisticsRow.AOI, null);

                excelCells = (Excel.Range)excelWorksheet.get_Range("B" + strRow, Type.Missing);
                // Column B is the cut area plus the fill area; for example, cut 120 and fill 80
                // give 200.
                netVolume = earthworkStatisticsRow.TotalCutArea + earthworkStatisticsRow.TotalFillArea;
                WriteDisplayArea(excelCells, netVolume);

                excelCells = (Excel.Range)excelWorksheet.get_Range("C" + strRow, Type.Missing);
                WriteDisplayArea(excelCells, earthworkStatisticsRow.TotalCutArea);

                excelCells = (Excel.Range)excelWorksheet.get_Range("D" + strRow, Type.Missing);
                WriteDisplayArea(excelCells, earthworkStatisticsRow.TotalFillArea);

                excelCells = (Excel.Range)excelWorksheet.get_Range("E" + strRow, Type.Missing);
                // The ratio is written with the m_RatioFormat number format rather than through an
                // area or length helper, so no unit conversion applies to it.
                WriteValue(excelCells, earthworkStatisticsRow.BankCutFillRatio, m_RatioFormat);

                excelCells = (Excel.Range)excelWorksheet.get_Range("F" + strRow, Type.Missing);
                // Depth and height columns go through WriteDisplayLength, and the three volume
                // columns go through WriteDisplayArea.
                WriteDisplayLength(excelCells, earthworkStatisticsRow.AvgCutDepth);

                excelCells = (Excel.Range)excelWorksheet.get_Range("H" + strRow, Type.Missing);
                WriteDisplayLength(excelCells, earthworkStatisticsRow.AvgFillDepth);

                excelCells = (Excel.Range)excelWorksheet.get_Range("I" + strRow, Type.Missing);
                WriteDisplayLength(excelCells, earthworkStatisticsRow.MaxCutDepthZ);

                excelCells = (Excel.Range)excelWorksheet.get_Range("G" + strRow, Type.Missing);
                WriteDisplayLength(excelCells, earthworkStatisticsRow.MaxFillHeightZ);

                // The counter advances a second time after each record, so records land on rows 5,
                // 7, 9 and so on, with an unwritten row between them.
                row += 1;
            }

            // SplitRow and FreezePanes affect whichever sheet the active window shows, and the
            // split at five rows fixes the top of the sheet while the rest scrolls.
            m_Application.ActiveWindow.SplitRow = 5;
            m_Application.ActiveWindow.View = XlWindowView.xlNormalView;
            try
            {
                // Any exception from freezing panes is discarded, so the worksheet is still
                // finished when the window refuses the setting.
                m_Application.ActiveWindow.FreezePanes = true;
            }
            catch { }
            // Widths are fitted before wrapping is switched on, so each column's width comes from
            // its unwrapped content.
            excelWorksheet.Columns.AutoFit();
            excelWorksheet.Columns.WrapText = true;
        }
    }
}
