/*
 * Builds the frequency-table Excel workbook for the finished pavement report from a list of
 * calculation records. ProcessCalculation may first filter the records by sheet number, then
 * copies a template workbook to a temp file. It registers 18 single-field layouts and writes
 * header text plus counts of records whose tolerance ratio exceeds each of ten thresholds. It then
 * sets chart colours, saves, and copies the result beside the requested output file. It reads
 * instance state set elsewhere: m_bgnSta, m_endSta, m_constructionName, m_setting,
 * m_calculationMethod and m_colors.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Brimeto.Vce.Geometry;
using Brimeto.Vce.Units;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Construction;
using Brimeto.Vce.ReportEngine;
using Brimeto.DiskIO;
using Brimeto.Vce.Data.Entities;
using Brimeto.Vce.Data.SDE.Entities;
using DataConverter;
using CoordinateConverter = DataConverter.CoordinateConverter;
using StationOffset = Brimeto.Vce.Geometry.StationOffset;

namespace GARTEBEX.UI.Reports
{
    public partial class FinishedPavementReport : ReportBase
    {
        /// <summary>
        /// Returns without writing anything if filtering leaves no records or the template is
        /// missing; when allInPolygon is true, the caller's list is modified in place.
        /// </summary>
        private void ProcessCalculation(List<FinishedPavementCalculator.OriginalDataOfCalculation> origialCalculationDatas, bool allInPolygon, string fileName)
        {
            if (allInPolygon)
            {
                // With allInPolygon, only records with SheetNo >= 0 are kept; if there are none,
                // no workbook is produced at all.
                if (!origialCalculationDatas.Any(x => x.SheetNo >= 0))
                {
                    return;
                }
                origialCalculationDatas.RemoveAll(x => x.SheetNo < 0);
            }

            // The template is looked up in the same directory as the active layout file.
            string templeateFile = Path.Combine(Path.GetDirectoryName(ReportDefinition.ActiveLayoutFile), "HistogramTableTemplate.xlsx");

            if (!File.Exists(templeateFile))
                return;

            // The writer edits a temp copy, so the template itself is never changed; the copy
            // overwrites any existing temp file of that name.
            String tempFilename = TemporalDirectory.GetTempFileName("Result", ".xlsx");
            File.Copy(templeateFile, tempFilename, true);
          
            using (ExcelReportWriter xHelper = new ExcelReportWriter(tempFilename))
            {
                // Layouts get indices 0 to 17 in registration order; the values below use a
                // separate counter that also runs from 0 to 17.
                int sheetId = 0;
                xHelper.AddSingleFieldLayout(sheetId++, new ExcelReportWriter.FieldData("TOTAL_POINTOUT_CNT"));
                xHelper.AddSingleFieldLayout(sheetId++, new ExcelReportWriter.FieldData("TOLERANCE_RANGE"));
                xHelper.AddSingleFieldLayout(sheetId++, new ExcelReportWriter.FieldData("CONSTRUCTION_NAME"));
                xHelper.AddSingleFieldLayout(sheetId++, new ExcelReportWriter.FieldData("POINTOUT_1_CNT"));
                xHelper.AddSingleFieldLayout(sheetId++, new ExcelReportWriter.FieldData("POINTOUT_2_CNT"));
                xHelper.AddSingleFieldLayout(sheetId++, new ExcelReportWriter.FieldData("POINTOUT_3_CNT"));
                xHelper.AddSingleFieldLayout(sheetId++, new ExcelReportWriter.FieldData("POINTOUT_4_CNT"));
                xHelper.AddSingleFieldLayout(sheetId++, new ExcelReportWriter.FieldData("POINTOUT_5_CNT"));
                xHelper.AddSingleFieldLayout(sheetId++, new ExcelReportWriter.FieldData("POINTOUT_6_CNT"));
                xHelper.AddSingleFieldLayout(sheetId++, new ExcelReportWriter.FieldData("POINTOUT_7_CNT"));
                xHelper.AddSingleFieldLayout(sheetId++, new ExcelReportWriter.FieldData("COUNT_OF_5TO4"));
                xHelper.AddSingleFieldLayout(sheetId++, new ExcelReportWriter.FieldData("COUNT_OF_4TO3"));
                xHelper.AddSingleFieldLayout(sheetId++, new ExcelReportWriter.FieldData("COUNT_OF_3TO"));
                xHelper.AddSingleFieldLayout(sheetId++, new ExcelReportWriter.FieldData("COUNT_OF_TO4"));
                xHelper.AddSingleFieldLayout(sheetId++, new ExcelReportWriter.FieldData("COUNT_OF_4TO5"));
                xHelper.AddSingleFieldLayout(sheetId++, new ExcelReportWriter.FieldData("COUNT_OF_5TO6"));
                xHelper.AddSingleFieldLayout(sheetId++, new ExcelReportWriter.FieldData("COUNT_OF_6TO7"));
                xHelper.AddSingleFieldLayout(sheetId++, new ExcelReportWriter.FieldData("LBL_METHOD"));
                xHelper.PrepareNewSheet(false, false);

                // Each threshold counts records strictly above it, so the counts never decrease
                // from capNo[0] to capNo[9]. For ratios 1.2, 0.9 and 0.6, capNo[0] is 1, capNo[1]
                // through capNo[6] are 2 (0.6 is not above 0.60), and capNo[7] through capNo[9]
                // are 3. A NaN ratio is never counted.
                int[] capNo = new int[10];
                
                capNo[0] = origialCalculationDatas.Count(x => x.ToleranceRatio > 1);
                capNo[1] = origialCalculationDatas.Count(x => x.ToleranceRatio > 0.85);
                capNo[2] = origialCalculationDatas.Count(x => x.ToleranceRatio > 0.80);
                capNo[3] = origialCalculationDatas.Count(x => x.ToleranceRatio > 0.75);
                capNo[4] = origialCalculationDatas.Count(x => x.ToleranceRatio > 0.70);
                capNo[5] = origialCalculationDatas.Count(x => x.ToleranceRatio > 0.65);
                capNo[6] = origialCalculationDatas.Count(x => x.ToleranceRatio > 0.60);
                capNo[7] = origialCalculationDatas.Count(x => x.ToleranceRatio > 0.55);
                capNo[8] = origialCalculationDatas.Count(x => x.ToleranceRatio > 0.50);
                capNo[9] = origialCalculationDatas.Count(x => x.ToleranceRatio > 0.45);

                // The station range text is filled only when both begin and end stations are set;
                // otherwise it stays empty. Each end is prefixed with the construction name.
                string sta = string.Empty;
                if(!double.IsNaN(m_bgnSta))
                {
                    if (!double.IsNaN(m_endSta))
                    {
                        sta = m_constructionName + base.Project.Units.Station.Format(m_bgnSta) + StrongTypedStringTable.FinishedPavementReport_StationTextConnector + m_constructionName + base.Project.Units.Station.Format(m_endSta);
                    }
                }

                // Indices 0 to 3 take the header text and 4 to 13 the ten counts, in threshold
                // order from above 1 down to above 0.45.
                int capw = 0;
                xHelper.SetSingleValue(capw++, m_setting.ConstructionName);
                xHelper.SetSingleValue(capw++, m_setting.ClassificationName);
                xHelper.SetSingleValue(capw++, sta);
                xHelper.SetSingleValue(capw++, ToCalculationMethodString(m_calculationMethod));
                xHelper.SetSingleValue(capw++, capNo[0], -1);
                xHelper.SetSingleValue(capw++, capNo[1], -1);
                xHelper.SetSingleValue(capw++, capNo[2], -1);
                xHelper.SetSingleValue(capw++, capNo[3], -1);
                xHelper.SetSingleValue(capw++, capNo[4], -1);
                xHelper.SetSingleValue(capw++, capNo[5], -1);
                xHelper.SetSingleValue(capw++, capNo[6], -1);
                xHelper.SetSingleValue(capw++, capNo[7], -1);
                xHelper.SetSingleValue(capw++, capNo[8], -1);
                xHelper.SetSingleValue(capw++, capNo[9], -1);

                // When a tolerance limit is unset, its two slots are skipped rather than written,
                // so the maximum-tolerance entries always land on indices 16 and 17.
                if (!double.IsNaN(m_setting.MinimumTolerance))
                {
                    xHelper.SetSingleValue(capw++, "***", -1);
                    xHelper.SetSingleValue(capw++, "***", -1);
                }
                else
                {
                    capw += 2;
                }

                if (!double.IsNaN(m_setting.MaximumTolerance))
                {
                    xHelper.SetSingleValue(capw++, "***", -1);
                    xHelper.SetSingleValue(capw++, "***", -1);
                }
                else
                {
                    capw += 2;
                }

                xHelper.RemoveAllCellValuesHaveFormula();

                // Colours are applied only when exactly ten are configured, and they are used in
                // reverse order.
                if(m_colors.Colors.Count == 10)
                {
                    Color[] temp = m_colors.Colors.AsEnumerable().Reverse().ToArray();
                    // An unset limit has its end colour copied from its neighbour. With reversed
                    // colours c9…c0 and no minimum, temp[0] becomes c8.
                    if (double.IsNaN(m_setting.MinimumTolerance))
                    {
                        temp[0] = temp[1];
                    }
                    if (double.IsNaN(m_setting.MaximumTolerance))
                    {
                        temp[temp.Count() - 1] = temp[temp.Count() - 2];
                    }
                    xHelper.SetChartColors(temp);
                }

                // The sheet name placeholder is replaced before the first sheet is removed.
                xHelper.PostProcessReplaceSheetName("FrequencyTable", xHelper.SheetName);
                xHelper.RemoveFirstSheet();

                xHelper.NonProtectSave();

                xHelper.Close();
            }

            // The output goes in fileName's folder, named from its base name plus the
            // frequency-table suffix, for example Report.pdf giving Report<suffix>.xlsx.
            string folder = Path.GetDirectoryName(fileName);
            string fileName_FrequencyTable = Path.GetFileNameWithoutExtension(fileName) + StrongTypedStringTable.FinishedReport_FrequencyTable_FileSuffix + ".xlsx";
            string outFileFrequencyTable = Path.Combine(folder, fileName_FrequencyTable);
            int i = 1;
            // A normal copy overwrites the target. If the copy throws, a counter is appended
            // (Report<suffix>1.xlsx, then 2, and so on) until an unused name is found. If the
            // target did not exist, the same path is tried again and a repeated failure
            // propagates.
            try
            {
                File.Copy(tempFilename, outFileFrequencyTable, true); // overwrite the file, if exists
            }
            catch
            {
                while (File.Exists(outFileFrequencyTable))
                {
                    fileName_FrequencyTable = Path.GetFileNameWithoutExtension(fileName) + StrongTypedStringTable.FinishedReport_FrequencyTable_FileSuffix + i + ".xlsx";
                    outFileFrequencyTable = Path.Combine(folder, fileName_FrequencyTable);
                    i++;
                }

                File.Copy(tempFilename, outFileFrequencyTable, true);
            }
        }
    }
}
