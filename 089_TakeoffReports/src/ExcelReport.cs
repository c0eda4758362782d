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

    private string FormatCoordinate(double value)
    {
        Coordinate coordinate = (Coordinate)m_Project.Units.Coordinate;
        CoordinateFormatProperties coordinateFormatProperties = ((CoordinateFormatProperties)coordinate.Properties).Copy();
        ((FormatProperties)coordinateFormatProperties).AddPrefix = false;
        ((FormatProperties)coordinateFormatProperties).AddSuffix = false;
        return coordinate.Format((CoordinateType)8, value, coordinateFormatProperties);
    }

    private Worksheet GetWorksheet(Workbook workbook, int sheetNumber)
    {
        if (sheetNumber == 1)
            return (Worksheet)workbook.ActiveSheet;

        return (Worksheet)workbook.Worksheets.Add();
    }

    private void WriteVolumeRow(Worksheet sheet, string aoiName, long row)
    {
        var text = $"AOIName = '{aoiName.Replace("'", "''")}'";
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

        range = sheet.Range["A" + id, "D" + id];
        range.Interior.Color = m_VolumeRowColor;
        range.Borders[XlBordersIndex.xlEdgeTop].Weight = 2;
    }

    private void WriteAoiRow(Worksheet sheet, string aoiName, IQuantitiesDataSet dataSet, long row, string detail1, string detail2, string detail3, string detail4)
    {
        WriteVolumeRow(sheet, aoiName, row);
        var text = row.ToString();
        if (!m_AoiApplicability && !m_EarthworkStatistics && !m_SurfaceNames)
        {
            return;
        }

        var text2 = GetLastColumn();
        var range = sheet.Range["F" + text, text2 + text];
        range.Interior.Color = m_VolumeRowColor;
        range.Borders[XlBordersIndex.xlEdgeTop].Weight = 2;
        var text3 = "F";
        if (m_AoiApplicability)
        {
            if (dataSet.AOIs.Rows.Count > 0)
            {
                var text4 = string.Format("[AOIName] = '{0}'",
                    aoiName.Replace("'", "''"));
                var array = (QuantitiesDataSet.AOIsRow[])dataSet.AOIs.Select(text4);
                if (array.Length != 0)
                {
                    var aOIsRow = array[0];
                    range = sheet.Range["F" + text, Type.Missing];
                    this.WriteValue(range, aOIsRow.BoundaryCount.ToString(), null);
                    range = sheet.Range["G" + text, Type.Missing];
                    range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                    this.WriteDisplayArea(range, aOIsRow.Area);
                }
            }

            text3 = "I";
        }

        if (m_EarthworkStatistics)
        {
            var text5 = string.Format("[AOIName] = '{0}'",
                aoiName.Replace("'", "''"));
            var array2 = (QuantitiesDataSet.EarthworkStatisticsRow[])dataSet.EarthworkStatistics.Select(text5);
            var text6 = text3;
            if (array2.Length != 0)
            {
                var earthworkStatisticsRow = array2[0];
                range = sheet.Range[text6 + text, Type.Missing];
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                this.WriteDisplayArea(range, earthworkStatisticsRow.TotalCutArea);
                text6 = NextColumn(text6);
                range = sheet.Range[text6 + text, Type.Missing];
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                this.WriteDisplayArea(range, earthworkStatisticsRow.TotalFillArea);
                text6 = NextColumn(text6);
                range = sheet.Range[text6 + text, Type.Missing];
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                this.WriteValue(range, earthworkStatisticsRow.BankCutFillRatio, m_RatioFormat);
                text6 = NextColumn(text6);
                range = sheet.Range[text6 + text, Type.Missing];
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                this.WriteDisplayLength(range, earthworkStatisticsRow.AvgCutDepth);
                text6 = NextColumn(text6);
                range = sheet.Range[text6 + text, Type.Missing];
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                this.WriteDisplayLength(range, earthworkStatisticsRow.AvgFillDepth);
                text6 = NextColumn(text6);
                range = sheet.Range[text6 + text, Type.Missing];
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                this.WriteDisplayLength(range, earthworkStatisticsRow.MaxCutDepthZ);
                text6 = NextColumn(text6);
                range = sheet.Range[text6 + text, Type.Missing];
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                this.WriteDisplayLength(range, earthworkStatisticsRow.MaxFillHeightZ);
            }

            text3 = OffsetColumn(text3, 7);
        }

        if (m_SurfaceNames)
        {
            range = sheet.Range[text3 + text, Type.Missing];
            this.WriteValue(range, detail1, null);
            text3 = NextColumn(text3);
            range = sheet.Range[text3 + text, Type.Missing];
            this.WriteValue(range, detail2, null);
            text3 = NextColumn(text3);
            range = sheet.Range[text3 + text, Type.Missing];
            this.WriteValue(range, detail3, null);
            text3 = NextColumn(text3);
            range = sheet.Range[text3 + text, Type.Missing];
            this.WriteValue(range, detail4, null);
        }
    }

    private void SetOutline(Range range)
    {
        range.Borders[XlBordersIndex.xlEdgeTop].Weight = 2;
        range.Borders[XlBordersIndex.xlEdgeBottom].Weight = 2;
        range.Borders[XlBordersIndex.xlEdgeLeft].Weight = 2;
        range.Borders[XlBordersIndex.xlEdgeRight].Weight = 2;
    }

    private string GetLastColumn()
    {
        var text = "F";
        if (m_AoiApplicability)
        {
            text = char.ConvertFromUtf32(char.ConvertToUtf32(text, 0) + 4);
        }

        if (m_EarthworkStatistics)
        {
            text = char.ConvertFromUtf32(char.ConvertToUtf32(text, 0) + 7);
        }

        if (m_SurfaceNames)
        {
            text = char.ConvertFromUtf32(char.ConvertToUtf32(text, 0) + 6);
        }

        return text;
    }

    private string NextColumn(string column)
    {
        return OffsetColumn(column, 1);
    }

    private string OffsetColumn(string column, int offset)
    {
        return char.ConvertFromUtf32(char.ConvertToUtf32(column, 0) + offset);
    }
}
