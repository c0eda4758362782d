/*
 * Writes one row of per-AOI quantities into an Excel worksheet, converting stored areas, volumes
 * and lengths into the project's display units before writing. WriteAoiRow calls WriteVolumeRow
 * for columns A to D. It then fills optional blocks from column F onward, depending on the
 * m_AoiApplicability, m_EarthworkStatistics and m_SurfaceNames flags. GetLastColumn uses the same
 * flags to find where that row's colored band ends. Column letters come from adding offsets to a
 * single character's code point. Rows are looked up by AOI name through DataTable filter
 * expressions.
 */
using System;
using Microsoft.Office.Interop.Excel;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Components.Configuration.Cad.Utility;
using Brimeto.Vce.Core.Components.Configuration.Utility;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;

namespace Takeoff.Reports;

public partial class ExcelReport
{
    /// <summary>
    /// Casts to the concrete Area unit to call Convert and to the generic unit interface to read
    /// DisplayType, turning a stored value into the project's chosen display area unit.
    /// </summary>
    private double ToDisplayArea(double value)
    {
        return ((Area)m_Project.Units.Area).Convert(value, ((IUnit<AreaType, double>)m_Project.Units.Area).DisplayType);
    }

    private double ToDisplayVolume(double value)
    {
        return ((Volume)m_Project.Units.Volume).Convert(value, ((IUnit<VolumeType, double>)m_Project.Units.Volume).DisplayType);
    }

    private double ToDisplayLinear(double value)
    {
        return ((Linear)m_Project.Units.Linear).Convert(value, ((IUnit<LinearType, double>)m_Project.Units.Linear).DisplayType);
    }

    /// <summary>
    /// Formatting settings are changed on the object returned by Copy, not on coordinate.Properties
    /// itself, so prefix and suffix are dropped only for this call.
    /// </summary>
    private string FormatCoordinate(double value)
    {
        Coordinate coordinate = (Coordinate)m_Project.Units.Coordinate;
        CoordinateFormatProperties coordinateFormatProperties = ((CoordinateFormatProperties)coordinate.Properties).Copy();
        ((FormatProperties)coordinateFormatProperties).AddPrefix = false;
        ((FormatProperties)coordinateFormatProperties).AddSuffix = false;
        return coordinate.Format((CoordinateType)8, value, coordinateFormatProperties);
    }

    /// <summary>
    /// Sheet 1 reuses the workbook's active sheet; any other number adds a new worksheet, so each
    /// call with a number other than 1 creates another sheet.
    /// </summary>
    private Worksheet GetWorksheet(Workbook workbook, int sheetNumber)
    {
        if (sheetNumber == 1)
            return (Worksheet)workbook.ActiveSheet;

        return (Worksheet)workbook.Worksheets.Add();
    }

    private void WriteVolumeRow(Worksheet sheet, string aoiName, long row)
    {
        // Single quotes are doubled for DataTable filter syntax, e.g. Pit 'A' becomes 'Pit ''A''';
        // without this a quote in the name would end the string literal.
        var text = $"AOIName = '{aoiName.Replace("'", "''")}'";
        // Assumes a volume row exists for this AOI: with no match, Select returns an empty array
        // and indexing [0] throws.
        var volumesPerAOIRow = (QuantitiesDataSet.VolumesPerAOIRow)m_Quantities.VolumesPerAOI.Select(text)[0];
        var id = row.ToString();
        var range = sheet.Range["A" + id, Type.Missing];
        this.WriteValue(range, aoiName, null);
        range = sheet.Range["B" + id, Type.Missing];
        range.HorizontalAlignment = XlHAlign.xlHAlignRight;
        this.WriteDisplayVolume(range, volumesPerAOIRow.BankFillRequired);

        range = sheet.Range["C" + id, Type.Missing];
        this.WriteDisplayVolume(range, volumesPerAOIRow.BankExcess);
        range.HorizontalAlignment = XlHAlign.xlHAlignRight;
        range = sheet.Range["D" + id, Type.Missing];
        // IsDash rows show a "-" text in the loose waste column instead of a number; both branches
        // keep right alignment.
        if (!volumesPerAOIRow.IsDash)
        {
            this.WriteDisplayVolume(range, volumesPerAOIRow.LooseWaste);
            range.HorizontalAlignment = XlHAlign.xlHAlignRight;
        }
        else
        {
            this.WriteResourceText(range, "-");
            range.HorizontalAlignment = XlHAlign.xlHAlignRight;
        }

        // The fill color and top border span A to D as one band, marking the start of each AOI
        // row.
        range = sheet.Range["A" + id, "D" + id];
        range.Interior.Color = m_VolumeRowColor;
        range.Borders[XlBordersIndex.xlEdgeTop].Weight = 2;
    }

    private void WriteAoiRow(Worksheet sheet, string aoiName, IQuantitiesDataSet dataSet, long row, string detail1, string detail2, string detail3, string detail4)
    {
        WriteVolumeRow(sheet, aoiName, row);
        var rowText = row.ToString();
        // With no optional block enabled, column E onward stays empty and only A to D are written.
        if (!m_AoiApplicability && !m_EarthworkStatistics && !m_SurfaceNames)
        {
            return;
        }

        // The band for the optional blocks starts at F, leaving column E unformatted between the
        // two bands.
        var lastColumn = GetLastColumn();
        var range = sheet.Range["F" + rowText, lastColumn + rowText];
        range.Interior.Color = m_VolumeRowColor;
        range.Borders[XlBordersIndex.xlEdgeTop].Weight = 2;
        var column = "F";
        if (m_AoiApplicability)
        {
            if (dataSet.AOIs.Rows.Count > 0)
            {
                var aoiFilter = string.Format("[AOIName] = '{0}'",
                    aoiName.Replace("'", "''"));
                var aoiRows = (QuantitiesDataSet.AOIsRow[])dataSet.AOIs.Select(aoiFilter);
                if (aoiRows.Length != 0)
                {
                    var aOIsRow = aoiRows[0];
                    range = sheet.Range["F" + rowText, Type.Missing];
                    this.WriteValue(range, aOIsRow.BoundaryCount.ToString(), null);
                    range = sheet.Range["G" + rowText, Type.Missing];
                    range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                    this.WriteDisplayArea(range, aOIsRow.Area);
                }
            }

            // F holds the boundary count and G the area, so the next block begins at I.
            column = "I";
        }

        if (m_EarthworkStatistics)
        {
            var statisticsFilter = string.Format("[AOIName] = '{0}'",
                aoiName.Replace("'", "''"));
            var statisticsRows = (QuantitiesDataSet.EarthworkStatisticsRow[])dataSet.EarthworkStatistics.Select(statisticsFilter);
            // A separate cursor is used here so that column can advance by a fixed 7 afterward,
            // whether or not a statistics row was found.
            var statisticsColumn = column;
            if (statisticsRows.Length != 0)
            {
                var earthworkStatisticsRow = statisticsRows[0];
                range = sheet.Range[statisticsColumn + rowText, Type.Missing];
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                this.WriteDisplayArea(range, earthworkStatisticsRow.TotalCutArea);
                statisticsColumn = NextColumn(statisticsColumn);
                range = sheet.Range[statisticsColumn + rowText, Type.Missing];
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                this.WriteDisplayArea(range, earthworkStatisticsRow.TotalFillArea);
                statisticsColumn = NextColumn(statisticsColumn);
                range = sheet.Range[statisticsColumn + rowText, Type.Missing];
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                this.WriteValue(range, earthworkStatisticsRow.BankCutFillRatio, m_RatioFormat);
                statisticsColumn = NextColumn(statisticsColumn);
                range = sheet.Range[statisticsColumn + rowText, Type.Missing];
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                this.WriteDisplayLength(range, earthworkStatisticsRow.AvgCutDepth);
                statisticsColumn = NextColumn(statisticsColumn);
                range = sheet.Range[statisticsColumn + rowText, Type.Missing];
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                this.WriteDisplayLength(range, earthworkStatisticsRow.AvgFillDepth);
                statisticsColumn = NextColumn(statisticsColumn);
                range = sheet.Range[statisticsColumn + rowText, Type.Missing];
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                this.WriteDisplayLength(range, earthworkStatisticsRow.MaxCutDepthZ);
                statisticsColumn = NextColumn(statisticsColumn);
                range = sheet.Range[statisticsColumn + rowText, Type.Missing];
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                this.WriteDisplayLength(range, earthworkStatisticsRow.MaxFillHeightZ);
            }

            column = OffsetColumn(column, 7);
        }

        // Writes the four detail strings in consecutive columns, e.g. P, Q, R and S when both
        // earlier blocks are on.
        if (m_SurfaceNames)
        {
            range = sheet.Range[column + rowText, Type.Missing];
            this.WriteValue(range, detail1, null);
            column = NextColumn(column);
            range = sheet.Range[column + rowText, Type.Missing];
            this.WriteValue(range, detail2, null);
            column = NextColumn(column);
            range = sheet.Range[column + rowText, Type.Missing];
            this.WriteValue(range, detail3, null);
            column = NextColumn(column);
            range = sheet.Range[column + rowText, Type.Missing];
            this.WriteValue(range, detail4, null);
        }
    }

    /// <summary>
    /// Applies the same weight to all four outer edges of the range.
    /// </summary>
    private void SetOutline(Range range)
    {
        range.Borders[XlBordersIndex.xlEdgeTop].Weight = 2;
        range.Borders[XlBordersIndex.xlEdgeBottom].Weight = 2;
        range.Borders[XlBordersIndex.xlEdgeLeft].Weight = 2;
        range.Borders[XlBordersIndex.xlEdgeRight].Weight = 2;
    }

    /// <summary>
    /// Adds an offset for each enabled block to the code point of F; with all three flags set this
    /// gives F + 4 = J, J + 7 = Q, Q + 6 = W, and with only statistics F + 7 = M.
    /// </summary>
    private string GetLastColumn()
    {
        var column = "F";
        if (m_AoiApplicability)
        {
            column = char.ConvertFromUtf32(char.ConvertToUtf32(column, 0) + 4);
        }

        if (m_EarthworkStatistics)
        {
            column = char.ConvertFromUtf32(char.ConvertToUtf32(column, 0) + 7);
        }

        if (m_SurfaceNames)
        {
            column = char.ConvertFromUtf32(char.ConvertToUtf32(column, 0) + 6);
        }

        return column;
    }

    private string NextColumn(string column)
    {
        return OffsetColumn(column, 1);
    }

    /// <summary>
    /// Only the first character's code point is shifted, so the result is always one character,
    /// e.g. "I" with offset 7 gives "P".
    /// </summary>
    private string OffsetColumn(string column, int offset)
    {
        return char.ConvertFromUtf32(char.ConvertToUtf32(column, 0) + offset);
    }
}
