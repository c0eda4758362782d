// 089's own missing part of ExcelReport: the fields and cell writers its sheet writers share (under the names the
// obfuscated build gave them), written from how the sheet writers use them.
using System;
using System.Drawing;
using System.Globalization;
using Microsoft.Office.Interop.Excel;
using Brimeto.Vce.Core.Components;

namespace Takeoff.Reports
{
    public partial class ExcelReport
    {
        /// <summary>The project the report is made for.</summary>
        private Project gq;

        /// <summary>The unit texts of the project.</summary>
        private Brimeto.Vce.ReportEngine.Units gr;

        /// <summary>The quantities the report writes.</summary>
        private QuantitiesDataSet gt;

        /// <summary>The spreadsheet application the workbook is made in.</summary>
        private Application gu;

        /// <summary>Whether the sheets begin with their title (the report title setting).</summary>
        private bool gv;

        /// <summary>Whether an AOI row shows its boundary count and area (the AOI applicability setting).</summary>
        private bool gw;

        /// <summary>Whether the surfaces and an AOI row's details are written (the surface names setting).</summary>
        private bool gx;

        /// <summary>Whether an AOI row shows its earthwork statistics (the earthwork statistics setting).</summary>
        private bool ha;

        /// <summary>The fill of an AOI's volume row.</summary>
        private int gb = ColorTranslator.ToOle(Color.FromArgb(242, 242, 242));

        /// <summary>The fill of headings, units rows and material rows.</summary>
        private int gc = ColorTranslator.ToOle(Color.FromArgb(217, 217, 217));

        /// <summary>The fill of price headings.</summary>
        private int gd = ColorTranslator.ToOle(Color.FromArgb(255, 242, 204));

        /// <summary>Cut (and borrow) cells.</summary>
        private int ge = ColorTranslator.ToOle(Color.FromArgb(255, 199, 206));

        /// <summary>Haulage and waste cells, loose material.</summary>
        private int gf = ColorTranslator.ToOle(Color.FromArgb(255, 235, 156));

        /// <summary>Fill (and excess) cells, totals.</summary>
        private int gg = ColorTranslator.ToOle(Color.FromArgb(198, 239, 206));

        /// <summary>The AOI heading.</summary>
        private int gh = ColorTranslator.ToOle(Color.FromArgb(221, 235, 247));

        /// <summary>The fill heading's text.</summary>
        private int gi = ColorTranslator.ToOle(Color.FromArgb(0, 97, 0));

        /// <summary>The cut heading's text.</summary>
        private int gj = ColorTranslator.ToOle(Color.FromArgb(156, 0, 6));

        /// <summary>The number format of a ratio.</summary>
        private object gk = "0.00";

        /// <summary>The number format of a volume.</summary>
        private object gm = "#,##0.00";

        /// <summary>The number format of a richness.</summary>
        private object go = "0.00";

        /// <summary>Writes a text of the string table, found by its key.</summary>
        private void d(Range range, string key)
        {
            range.Value = AssemblyContext.GetResourceString(key, true);
        }

        /// <summary>Writes a value, with its number format when one is given.</summary>
        private void h(Range range, object value, object format = null)
        {
            range.Value = value;
            if (format != null)
            {
                range.NumberFormat = format;
            }
        }

        /// <summary>Writes a text as it is given.</summary>
        private void c(Range range, string text)
        {
            range.Value = text;
        }

        /// <summary>Writes a volume in the project's display unit.</summary>
        private void f(Range range, double volume)
        {
            h(range, ToDisplayVolume(volume), gm);
        }

        /// <summary>Writes an area in the project's display unit.</summary>
        private void g(Range range, double area)
        {
            h(range, ToDisplayArea(area), gm);
        }

        /// <summary>Writes a depth or height in the project's display unit.</summary>
        private void e(Range range, double length)
        {
            h(range, ToDisplayLinear(length), gm);
        }

        /// <summary>Writes a displayed quantity: a number when the text reads as one, else the text.</summary>
        private void i(Range range, string text, double width)
        {
            if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out double value))
            {
                h(range, value, gm);
            }
            else
            {
                h(range, text);
            }
        }

        /// <summary>Writes a displayed volume, or the volume in the project's display unit when no text is given.</summary>
        private void j(Range range, string text, double volume)
        {
            if (text == null)
            {
                f(range, volume);
            }
            else
            {
                i(range, text, 0.0);
            }
        }

        /// <summary>Draws a thin frame around a range.</summary>
        private void w(Range range)
        {
            range.Borders[XlBordersIndex.xlEdgeTop].Weight = XlBorderWeight.xlThin;
            range.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlThin;
            range.Borders[XlBordersIndex.xlEdgeLeft].Weight = XlBorderWeight.xlThin;
            range.Borders[XlBordersIndex.xlEdgeRight].Weight = XlBorderWeight.xlThin;
        }

        /// <summary>A volume in the project's display unit.</summary>
        private object q(double value)
        {
            return ToDisplayVolume(value);
        }

        /// <summary>The sheet to write next (the workbook's first sheet, then new ones).</summary>
        private Worksheet t(Workbook workbook, int sheetNumber)
        {
            return GetWorksheet(workbook, sheetNumber);
        }

        /// <summary>A topsoil volume as a cell shows it.</summary>
        private object al(double value, cb volumeKind, out bool isText)
        {
            return FormatVolume(value, volumeKind, out isText);
        }

        /// <summary>The topsoil summary in the order the sheet lists it.</summary>
        private QuantitiesDataSet.TopsoilVolumeSummaryDataTable bc(QuantitiesDataSet.TopsoilVolumeSummaryDataTable table)
        {
            return sortTopsoilVolumeSummaryDataTable(table);
        }

        /// <summary>An AOI's volume row.</summary>
        private void u(Worksheet sheet, string aoiName, long row)
        {
            WriteVolumeRow(sheet, aoiName, row);
        }

        /// <summary>The earthworks by material: the material table.</summary>
        private void ae(Worksheet sheet, string title, System.Data.DataTable table)
        {
            WriteMaterialTable(sheet, title, table);
        }

        /// <summary>A name the spreadsheet takes for a sheet: at most 31 characters, none of : \ / ? * [ ].</summary>
        private string bx(string name)
        {
            foreach (char ch in new[] { ':', '\\', '/', '?', '*', '[', ']' })
            {
                name = name.Replace(ch, '_');
            }
            return name.Length > 31 ? name.Substring(0, 31) : name;
        }
            /// <summary>Writes a value, with its number format when one is given (the sheet writers' other name for h).</summary>
        private void addToCell(Range range, object value, object format = null)
        {
            h(range, value, format);
        }

        /// <summary>Writes a value into a column at least the given number of characters wide (the stand-in keeps no widths).</summary>
        private void addToColMetric(Range range, object value, int width)
        {
            h(range, value);
        }

        /// <summary>Centres the text of merged cells.</summary>
        private void MergedCellsAlignCenter(Range range)
        {
            range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
        }

        /// <summary>A displayed length as the sheet writes it: the text without surrounding blanks.</summary>
        private static string convert2dom(string displayLength)
        {
            return displayLength?.Trim() ?? string.Empty;
        }
    }
}
