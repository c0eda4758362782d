// Part of ExcelReport: the fields and cell writers its sheet writers share; below them, the same fields and writers
// under the names the other versions' sheet writers give them.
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
        private Project m_Project;

        /// <summary>The unit texts of the project.</summary>
        private Brimeto.Vce.ReportEngine.Units m_Units;

        /// <summary>The quantities the report writes.</summary>
        private QuantitiesDataSet m_Quantities;

        /// <summary>The spreadsheet application the workbook is made in.</summary>
        private Application m_Application;

        /// <summary>Whether the sheets begin with their title (the report title setting).</summary>
        private bool m_ReportTitle;

        /// <summary>Whether an AOI row shows its boundary count and area (the AOI applicability setting).</summary>
        private bool m_AoiApplicability;

        /// <summary>Whether the surfaces and an AOI row's details are written (the surface names setting).</summary>
        private bool m_SurfaceNames;

        /// <summary>Whether an AOI row shows its earthwork statistics (the earthwork statistics setting).</summary>
        private bool m_EarthworkStatistics;

        /// <summary>The fill of an AOI's volume row.</summary>
        private int m_VolumeRowColor = ColorTranslator.ToOle(Color.FromArgb(242, 242, 242));

        /// <summary>The fill of headings, units rows and material rows.</summary>
        private int m_HeadingColor = ColorTranslator.ToOle(Color.FromArgb(217, 217, 217));

        /// <summary>The fill of price headings.</summary>
        private int m_PriceHeadingColor = ColorTranslator.ToOle(Color.FromArgb(255, 242, 204));

        /// <summary>Cut (and borrow) cells.</summary>
        private int m_CutColor = ColorTranslator.ToOle(Color.FromArgb(255, 199, 206));

        /// <summary>Haulage and waste cells, loose material.</summary>
        private int m_HaulColor = ColorTranslator.ToOle(Color.FromArgb(255, 235, 156));

        /// <summary>Fill (and excess) cells, totals.</summary>
        private int m_FillColor = ColorTranslator.ToOle(Color.FromArgb(198, 239, 206));

        /// <summary>The AOI heading.</summary>
        private int m_AoiColor = ColorTranslator.ToOle(Color.FromArgb(221, 235, 247));

        /// <summary>The fill heading's text.</summary>
        private int m_FillFontColor = ColorTranslator.ToOle(Color.FromArgb(0, 97, 0));

        /// <summary>The cut heading's text.</summary>
        private int m_CutFontColor = ColorTranslator.ToOle(Color.FromArgb(156, 0, 6));

        /// <summary>The number format of a ratio.</summary>
        private object m_RatioFormat = "0.00";

        /// <summary>The number format of a volume.</summary>
        private object m_VolumeFormat = "#,##0.00";

        /// <summary>The number format of a richness.</summary>
        private object m_RichnessFormat = "0.00";

        /// <summary>Writes a text of the string table, found by its key.</summary>
        private void WriteResourceText(Range range, string key)
        {
            range.Value = AssemblyContext.GetResourceString(key, true);
        }

        /// <summary>Writes a value, with its number format when one is given.</summary>
        private void WriteValue(Range range, object value, object format = null)
        {
            range.Value = value;
            if (format != null)
            {
                range.NumberFormat = format;
            }
        }

        /// <summary>Writes a text as it is given.</summary>
        private void WritePlainText(Range range, string text)
        {
            range.Value = text;
        }

        /// <summary>Writes a volume in the project's display unit.</summary>
        private void WriteDisplayVolume(Range range, double volume)
        {
            WriteValue(range, ToDisplayVolume(volume), m_VolumeFormat);
        }

        /// <summary>Writes an area in the project's display unit.</summary>
        private void WriteDisplayArea(Range range, double area)
        {
            WriteValue(range, ToDisplayArea(area), m_VolumeFormat);
        }

        /// <summary>Writes a depth or height in the project's display unit.</summary>
        private void WriteDisplayLength(Range range, double length)
        {
            WriteValue(range, ToDisplayLinear(length), m_VolumeFormat);
        }

        /// <summary>Writes a displayed quantity: a number when the text reads as one, else the text.</summary>
        private void WriteDisplayedQuantity(Range range, string text, double width)
        {
            if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out double value))
            {
                WriteValue(range, value, m_VolumeFormat);
            }
            else
            {
                WriteValue(range, text);
            }
        }

        /// <summary>Writes a displayed volume, or the volume in the project's display unit when no text is given.</summary>
        private void WriteDisplayedVolume(Range range, string text, double volume)
        {
            if (text == null)
            {
                WriteDisplayVolume(range, volume);
            }
            else
            {
                WriteDisplayedQuantity(range, text, 0.0);
            }
        }

        /// <summary>Draws a thin frame around a range.</summary>
        private void DrawThinFrame(Range range)
        {
            range.Borders[XlBordersIndex.xlEdgeTop].Weight = XlBorderWeight.xlThin;
            range.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlThin;
            range.Borders[XlBordersIndex.xlEdgeLeft].Weight = XlBorderWeight.xlThin;
            range.Borders[XlBordersIndex.xlEdgeRight].Weight = XlBorderWeight.xlThin;
        }

        /// <summary>A name the spreadsheet takes for a sheet: at most 31 characters, none of : \ / ? * [ ].</summary>
        private string SafeSheetName(string name)
        {
            foreach (char ch in new[] { ':', '\\', '/', '?', '*', '[', ']' })
            {
                name = name.Replace(ch, '_');
            }
            return name.Length > 31 ? name.Substring(0, 31) : name;
        }
            /// <summary>Writes a value, with its number format when one is given (the sheet writers' other name for WriteValue).</summary>
        private void addToCell(Range range, object value, object format = null)
        {
            WriteValue(range, value, format);
        }

        /// <summary>Writes a value into a column at least the given number of characters wide (the stand-in keeps no widths).</summary>
        private void addToColMetric(Range range, object value, int width)
        {
            WriteValue(range, value);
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

        /// <summary>A displayed quantity as its text reads (blanks around it dropped; empty for none).</summary>
        private string TrimDisplay(string display)
        {
            return display?.Trim() ?? string.Empty;
        }

        /// <summary>Splits a displayed quantity at its blanks: gives back its number and puts the words after it in order
        /// into the three others (empty where there are fewer).</summary>
        private string SplitDisplayedQuantity(string display, out string first, out string second, out string third)
        {
            string[] parts = (display ?? string.Empty).Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
            first = parts.Length > 1 ? parts[1] : string.Empty;
            second = parts.Length > 2 ? parts[2] : string.Empty;
            third = parts.Length > 3 ? parts[3] : string.Empty;
            return parts.Length > 0 ? parts[0] : string.Empty;
        }

        /// <summary>The number of a displayed quantity.</summary>
        private string QuantityNumber(string display)
        {
            return SplitDisplayedQuantity(display, out _, out _, out _);
        }

        /// <summary>The unit of a displayed quantity.</summary>
        private string QuantityUnit(string display)
        {
            SplitDisplayedQuantity(display, out string unit, out _, out _);
            return unit;
        }

        /// <summary>Writes a displayed length: a number when the text reads as one, else the text.</summary>
        private void WriteDisplayedLength(Range range, string text, double width)
        {
            WriteDisplayedQuantity(range, text, width);
        }

        /// <summary>Writes a displayed quantity of the given kind of unit: a number when the text reads as one, else the text.</summary>
        private void WriteDisplayedLength(Range range, string text, DortevioUS.DortevioConstructionConfig.Utilities.Constants.UnitTypes unitType)
        {
            WriteDisplayedQuantity(range, text, 0.0);
        }

        private void WriteDisplayedQuantity(Range range, string text, DortevioUS.DortevioConstructionConfig.Utilities.Constants.UnitTypes unitType)
        {
            WriteDisplayedQuantity(range, text, 0.0);
        }

        private void WriteDisplayedVolume(Range range, string text, DortevioUS.DortevioConstructionConfig.Utilities.Constants.UnitTypes unitType)
        {
            WriteDisplayedQuantity(range, text, 0.0);
        }

        /// <summary>Draws a thin frame around a range (the count sheet's name for DrawThinFrame).</summary>
        private void SetBorders(Range range)
        {
            DrawThinFrame(range);
        }

        /// <summary>Writes a value, with its number format when one is given (the count sheet's name for WriteValue).</summary>
        private void SetCell(Range range, object value, object format = null)
        {
            WriteValue(range, value, format);
        }

        /// <summary>A row's sort key (the count sheet's name for the table sorting's key).</summary>
        private class DesignQtyRow : DataSorting
        {
            public DesignQtyRow(string key, int index)
                : base(key, index)
            {
            }
        }

        // The design areas sheet's names for the cell writers (ExcelReport.DesignAreasTable.cs).
        private void putText(Range range, string key) => WriteResourceText(range, key);

        private void drawBorders(Range range) => DrawThinFrame(range);

        private void formatCell(Range range, string text) => WritePlainText(range, text);

        private void formatCell2(Range range, string text, int decimals) => WriteDisplayedQuantity(range, text, decimals);

        private void formatCell3(Range range, string text, int decimals) => WriteDisplayedQuantity(range, text, decimals);

        private string fmtArea(string display) => TrimDisplay(display);

        // The pay item sheet's names for the cell writers and the sort key (ExcelReport.PayItemQuantities.cs).
        private void FormatHeaderRange(Range range) => DrawThinFrame(range);

        private void DrawCell(Range range, string key) => WriteResourceText(range, key);

        private void SetCellValue(Range range, object value, object format = null) => WriteValue(range, value, format);

        private string DisplayLengthWithUnitLabel(string display) => TrimDisplay(display);

        private void DrawDisplayLength(Range range, string text, int width) => WriteDisplayedQuantity(range, text, width);

        private int CompareSortEntries(SortEntry first, SortEntry second) => compareLabels(first, second);

        private class SortEntry : DataSorting
        {
            public SortEntry(string key, int index)
                : base(key, index)
            {
            }
        }

        // The unit-price sheet's names for the fields and cell writers (ExcelReport.UnitPriceSheet.cs).
        private QuantitiesDataSet _Quantities => m_Quantities;

        private Application m_excelApplication => m_Application;

        private int _materialHighlightColor => m_HeadingColor;

        private int _totalsHeadingColor => m_FillColor;

        private Worksheet GetNewWorksheet(Workbook workbook, int sheetNumber) => GetWorksheet(workbook, sheetNumber);

        private string ToWorksheetName(string name) => SafeSheetName(name);

        private void FormatCell(Range range, string key) => WriteResourceText(range, key);

        private void FormatTotalsRow(Range range) => DrawThinFrame(range);

        private string GetLengthUnitName(string display) => TrimDisplay(display);

        private string GetValueInDifferentUnits(string display, out string first, out string second, out string third) => SplitDisplayedQuantity(display, out first, out second, out third);

        /// <summary>Writes a displayed quantity as the given type when its text reads as a number, else the text.</summary>
        private void SetLengthCell(Range range, string text, Type valueType) => WriteDisplayedQuantity(range, text, 0.0);

        private void SetAreaCell(Range range, string text, Type valueType) => WriteDisplayedQuantity(range, text, 0.0);

        private void SetVolumeCell(Range range, string text, Type valueType) => WriteDisplayedQuantity(range, text, 0.0);

        private QuantitiesDataSet.DesignLengthWithCrossSectionalAreaQuantitiesDataTable GetFilteredDesignLengthWithCrossSectionalAreaQuantities(QuantitiesDataSet.DesignLengthWithCrossSectionalAreaQuantitiesDataTable table)
            => SortDesignLengthWithCrossSectionalArea(table);

        private QuantitiesDataSet.TotalDesignLengthWithCrossSectionalAreaQuantitiesDataTable GetFilteredTotalDesignLengthWithCrossSectionalAreaQuantities(QuantitiesDataSet.TotalDesignLengthWithCrossSectionalAreaQuantitiesDataTable table)
            => SortTotalDesignLengthWithCrossSectionalArea(table);

        /// <summary>The unit-price sheet's string table texts, looked up by their names.</summary>
        private static class UiStrings
        {
            internal static string WorksheetHeadingTotals => AssemblyContext.GetResourceString("WorksheetHeadingTotals", true);
        }

        // The design area sheet's names for the fields and cell writers (ExcelReport.DesignAreaSheet.cs).
        private QuantitiesDataSet Quantities => m_Quantities;

        private Application ExcelApplication => m_Application;

        private int ReportHeaderBackgroundColor => m_HeadingColor;

        private int AlternateReportHeaderBackgroundColor => m_FillColor;

        private Worksheet AddNewWorksheet(Workbook workbook, int sheetNumber) => GetWorksheet(workbook, sheetNumber);

        private string GetCorrectedWorksheetName(string name) => SafeSheetName(name);

        private string GetThicknessUnit(string display) => QuantityUnit(display);

        private string FormatThickness(string display) => QuantityNumber(display);

        private string FormatArea(string display) => TrimDisplay(display);

        private string SplitQuantity(string display, out string first, out string second, out string third) => SplitDisplayedQuantity(display, out first, out second, out third);

        private QuantitiesDataSet.DesignAreaQuantitiesDataTable OrderedDesignAreaQuantities(QuantitiesDataSet.DesignAreaQuantitiesDataTable table)
            => sortDesignAreaQuantitiesDataTable(table);

        private QuantitiesDataSet.TotalDesignAreaQuantitiesDataTable OrderedTotalDesignAreaQuantities(QuantitiesDataSet.TotalDesignAreaQuantitiesDataTable table)
            => sortDesignAreaTotalQuantitiesDataTable(table);

        private void Write(Range range, object value, object format) => WriteValue(range, value, format);

        private void WriteResource(Range range, string key) => WriteResourceText(range, key);

        private void WriteUnit(Range range, string text, object format) => WriteValue(range, text, format);

        private void WriteThickness(Range range, string text) => WritePlainText(range, text);

        /// <summary>Writes a displayed area or volume in the given number format: a number when the text reads as one, else the text.</summary>
        private void WriteArea(Range range, string text, object format)
        {
            if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out double value))
            {
                WriteValue(range, value, format);
            }
            else
            {
                WriteValue(range, text);
            }
        }

        private void WriteVolume(Range range, string text, object format) => WriteArea(range, text, format);

        /// <summary>Draws a hairline under a range.</summary>
        private void SetBorderBottomHairline(Range range)
        {
            range.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlHairline;
        }

        /// <summary>The number formats of the design area sheet.</summary>
        private static class ReportFormats
        {
            /// <summary>A number with thousands separators and the given count of decimals.</summary>
            internal static string Get(int decimals) => decimals > 0 ? "#,##0." + new string('0', decimals) : "#,##0";
        }

        // The details sheet's names for the fields and cell writers (ExcelReport.DetailsSheet.cs).
        private QuantitiesDataSet _quantities => m_Quantities;

        private Application _application => m_Application;

        private Brimeto.Vce.ReportEngine.Units _gridUnits => m_Units;

        private bool SumArea => m_AoiApplicability;

        private bool SumMat => m_EarthworkStatistics;

        private bool IncludeSurfaces => m_SurfaceNames;

        private int _sumColor => m_HeadingColor;

        private int _aoiColor => m_AoiColor;

        private int _cutColor => m_CutColor;

        private int _cutFontColor => m_CutFontColor;

        private int _haulColor => m_HaulColor;

        private int _fillColor => m_FillColor;

        private int _fillFontColor => m_FillFontColor;

        private string ValidSheetName(string name) => SafeSheetName(name);

        private void WriteHeader(Range range, string key) => WriteResourceText(range, key);

        private void WriteText(Range range, object value, object format) => WriteValue(range, value, format);

        private void WriteNumber(Range range, double volume) => WriteDisplayVolume(range, volume);

        private string LastHeaderColumn() => GetLastColumn();

        private string GetNextColumnLetter(string column) => NextColumn(column);

        private string GetNextRangeLetter(string column, int offset) => OffsetColumn(column, offset);

        private void Report_AddEstTableTotalsHeaders(Worksheet sheet, string aoiName, IQuantitiesDataSet dataSet, long row, string topSurface, string topOffset, string bottomSurface, string bottomOffset)
            => WriteAoiRow(sheet, aoiName, dataSet, row, topSurface, topOffset, bottomSurface, bottomOffset);

        // The topsoil sheet's names for the fields, colours and writers (ExcelReport.TopsoilSheet.cs): its tables are the topsoil
        // writers of ExcelReport.MaterialAndTopsoilTables.cs and .TopsoilSummaryRows.cs.
        private QuantitiesDataSet quantities => m_Quantities;

        private Application excelApp => m_Application;

        private Brimeto.Vce.ReportEngine.Units volumeUnits => m_Units;

        private int grayColor => m_HeadingColor;

        private int red = ColorTranslator.ToOle(Color.Red);

        private int orange = ColorTranslator.ToOle(Color.Orange);

        private int yellow = ColorTranslator.ToOle(Color.Yellow);

        private int green = ColorTranslator.ToOle(Color.Green);

        private int peach = ColorTranslator.ToOle(Color.PeachPuff);

        private string ToSheetName(string name) => SafeSheetName(name);

        private void DrawCellBorders(Range range) => DrawThinFrame(range);

        private void SetCellText(Range range, object value, object format) => WriteValue(range, value, format);

        private long WriteTopsoilTable(Worksheet sheet, string title, long row, string columnStart, System.Data.DataTable table, bool withoutFrame)
            => WriteMaterialSummary(sheet, title, row, columnStart, table, withoutFrame);

        private long WriteStrippingSummary(Worksheet sheet, long row, string columnStart, string columnEnd) => WriteTopsoilStripping(sheet, row, columnStart, columnEnd);

        private long WriteReplacementSummary(Worksheet sheet, long row, string columnStart, string columnEnd) => WriteTopsoilReplacement(sheet, row, columnStart, columnEnd);

        private long WriteThirdSummary(Worksheet sheet, long row, string columnStart, string columnEnd) => WriteTopsoilExcess(sheet, row, columnStart, columnEnd);

        private long WriteFourthSummary(Worksheet sheet, long row, string nameColumn, string quantityColumn) => WriteTopsoilSummaryRows(sheet, row, nameColumn, quantityColumn);

        // The weather-days sheet's names for the fields, colours and writers (ExcelReport.WeatherDaysSheet.cs): another form of the topsoil
        // sheet over the same table writers.
        private QuantitiesDataSet _reportDataSet => m_Quantities;

        private Brimeto.Vce.ReportEngine.Units _unitsFormatDictionary => m_Units;

        /// <summary>Whether the report is of points only (no earth moving tables); nothing sets it.</summary>
        private bool IsPoint;

        private int AssumptionsColor => m_HeadingColor;

        private int StrippingHeaderColor => m_CutColor;

        private int StrippingHeaderFontColor => m_CutFontColor;

        private int TopsoilHeaderColor => m_FillColor;

        private int TopsoilHeaderFontColor => m_FillFontColor;

        private int VolumeHeaderColor => m_HaulColor;

        private string GetValidWorksheetName(string name) => SafeSheetName(name);

        private void SetResourceTextToRange(Range range, string key) => WriteResourceText(range, key);

        private void SetCurrentValueTextToRange(Range range, string text) => WritePlainText(range, text);

        /// <summary>Draws a thick frame around a range.</summary>
        private void SetToBordersOutlineThick(Range range)
        {
            range.Borders[XlBordersIndex.xlEdgeTop].Weight = XlBorderWeight.xlThick;
            range.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlThick;
            range.Borders[XlBordersIndex.xlEdgeLeft].Weight = XlBorderWeight.xlThick;
            range.Borders[XlBordersIndex.xlEdgeRight].Weight = XlBorderWeight.xlThick;
        }

        private long InsertEarthMovingSummaryTable(Worksheet sheet, string title, long row, string columnStart, System.Data.DataTable table, bool withoutFrame)
            => WriteMaterialSummary(sheet, title, row, columnStart, table, withoutFrame);

        private long InsertTopsoilStrippingVolumeTable(Worksheet sheet, long row, string columnStart, string columnEnd) => WriteTopsoilStripping(sheet, row, columnStart, columnEnd);

        private long InsertTopsoilReplacementVolumeTable(Worksheet sheet, long row, string columnStart, string columnEnd) => WriteTopsoilReplacement(sheet, row, columnStart, columnEnd);

        private long InsertTopsoilExcessVolumeTable(Worksheet sheet, long row, string columnStart, string columnEnd) => WriteTopsoilExcess(sheet, row, columnStart, columnEnd);

        private long InsertTakeoffDetailedInputTable(Worksheet sheet, long row, string nameColumn, string quantityColumn) => WriteTopsoilSummaryRows(sheet, row, nameColumn, quantityColumn);

        private void InsertFootnoteRow(Worksheet sheet, long row, char column) => AddColorLegend(sheet, row, column);

        // The bid items sheet's names for the writers (ExcelReport.BidPriceSummarySheet.cs).
        private string GetReportBookWorksheetsLabel(string name) => SafeSheetName(name);

        private string FormattedValue(string display, out string first, out string second, out string third) => SplitDisplayedQuantity(display, out first, out second, out third);

        /// <summary>The number format of a quantity cell.</summary>
        private object DataCell() => m_VolumeFormat;
    }
}
