using Microsoft.Office.Interop.Excel;

using Takeoff.Utilities;

using Brimeto.Sdk;
using Brimeto.Sdk.Construction;

using TakeoffProject_v2.Models;
using Brimeto.Sdk.Interfaces;

using Constants = DortevioUS.DortevioConstructionConfig.Utilities.Constants;


namespace Takeoff.Reports
{
    public partial class ExcelReport
    {
        private void WriteMaterialCostSummary(Worksheet sheet, ref int rowIndex)
        {
            string rowText = rowIndex.ToString();

            if (m_Quantities.MaterialCostSummary.Rows.Count > 0)
            {
                Range range = sheet.Range["A" + rowText, "C" + rowText];
                range.Merge();
                w(range);

                range = sheet.Range["A" + rowText];
                Font font = range.Font;
                font.Size = font.Size + 1;

                range.Font.Bold = true;
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                d(range, "Cost Summary");

                rowIndex++;
                rowText = rowIndex.ToString();

                // add header data
                range = sheet.Range["A" + rowText, "B" + rowText];
                w(range);

                range = sheet.Range["A" + rowText];
                range.Font.Bold = true;
                d(range, "Material");

                range = sheet.Range["B" + rowText];
                range.Font.Bold = true;
                d(range, "User Category");

                range = sheet.Range["C" + rowText];
                range.Interior.Color = m_PriceHeadingColor;

                range.Font.Bold = true;
                d(range, "Unit Price");

                range = sheet.Range["D" + rowText];
                range.Font.Bold = true;
                d(range, "Volume");

                range = sheet.Range["E" + rowText];
                range.Font.Bold = true;
                d(range, "Weight");

                range = sheet.Range["F" + rowText];
                range.Font.Bold = true;
                d(range, "Unit Price Sup. Cost");

                range = sheet.Range["G" + rowText];
                range.Font.Bold = true;
                d(range, "Sup. Cost Factor");

                range = sheet.Range["H" + rowText];
                range.Font.Bold = true;
                d(range, "Total Price");

                foreach (QuantitiesDataSet.MaterialCostSummaryRow summaryRow in m_Quantities.MaterialCostSummary)
                {
                    rowIndex++;
                    rowText = rowIndex.ToString();
                    range = sheet.Range["A" + rowText];
                    h(range, summaryRow.Material, null);

                    range = sheet.Range["B" + rowText];
                    h(range, summaryRow.UserCategory, null);

                    string sqm;
                    string cum;
                    string ton;

                    int units = summaryRow.Type;
                    string displayValue;

                    displayValue = av(summaryRow.Value, out sqm, out cum, out ton);

                    if (units == 1)
                    {
                        range = sheet.Range["D" + rowText];
                        m(range, displayValue, Constants.UnitTypes.Volume);
                    }

                    if (units == 4)
                    {
                        range = sheet.Range["E" + rowText];
                        i(range, displayValue, Constants.UnitTypes.Volume);
                    }

                    if (units == 3)
                    {
                        range = sheet.Range["E" + rowText];
                        j(range, displayValue, Constants.UnitTypes.Volume);
                    }

                    range = sheet.Range["G" + rowText];
                    h(range, summaryRow.SupCFactor, null);

                    range = sheet.Range["F" + rowText];
                    h(range, summaryRow.UnitPrice, null);

                    range = sheet.Range["H" + rowText];
                    double total = summaryRow.Price;
                    h(range, total.ToString("n2"), null);
                }

                rowIndex = rowIndex + 4;
            }
        }

        private void WriteMaterialCostSummary2(Worksheet sheet, ref int rowIndex)
        {
            string rowText = rowIndex.ToString();
            if (m_Quantities.MaterialCostSummary2.Rows.Count > 0)
            {
                Range range = sheet.Range["A" + rowText, "B" + rowText];
                range.Merge();
                w(range);

                range = sheet.Range["A" + rowText];
                Font font = range.Font;
                font.Size = font.Size + 1;

                range.Font.Bold = true;
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                d(range, "Cost Summary");

                rowIndex++;
                rowText = rowIndex.ToString();

                // add header data
                range = sheet.Range["A" + rowText, "B" + rowText];
                w(range);

                range = sheet.Range["A" + rowText];
                range.Font.Bold = true;
                d(range, "Material Type");

                range = sheet.Range["B" + rowText];
                range.Interior.Color = m_PriceHeadingColor;

                range.Font.Bold = true;
                d(range, "Unit Price");

                range = sheet.Range["C" + rowText];
                range.Font.Bold = true;
                d(range, "Volume");

                range = sheet.Range["D" + rowText];
                range.Font.Bold = true;
                d(range, "Weight");

                range = sheet.Range["E" + rowText];
                range.Font.Bold = true;
                d(range, "Unit Price Sup. Cost");

                range = sheet.Range["F" + rowText];
                range.Font.Bold = true;
                d(range, "Sup. Cost Factor");

                range = sheet.Range["G" + rowText];
                range.Font.Bold = true;
                d(range, "Total Price");
                w(range);

                foreach (QuantitiesDataSet.MaterialCostSummary2Row summaryRow in m_Quantities.MaterialCostSummary2)
                {
                    rowIndex++;
                    rowText = rowIndex.ToString();
                    range = sheet.Range["A" + rowText];
                    h(range, summaryRow.Material, null);

                    string sqm;
                    string cum;
                    string ton;

                    int units = summaryRow.Type;
                    string displayValue;

                    displayValue = av(summaryRow.Value, out sqm, out cum, out ton);

                    if (units == 1)
                    {
                        range = sheet.Range["C" + rowText];
                        m(range, displayValue, Constants.UnitTypes.Volume);
                    }

                    if (units == 4)
                    {
                        range = sheet.Range["D" + rowText];
                        i(range, displayValue, Constants.UnitTypes.Volume);
                    }

                    if (units == 3)
                    {
                        range = sheet.Range["D" + rowText];
                        j(range, displayValue, Constants.UnitTypes.Volume);
                    }

                    range = sheet.Range["E" + rowText];
                    h(range, summaryRow.UnitPrice, null);

                    range = sheet.Range["F" + rowText];
                    h(range, summaryRow.SupCFactor, null);

                    range = sheet.Range["G" + rowText];
                    double total = summaryRow.Price;
                    h(range, total.ToString("n2"), null);
                }

                rowIndex = rowIndex + 4;
            }
        }
    }
}
