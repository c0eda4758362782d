/*
 * Builds the topsoil worksheet of the Excel report through Office interop. It names and colors the
 * tab, then writes a merged title and header band. Next come two topsoil tables and a summary
 * block, each starting at row 3 in its own set of columns; the summary rows come from four summary
 * writers that run one after another. totalRow keeps the deepest row any of these reached, so the
 * closing indent and autofit ranges reach one row past the longest block. The method reads
 * quantities, volumeUnits, excelApp and the color fields shared across the partial class.
 */
using Excel = Microsoft.Office.Interop.Excel;
using Brimeto.Sdk.Construction.StationingReport;
using Brimeto.Sdk.Construction.VolumeAndMaterialsReport;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Units;
using System;
using System.Drawing;
using System.Windows.Forms;
using Brimeto.Sdk;
using Brimeto.Sdk.Alignment;
using Brimeto.Sdk.Coordinates.GlobalDatums;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Properties;
using Brimeto.Vce.Libraries.DataObjects;
using Brimeto.Vce.UI.ConstructionReports.Alignments;
using Brimeto.Vce.UI.ConstructionReports.Quantities.VolumesAndMaterials;
using Brimeto.Vce.UI.ConstructionReports.QuantityReports.VolumeReport;
using Brimeto.Vce.UI.ConstructionReports.Tasks.QMTasks;

namespace Takeoff.Reports
{
    public partial class ExcelReport
    {
        /// <summary>
        /// Every cell address is built from a resource column prefix plus a row number string. The
        /// write order matters: both tables and the summary reuse row 3, so the method only works
        /// because each block sits in its own columns.
        /// </summary>
        private void WriteTopsoilSheet(Excel.Worksheet myWorksheet)
        {
            // idx holds the current row as a string for building addresses. totalRow starts at
            // zero so that the first row number returned replaces it.
            string idx = null;
            long totalRow = 0L;
            // The sheet name comes from a resource string and goes through ToSheetName before it
            // is assigned.
            myWorksheet.Name = ToSheetName(AssemblyContext.GetResourceString(TextResources.Get("", 63660), Convert.ToBoolean(1)));
            // Interop tab colors take an OLE color value, so the RGB 52,52,52 gray goes through
            // ColorTranslator.ToOle.
            myWorksheet.Tab.Color = ColorTranslator.ToOle(Color.FromArgb(52, 52, 52));
            // Title band: merged, centered, bold, two points larger than the font's current size,
            // with a thick bottom edge.
            Excel.Range excelCell = myWorksheet.Range[TextResources.Get("", 60731), TextResources.Get("", 61913)];
            excelCell.Merge(Type.Missing);
            excelCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            excelCell.Font.Bold = Convert.ToBoolean(1);
            excelCell.Font.Size = excelCell.Font.Size + 2;
            excelCell.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThick;
            this.SetCellValue(excelCell, TextResources.Get("", 63660));
            // Second merged header band, gray and bordered, holding a resource label.
            excelCell = myWorksheet.Range[TextResources.Get("", 58022), TextResources.Get("", 63375)];
            excelCell.Merge(Type.Missing);
            excelCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            excelCell.Interior.Color = grayColor;
            excelCell.Font.Bold = Convert.ToBoolean(1);
            this.DrawCellBorders(excelCell);
            this.SetCellValue(excelCell, TextResources.Get("", 61300));
            // Third merged header band, which gets the volume unit label built below.
            excelCell = myWorksheet.Range[TextResources.Get("", 58752), TextResources.Get("", 61636)];
            excelCell.Merge(Type.Missing);
            excelCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            excelCell.Font.Bold = Convert.ToBoolean(1);
            this.DrawCellBorders(excelCell);
            excelCell.Interior.Color = grayColor;
            // The default label is one resource string. When an AOI list exists and has at least
            // one entry, a different resource string replaces it; a null list counts as empty.
            string unit = Convert.ToString(AssemblyContext.GetResourceString(TextResources.Get("", 58036), Convert.ToBoolean(1)));
            if (quantities.AOIs != null && quantities.AOIs.Count > 0)
            {
                unit = Convert.ToString(AssemblyContext.GetResourceString(TextResources.Get("", 61060), Convert.ToBoolean(1)));
            }
            // The volume abbreviation goes between two resource fragments, so the label reads as
            // base text, then the unit, then a closing fragment.
            unit = unit + TextResources.Get("", 61822) + volumeUnits.VolumeAbbreviation() + TextResources.Get("", 61295);
            this.SetCellText(excelCell, unit, null);
            string addr = null;
            // Row 3 is the first row below the header bands where the tables begin.
            long currentRow = 3L;

            addr = Convert.ToString(AssemblyContext.GetResourceString(TextResources.Get("", 59392), Convert.ToBoolean(1)));
            // WriteTopsoilTable gets the stripping data, a label, a column prefix and the starting
            // row. It returns a row number that is checked against totalRow.
            currentRow = this.WriteTopsoilTable(myWorksheet, addr, currentRow, TextResources.Get("", 61698), quantities.TopsoilStripping, Convert.ToBoolean(1));
            // Keep the largest row reached so far, so the later formatting ranges cover the
            // longest block.
            if (currentRow > totalRow)
            {
                totalRow = currentRow;
            }
            // Reset to row 3 so the replacement table starts level with the stripping table, in
            // other columns.
            currentRow = 3L;
            addr = Convert.ToString(AssemblyContext.GetResourceString(TextResources.Get("", 59540), Convert.ToBoolean(1)));
            // Same table writer, fed the replacement data with its own label and column prefix.
            currentRow = this.WriteTopsoilTable(myWorksheet, addr, currentRow, TextResources.Get("", 63354), quantities.TopsoilReplacement, Convert.ToBoolean(1));
            if (currentRow > totalRow)
            {
                totalRow = currentRow;
            }
            // Reset to row 3 again so the summary block also starts level with the two tables.
            currentRow = 3L;

            idx = Convert.ToString(currentRow);
            // Four merged, gray, bold, bordered group headers share row 3, each spanning its own
            // column pair.
            excelCell = myWorksheet.Range[TextResources.Get("", 63678) + idx, TextResources.Get("", 60620) + idx];
            excelCell.Merge(Type.Missing);
            excelCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            excelCell.Font.Bold = Convert.ToBoolean(1);
            excelCell.Interior.Color = grayColor;
            this.DrawCellBorders(excelCell);
            this.SetCellValue(excelCell, TextResources.Get("", 59392));
            excelCell = myWorksheet.Range[TextResources.Get("", 59843) + idx, TextResources.Get("", 60649) + idx];
            excelCell.Merge(Type.Missing);
            excelCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            excelCell.Font.Bold = Convert.ToBoolean(1);
            excelCell.Interior.Color = grayColor;
            this.DrawCellBorders(excelCell);
            this.SetCellValue(excelCell, TextResources.Get("", 59540));
            excelCell = myWorksheet.Range[TextResources.Get("", 58470) + idx, TextResources.Get("", 58081) + idx];
            excelCell.Merge(Type.Missing);
            excelCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            excelCell.Font.Bold = Convert.ToBoolean(1);
            excelCell.Interior.Color = grayColor;
            this.DrawCellBorders(excelCell);
            this.SetCellValue(excelCell, TextResources.Get("", 59337));
            excelCell = myWorksheet.Range[TextResources.Get("", 63240) + idx, TextResources.Get("", 58589) + idx];
            excelCell.Merge(Type.Missing);
            excelCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            excelCell.Font.Bold = Convert.ToBoolean(1);
            excelCell.Interior.Color = grayColor;
            this.DrawCellBorders(excelCell);
            this.SetCellValue(excelCell, TextResources.Get("", 61042));
            // Move to row 4 for the per-column labels under the group headers.
            currentRow += Convert.ToInt64(1);
            idx = Convert.ToString(currentRow);
            excelCell = myWorksheet.Range[TextResources.Get("", 60991) + idx, Type.Missing];
            excelCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            excelCell.Font.Bold = Convert.ToBoolean(1);
            // The first column's label follows the same AOI test as the unit label, so both switch
            // together.
            if (quantities.AOIs != null && quantities.AOIs.Count > 0)
            {
                this.SetCellValue(excelCell, TextResources.Get("", 59930));
            }
            else
            {
                this.SetCellValue(excelCell, TextResources.Get("", 62969));
            }
            excelCell = myWorksheet.Range[TextResources.Get("", 60802) + idx, Type.Missing];
            excelCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            excelCell.Font.Bold = Convert.ToBoolean(1);
            this.SetCellValue(excelCell, TextResources.Get("", 62430));
            excelCell = myWorksheet.Range[TextResources.Get("", 59695) + idx, Type.Missing];
            excelCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            excelCell.Font.Bold = Convert.ToBoolean(1);
            this.SetCellValue(excelCell, TextResources.Get("", 59776));
            // Colored column headers all get bold text, a font one point larger, a fill and
            // borders. Some cells also get an orange or green font, and several cells show the
            // same resource text under different groups.
            excelCell = myWorksheet.Range[TextResources.Get("", 63678) + idx, Type.Missing];
            excelCell.Font.Bold = Convert.ToBoolean(1);
            excelCell.Font.Size = excelCell.Font.Size + 1;
            excelCell.Font.Color = orange;
            excelCell.Interior.Color = yellow;
            excelCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            this.DrawCellBorders(excelCell);
            this.SetCellValue(excelCell, TextResources.Get("", 63551));
            excelCell = myWorksheet.Range[TextResources.Get("", 60283) + idx, Type.Missing];
            excelCell.Font.Bold = Convert.ToBoolean(1);
            excelCell.Font.Size = excelCell.Font.Size + 1;
            excelCell.Interior.Color = red;
            excelCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            this.DrawCellBorders(excelCell);
            this.SetCellValue(excelCell, TextResources.Get("", 58690));
            excelCell = myWorksheet.Range[TextResources.Get("", 60620) + idx, Type.Missing];
            excelCell.Font.Bold = Convert.ToBoolean(1);
            excelCell.Font.Size = excelCell.Font.Size + 1;
            excelCell.Interior.Color = peach;
            excelCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            this.DrawCellBorders(excelCell);
            this.SetCellValue(excelCell, TextResources.Get("", 62077));
            excelCell = myWorksheet.Range[TextResources.Get("", 59843) + idx, Type.Missing];
            excelCell.Font.Bold = Convert.ToBoolean(1);
            excelCell.Font.Size = excelCell.Font.Size + 1;
            excelCell.Font.Color = green;
            excelCell.Interior.Color = peach;
            excelCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            this.DrawCellBorders(excelCell);
            this.SetCellValue(excelCell, TextResources.Get("", 60604));
            excelCell = myWorksheet.Range[TextResources.Get("", 63689) + idx, Type.Missing];
            excelCell.Font.Bold = Convert.ToBoolean(1);
            excelCell.Font.Size = excelCell.Font.Size + 1;
            excelCell.Interior.Color = peach;
            excelCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            this.DrawCellBorders(excelCell);
            this.SetCellValue(excelCell, TextResources.Get("", 60459));
            excelCell = myWorksheet.Range[TextResources.Get("", 60649) + idx, Type.Missing];
            excelCell.Font.Bold = Convert.ToBoolean(1);
            excelCell.Font.Size = excelCell.Font.Size + 1;
            excelCell.Interior.Color = red;
            excelCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            this.DrawCellBorders(excelCell);
            this.SetCellValue(excelCell, TextResources.Get("", 58689));
            excelCell = myWorksheet.Range[TextResources.Get("", 58470) + idx, Type.Missing];
            excelCell.Font.Bold = Convert.ToBoolean(1);
            excelCell.Font.Size = excelCell.Font.Size + 1;
            excelCell.Font.Color = green;
            excelCell.Interior.Color = peach;
            excelCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            this.DrawCellBorders(excelCell);
            this.SetCellValue(excelCell, TextResources.Get("", 63676));
            excelCell = myWorksheet.Range[TextResources.Get("", 62543) + idx, Type.Missing];
            excelCell.Font.Bold = Convert.ToBoolean(1);
            excelCell.Font.Size = excelCell.Font.Size + 1;
            excelCell.Interior.Color = peach;
            excelCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            this.DrawCellBorders(excelCell);
            this.SetCellValue(excelCell, TextResources.Get("", 60459));
            excelCell = myWorksheet.Range[TextResources.Get("", 58081) + idx, Type.Missing];
            excelCell.Font.Bold = Convert.ToBoolean(1);
            excelCell.Font.Size = excelCell.Font.Size + 1;
            excelCell.Interior.Color = red;
            excelCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            this.DrawCellBorders(excelCell);
            this.SetCellValue(excelCell, TextResources.Get("", 58689));
            excelCell = myWorksheet.Range[TextResources.Get("", 63240) + idx, Type.Missing];
            excelCell.Font.Bold = Convert.ToBoolean(1);
            excelCell.Font.Size = excelCell.Font.Size + 1;
            excelCell.Interior.Color = grayColor;
            excelCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            this.DrawCellBorders(excelCell);
            this.SetCellValue(excelCell, TextResources.Get("", 58525));
            excelCell = myWorksheet.Range[TextResources.Get("", 60253) + idx, Type.Missing];
            excelCell.Font.Bold = Convert.ToBoolean(1);
            excelCell.Font.Size = excelCell.Font.Size + 1;
            excelCell.Interior.Color = grayColor;
            excelCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            this.DrawCellBorders(excelCell);
            this.SetCellValue(excelCell, TextResources.Get("", 61726));
            excelCell = myWorksheet.Range[TextResources.Get("", 58589) + idx, Type.Missing];
            excelCell.Font.Bold = Convert.ToBoolean(1);
            excelCell.Font.Size = excelCell.Font.Size + 1;
            excelCell.Interior.Color = grayColor;
            excelCell.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            this.DrawCellBorders(excelCell);
            this.SetCellValue(excelCell, TextResources.Get("", 57541));
            // Move to row 5. Each summary writer takes the current row and returns the next one,
            // so the four summaries stack downward. All four share the first column prefix, and
            // each gets its own second column prefix matching its header group.
            currentRow += Convert.ToInt64(1);
            currentRow = this.WriteStrippingSummary(myWorksheet, currentRow, TextResources.Get("", 60991), TextResources.Get("", 63678));
            currentRow = this.WriteReplacementSummary(myWorksheet, currentRow, TextResources.Get("", 60991), TextResources.Get("", 59843));
            currentRow = this.WriteThirdSummary(myWorksheet, currentRow, TextResources.Get("", 60991), TextResources.Get("", 58470));
            currentRow = this.WriteFourthSummary(myWorksheet, currentRow, TextResources.Get("", 60991), TextResources.Get("", 63240));
            // Only the row after the last summary is compared. It is the deepest row of the
            // summary block because each writer starts where the previous one ended.
            if (currentRow > totalRow)
            {
                totalRow = currentRow;
            }
            // Split the active window after row 6 so the rows above the data can be frozen. This
            // acts on whatever window excelApp has active, not on myWorksheet directly.
            excelApp.ActiveWindow.SplitRow = 6;
            excelApp.ActiveWindow.View = Excel.XlWindowView.xlNormalView;
            // Any exception from setting FreezePanes is swallowed, so the indent and autofit steps
            // below still run.
            try
            {
                excelApp.ActiveWindow.FreezePanes = Convert.ToBoolean(1);
            }
            catch { }
            // Indent level 1 on a fixed header range.
            myWorksheet.Range[TextResources.Get("", 59957), TextResources.Get("", 63650)].IndentLevel = 1;
            // These ranges run down to totalRow + 1. For example, if the longest block returned
            // row 20, each range ends at row 21, so every block's rows are indented whichever
            // block ran longest.
            myWorksheet.Range[TextResources.Get("", 59957), TextResources.Get("", 61698) + Convert.ToString(totalRow + 1)].IndentLevel = 1;
            myWorksheet.Range[TextResources.Get("", 59744), TextResources.Get("", 59127) + Convert.ToString(totalRow + 1)].IndentLevel = 1;
            myWorksheet.Range[TextResources.Get("", 62610), TextResources.Get("", 63354) + Convert.ToString(totalRow + 1)].IndentLevel = 1;
            myWorksheet.Range[TextResources.Get("", 58589), TextResources.Get("", 60936) + Convert.ToString(totalRow + 1)].IndentLevel = 1;
            myWorksheet.Range[TextResources.Get("", 63230), TextResources.Get("", 60991) + Convert.ToString(totalRow + 1)].IndentLevel = 1;
            // AutoFit runs last so that column widths are measured after every value, label and
            // indent above has been written.
            myWorksheet.Range[TextResources.Get("", 60494), TextResources.Get("", 58589) + Convert.ToString(totalRow + 1)].EntireColumn.AutoFit();
        }
    }
}
