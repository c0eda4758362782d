/*
 * Writes a material summary table and three topsoil tables (stripping, replacement and excess)
 * into an Excel worksheet through Office interop, one cell at a time. Each writer takes a starting
 * row and column letters, derives its other columns by shifting a letter's character code, writes
 * its rows and returns the row after the last one written, so the caller can stack tables down the
 * sheet. Cell writing and formatting go through shared helpers such as WriteValue. Number formats,
 * colours, units and the quantities data come from instance fields of the partial class.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Drawing.Drawing2D;
using System.Linq;
using Brimeto.Sdk.Geometry;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Utilities;
using System.Data;
using Range = Microsoft.Office.Interop.Excel.Range;
using Application = Microsoft.Office.Interop.Excel.Application;
using Workbook = Microsoft.Office.Interop.Excel.Workbook;
using Worksheet = Microsoft.Office.Interop.Excel.Worksheet;
using DataTable = System.Data.DataTable;

namespace Takeoff.Reports
{
    public partial class ExcelReport
    {
        /// <summary>
        /// Returns row plus one. The increment happens on a local copy, so the caller must use the
        /// return value.
        /// </summary>
        private int NextRow(Worksheet sheet, int row)
        {
            row++;
            return row;
        }

        /// <summary>
        /// Writes a titled table of materials and returns the first free row below it. The title
        /// takes row, the headings take row + 1, and each DataTable row takes one more line, so
        /// starting at 5 with three data rows returns 10. The DataTable must have Material,
        /// Richness, Loose and Bank columns, and Bank must hold a double because it is unboxed by a
        /// cast. withoutFrame only skips the thin border around the title.
        /// </summary>
        private long WriteMaterialSummary(Worksheet sheet, string title, long row, string columnStart, DataTable dataTable, bool withoutFrame = false)
        {
            string rowText = row.ToString();
            // Only the first character of columnStart is shifted, so the column must be a single
            // letter. From "B" this gives "E".
            string columnEnd = char.ConvertFromUtf32(char.ConvertToUtf32(columnStart, 0) + 3);
            Range range = sheet.Range[string.Concat(columnStart, rowText), string.Concat(columnEnd, rowText)];
            // The title is merged across the four columns from columnStart through columnEnd and
            // centred across that selection.
            range.Merge(Type.Missing);
            range.HorizontalAlignment = XlHAlign.xlHAlignCenterAcrossSelection;
            range.Font.Bold = true;
            if (!withoutFrame)
            {
                this.DrawThinFrame(range);
            }
            range.Interior.Color = this.m_HeadingColor;
            this.WriteValue(range, title, null);
            row += 1L;
            rowText = row.ToString();
            range = sheet.Range[string.Concat(columnStart, rowText), Type.Missing];
            range.Font.Bold = true;
            // The heading row: Loose Rock over the material names in the first column.
            this.WriteResourceText(range, Strings.Localization.LooseRock);
            string columnStart2 = char.ConvertFromUtf32(char.ConvertToUtf32(columnStart, 0) + 1);
            range = sheet.Range[string.Concat(columnStart2, rowText), Type.Missing];
            range.Font.Bold = true;
            // The resource key is built by capitalising the localised word, upper-casing the first
            // letter and lower-casing the rest, so "THICKNESS" becomes "Thickness". The key is
            // then looked up and put into the format string with the project's thickness unit
            // suffix.
            string text = string.Format(Strings.Localization.TERM_SUMMARY_THICKNESS, AssemblyContext.GetResourceString(string.Concat(new string[]
            {
                                            Strings.Localization.Thickness.ToUpperInvariant().Substring(0,1),
                                            Strings.Localization.Thickness.ToLowerInvariant().Substring(1),
                                        }), true), UnitsHelper.GetThicknessSuffix(this.m_Project));
            this.WriteValue(range, text, null);
            // This column is four letters past the start, so with "B" the headings fall in B, C, F
            // and E, in that order of writing.
            string columnStart3 = char.ConvertFromUtf32(char.ConvertToUtf32(columnStart, 0) + 4);
            range = sheet.Range[string.Concat(columnStart3, rowText), Type.Missing];
            range.Font.Bold = true;
            this.WriteResourceText(range, Strings.Localization.BankCut);
            range = sheet.Range[string.Concat(columnEnd, rowText), Type.Missing];
            range.Font.Bold = true;
            // Builds the key the same way as the thickness heading, but from the distance word and
            // with the area abbreviation as the suffix.
            text = string.Format(Strings.Localization.TERM_SUMMARY_THICKNESS, AssemblyContext.GetResourceString(string.Concat(new string[]
            {
                                            Strings.Localization.Distance.ToUpperInvariant().Substring(0,1),
                                            Strings.Localization.Distance.ToLowerInvariant().Substring(1),
                                        }), true), this.m_Units.AreaAbbreviation());
            this.WriteValue(range, text, null);
            row += 1L;
            foreach (DataRow dataRow in dataTable.Rows)
            {
                rowText = row.ToString();
                range = sheet.Range[string.Concat(columnStart, rowText), Type.Missing];
                this.WriteValue(range, dataRow["Material"], null);
                range = sheet.Range[string.Concat(columnStart2, rowText), Type.Missing];
                range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                range.IndentLevel = 1;
                // Richness may already arrive as text. A string is written as plain text; any
                // other value goes through the richness number format.
                string richnessText = dataRow["Richness"] as string;
                if (richnessText != null)
                {
                    this.WritePlainText(range, richnessText);
                }
                else
                {
                    this.WriteValue(range, dataRow["Richness"], this.m_RichnessFormat);
                }
                range = sheet.Range[string.Concat(columnStart3, rowText), Type.Missing];
                this.WriteValue(range, dataRow["Loose"], null);
                range = sheet.Range[string.Concat(columnEnd, rowText), Type.Missing];
                // Bank is written through the area display conversion rather than through
                // WriteValue.
                this.WriteDisplayArea(range, (double)dataRow["Bank"]);
                row += 1L;
            }
            return row;
        }

        /// <summary>
        /// Converts a volume for display through ToDisplayVolume and marks the result as numeric by
        /// setting isText to false. The project's takeoff settings are fetched first through
        /// ProvideObject.
        /// </summary>
        private object FormatVolume(double value, TopsoilVolumeKind volumeKind, out bool isText)
        {
            TakeoffSettings.ProvideObject(this.m_Project);
            isText = false;
            return this.ToDisplayVolume(value);
        }

        /// <summary>
        /// Writes one line per stripping row of m_Quantities, starting at row, and returns the row
        /// after the last one; an empty table returns row unchanged. Name, material and richness go
        /// at columnStart, +1 and +4. The bank-available, loose and bank-contribution volumes go at
        /// columnEnd, +1 and +4, each with m_VolumeFormat and centred.
        /// </summary>
        private long WriteTopsoilStripping(Worksheet sheet, long row, string columnStart, string columnEnd)
        {
            foreach (QuantitiesDataSet.TopsoilVolumeStrippingRow topsoilVolumeStrippingRow in this.m_Quantities.TopsoilVolumeStripping)
            {
                string rowText = row.ToString();
                Range range = sheet.Range[columnStart + rowText, Type.Missing];
                this.WriteValue(range, topsoilVolumeStrippingRow.Name, null);
                string column = char.ConvertFromUtf32(char.ConvertToUtf32(columnStart, 0) + 1);
                range = sheet.Range[column + rowText, Type.Missing];
                this.WriteValue(range, topsoilVolumeStrippingRow.Material, null);
                column = char.ConvertFromUtf32(char.ConvertToUtf32(columnStart, 0) + 4);
                range = sheet.Range[column + rowText, Type.Missing];
                this.WriteValue(range, topsoilVolumeStrippingRow.Richness, null);
                bool isText;
                range = sheet.Range[columnEnd + rowText, Type.Missing];
                // The isText output is discarded here: every volume is written with the volume
                // number format.
                this.WriteValue(range, this.FormatVolume(topsoilVolumeStrippingRow.BankAvailable, TopsoilVolumeKind.BankCut, out isText), this.m_VolumeFormat);
                range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                column = char.ConvertFromUtf32(char.ConvertToUtf32(columnEnd, 0) + 1);
                range = sheet.Range[column + rowText, Type.Missing];
                this.WriteValue(range, this.FormatVolume(topsoilVolumeStrippingRow.Loose, TopsoilVolumeKind.LooseHaulage, out isText), this.m_VolumeFormat);
                range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                column = char.ConvertFromUtf32(char.ConvertToUtf32(columnEnd, 0) + 4);
                range = sheet.Range[column + rowText, Type.Missing];
                this.WriteValue(range, this.FormatVolume(topsoilVolumeStrippingRow.BankContribution, TopsoilVolumeKind.BankExcess, out isText), this.m_VolumeFormat);
                range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                row += 1L;
            }
            return row;
        }

        /// <summary>
        /// Uses the same layout and return rule as the stripping table, one line per replacement
        /// row. The volume columns hold bank required, bank excess or deficit, and loose waste or
        /// borrow.
        /// </summary>
        private long WriteTopsoilReplacement(Worksheet sheet, long row, string columnStart, string columnEnd)
        {
            foreach (QuantitiesDataSet.TopsoilVolumeReplacementRow topsoilVolumeReplacementRow in this.m_Quantities.TopsoilVolumeReplacement)
            {
                string rowText = row.ToString();
                Range range = sheet.Range[columnStart + rowText, Type.Missing];
                this.WriteValue(range, topsoilVolumeReplacementRow.Name, null);
                string column = char.ConvertFromUtf32(char.ConvertToUtf32(columnStart, 0) + 1);
                range = sheet.Range[column + rowText, Type.Missing];
                this.WriteValue(range, topsoilVolumeReplacementRow.Material, null);
                column = char.ConvertFromUtf32(char.ConvertToUtf32(columnStart, 0) + 4);
                range = sheet.Range[column + rowText, Type.Missing];
                this.WriteValue(range, topsoilVolumeReplacementRow.Richness, null);
                bool isText;
                range = sheet.Range[columnEnd + rowText, Type.Missing];
                this.WriteValue(range, this.FormatVolume(topsoilVolumeReplacementRow.BankRequired, TopsoilVolumeKind.BankCut, out isText), this.m_VolumeFormat);
                range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                column = char.ConvertFromUtf32(char.ConvertToUtf32(columnEnd, 0) + 1);
                range = sheet.Range[column + rowText, Type.Missing];
                this.WriteValue(range, this.FormatVolume(topsoilVolumeReplacementRow.BankExcessDeficit, TopsoilVolumeKind.BankExcessDeficit, out isText), this.m_VolumeFormat);
                range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                column = char.ConvertFromUtf32(char.ConvertToUtf32(columnEnd, 0) + 4);
                range = sheet.Range[column + rowText, Type.Missing];
                this.WriteValue(range, this.FormatVolume(topsoilVolumeReplacementRow.LooseWasteBorrow, TopsoilVolumeKind.LooseWaste, out isText), this.m_VolumeFormat);
                range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                row += 1L;
            }
            return row;
        }

        /// <summary>
        /// Uses the same column layout and the same three volume fields as the replacement table,
        /// read from the excess table of m_Quantities instead.
        /// </summary>
        private long WriteTopsoilExcess(Worksheet sheet, long row, string columnStart, string columnEnd)
        {
            foreach (QuantitiesDataSet.TopsoilVolumeExcessRow topsoilVolumeExcessRow in this.m_Quantities.TopsoilVolumeExcess)
            {
                string rowText = row.ToString();
                Range range = sheet.Range[columnStart + rowText, Type.Missing];
                this.WriteValue(range, topsoilVolumeExcessRow.Name, null);
                string column = char.ConvertFromUtf32(char.ConvertToUtf32(columnStart, 0) + 1);
                range = sheet.Range[column + rowText, Type.Missing];
                this.WriteValue(range, topsoilVolumeExcessRow.Material, null);
                column = char.ConvertFromUtf32(char.ConvertToUtf32(columnStart, 0) + 4);
                range = sheet.Range[column + rowText, Type.Missing];
                this.WriteValue(range, topsoilVolumeExcessRow.Richness, null);
                bool isText;
                range = sheet.Range[columnEnd + rowText, Type.Missing];
                this.WriteValue(range, this.FormatVolume(topsoilVolumeExcessRow.BankRequired, TopsoilVolumeKind.BankCut, out isText), this.m_VolumeFormat);
                range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                column = char.ConvertFromUtf32(char.ConvertToUtf32(columnEnd, 0) + 1);
                range = sheet.Range[column + rowText, Type.Missing];
                this.WriteValue(range, this.FormatVolume(topsoilVolumeExcessRow.BankExcessDeficit, TopsoilVolumeKind.BankExcessDeficit, out isText), this.m_VolumeFormat);
                range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                column = char.ConvertFromUtf32(char.ConvertToUtf32(columnEnd, 0) + 4);
                range = sheet.Range[column + rowText, Type.Missing];
                this.WriteValue(range, this.FormatVolume(topsoilVolumeExcessRow.LooseWasteBorrow, TopsoilVolumeKind.LooseWaste, out isText), this.m_VolumeFormat);
                range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                // Advances to the next sheet row once per data row, so the returned row is the
                // start row plus the number of excess rows.
                row += 1L;
            }
            return row;
        }
    }
}
