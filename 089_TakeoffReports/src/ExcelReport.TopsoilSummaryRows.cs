/*
 * Writes one spreadsheet row per topsoil volume summary item, in the order returned by
 * sortTopsoilVolumeSummaryDataTable, starting at the given row. Name, material and richness go
 * beside the name column, and stripped, borrowed and wasted volumes go beside the quantity column,
 * all shaded with one colour per item.
 */
using System;
using Microsoft.Office.Interop.Excel;

namespace Takeoff.Reports;

public partial class ExcelReport
{
    /// <summary>
    /// Returns the row after the last one written, so the caller can continue below it; with no
    /// items it returns row unchanged.
    /// </summary>
    private long WriteTopsoilSummaryRows(Worksheet sheet, long row, string nameColumn, string quantityColumn)
    {
        foreach (QuantitiesDataSet.TopsoilVolumeSummaryRow item in sortTopsoilVolumeSummaryDataTable(m_Quantities.TopsoilVolumeSummary))
        {
            // Loose-density items take the haul colour, and all others take the fill colour.
            int color = item.LooseDensity ? m_HaulColor : m_FillColor;
            string rowText = row.ToString();
            string column;

            Range cell = sheet.Range[nameColumn + rowText];
            cell.Interior.Color = color;
            WriteValue(cell, item.Name, null);

            // Columns are shifted by character code from the first character only, so nameColumn
            // "B" gives "C" here and "F" at the +4 offset below.
            column = char.ConvertFromUtf32(char.ConvertToUtf32(nameColumn, 0) + 1);
            cell = sheet.Range[column + rowText];
            cell.Interior.Color = color;
            WriteValue(cell, item.Material, null);

            column = char.ConvertFromUtf32(char.ConvertToUtf32(nameColumn, 0) + 4);
            cell = sheet.Range[column + rowText];
            WriteValue(cell, item.Richness, null);
            cell.Interior.Color = color;

            cell = sheet.Range[quantityColumn + rowText];
            WriteValue(cell, FormatVolume(item.Stripped, TopsoilVolumeKind.Stripped, out _), m_VolumeFormat);
            cell.HorizontalAlignment = XlHAlign.xlHAlignRight;
            cell.Interior.Color = color;

            column = char.ConvertFromUtf32(char.ConvertToUtf32(quantityColumn, 0) + 1);
            cell = sheet.Range[column + rowText];
            WriteValue(cell, FormatVolume(item.Borrowed, TopsoilVolumeKind.Borrowed, out _), m_VolumeFormat);
            cell.HorizontalAlignment = XlHAlign.xlHAlignRight;
            cell.Interior.Color = color;

            column = char.ConvertFromUtf32(char.ConvertToUtf32(quantityColumn, 0) + 4);
            cell = sheet.Range[column + rowText];
            WriteValue(cell, FormatVolume(item.Wasted, TopsoilVolumeKind.Wasted, out _), m_VolumeFormat);
            cell.HorizontalAlignment = XlHAlign.xlHAlignRight;
            cell.Interior.Color = color;

            row++;
        }
        return row;
    }
}
